/*
 * Describes one signal inside a CAN frame's data field (bit position, length, bit order, scaling
 * and limits) and converts it to and from a "Single" XML element. GetXml writes every field as an
 * attribute, either onto a caller's node or onto a fresh parent. SetXml reads the same attribute
 * names back, so the two methods must keep matching keys. Each instance takes a sequential ID from
 * a static counter shared by all instances.
 */
using System;
using System.Xml;

namespace CANProtocolFenrolia
{
    /// <summary>
    /// CAN一帧数据域中的一组信号定义
    /// </summary>
    public class CANSingle
    {
        /// <summary>
        /// 序号
        /// </summary>
        static uint s_Index = 0;
        /// <summary>
        /// 对象ID
        /// </summary>
        uint _objID;
        /// <summary>
        /// 读取ID
        /// </summary>
        public uint ID
        {
            get { return _objID; }
        }
        /// <summary>
        /// 起始位
        /// </summary>
        int _startBit = 0;
        public int StartBit
        {
            get { return _startBit; }
            set { _startBit = value; }
        }
        /// <summary>
        /// 长度
        /// </summary>
        int _dataLen = 8;
        public int DataLen
        {
            get { return _dataLen; }
            set { _dataLen = value; }
        }
        /// <summary>
        /// 数值因子:数值 = 原值 * 因子 + 偏移
        /// </summary>
        double _factor = 1;
        public double Factor
        {
            get { return _factor; }
            set { _factor = value; }
        }
        /// <summary>
        /// 数值偏移:数值 = 原值 * 因子 + 偏移
        /// </summary>
        double _offset = 0;
        public double Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        /// <summary>
        /// 最小值
        /// </summary>
        double _minimum = 0;
        public double Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }
        /// <summary>
        /// 最大值
        /// </summary>
        double _maximum = 0;
        public double Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        string _name = "";
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 描述
        /// </summary>
        string _description = "";
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// 单位
        /// </summary>
        string _unit = "";
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        /// <summary>
        /// Optional shared object. GetXml stores only its Name, and SetXml resolves it again by
        /// that name, so null means no status value.
        /// </summary>
        StatuValue _statuValue;
        public StatuValue StatuValue
        {
            get { return _statuValue; }
            set { _statuValue = value; }
        }
        BitSeqType _bitSeq;
        public BitSeqType BitSeq
        {
            get { return _bitSeq; }
            set { _bitSeq = value; }
        }

        public CANSingle(string name)
        {
            _name = name;
            // Post-increment hands out 0, 1, 2 and so on in construction order. The IDs are unique
            // per process only, and SetXml does not restore them.
            _objID = s_Index++;
        }
        /// <summary>
        /// 获得XML节点
        /// </summary>
        /// <param name="nodeMsg">仅用于递归处理</param>
        /// <returns></returns>
        public string GetXml(System.Xml.XmlNode nodeMsg)
        {
            // Remembers whether the caller passed a node, because nodeMsg may be replaced below
            // and the return value depends on the original.
            XmlNode nodeTemp = nodeMsg;

            if (nodeMsg == null)
            {
                // Passed by ref so that a new parent node can take nodeMsg's place; the next line
                // needs nodeMsg to have an OwnerDocument.
                Utility.CreateXmlNode(ref nodeMsg);
            }

            XmlElement nodeItem = nodeMsg.OwnerDocument.CreateElement("Single");
            nodeItem.SetAttribute("Name", _name);
            nodeItem.SetAttribute("Description", _description);
            nodeItem.SetAttribute("StartBit", _startBit.ToString());
            nodeItem.SetAttribute("DataLen", _dataLen.ToString());
            // The enum is stored as text, and SetXml parses it back with Utility.StrToBitSeqType.
            nodeItem.SetAttribute("BitSeqType", Utility.EnumToStr(_bitSeq));
            nodeItem.SetAttribute("Factor", _factor.ToString());
            nodeItem.SetAttribute("Offset", _offset.ToString());
            nodeItem.SetAttribute("Minimum", _minimum.ToString());
            // The key is spelled "Maximun" here and in SetXml, so both must change together or
            // saved files stop reading back.
            nodeItem.SetAttribute("Maximun", _maximum.ToString());
            nodeItem.SetAttribute("Unit", _unit);
            nodeItem.SetAttribute("StatuValue", _statuValue == null ? "" : _statuValue.Name);
            nodeMsg.AppendChild(nodeItem);

            // A call without a parent returns the whole created parent holding one Single child. A
            // call with a parent returns only the new element's XML, although the element is also
            // appended to that parent.
            if (nodeTemp == null)
            {
                return nodeMsg.OuterXml;
            }
            return nodeItem.OuterXml;
        }
        public bool SetXml(System.Xml.XmlNode nodeSingle)
        {
            // Rejects null or differently named nodes without touching any field; otherwise fields
            // are overwritten in place.
            if (nodeSingle == null || nodeSingle.Name != "Single")
            {
                return false;
            }
            // Name, the numeric attributes, Unit and StatuValue are read without null checks, so a
            // missing one throws. A non-numeric value makes Convert throw after earlier fields
            // were already assigned. Only Description and BitSeqType have fallbacks.
            _name = nodeSingle.Attributes["Name"].Value;
            if (nodeSingle.Attributes["Description"] != null)
            {
                _description = nodeSingle.Attributes["Description"].Value;
            }
            else
            {
                _description = "";
            }

            _startBit = Convert.ToInt32(nodeSingle.Attributes["StartBit"].Value);
            _dataLen = Convert.ToInt32(nodeSingle.Attributes["DataLen"].Value);
            _factor = Convert.ToDouble(nodeSingle.Attributes["Factor"].Value);
            _offset = Convert.ToDouble(nodeSingle.Attributes["Offset"].Value);
            _minimum = Convert.ToDouble(nodeSingle.Attributes["Minimum"].Value);
            _maximum = Convert.ToDouble(nodeSingle.Attributes["Maximun"].Value);
            _unit = nodeSingle.Attributes["Unit"].Value;

            string statuName = nodeSingle.Attributes["StatuValue"].Value;
            // Assigned through the property. An empty string yields null, matching the "" that
            // GetXml writes for a null StatuValue.
            StatuValue = statuName.Length == 0 ? null : Utility.FindStauValue(statuName);
           XmlAttribute bsTypeAttri = nodeSingle.Attributes["BitSeqType"];
           if (bsTypeAttri != null)
           {
               _bitSeq = Utility.StrToBitSeqType(bsTypeAttri.Value);
           }
           else
           {
               // Files written without a BitSeqType attribute load with this order.
               _bitSeq = BitSeqType.HIGHTBIT_IN_FRONT;
           }

            return true;
        }

    }
}
