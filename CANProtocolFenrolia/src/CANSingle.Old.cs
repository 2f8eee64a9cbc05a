/*
 * Describes one signal in a CAN message: bit position and length, factor and offset, range limits,
 * unit, description, an optional StatuValue, and an ID taken from a static counter at
 * construction. GetXml writes these as attributes of a Single element. SetXml reads them back and
 * looks up the StatuValue by name through Utility.FindStauValue. CANMessage creates these objects
 * when loading XML, checks their names and positions, and clips them when the message layout
 * changes.
 */
using System;
using System.Xml;

namespace CANProtocolFenrolia
{
    /// <summary>
    /// CAN协议布局中的信号定义
    /// </summary>
    public class CANSingle
    {
        /// <summary>
        /// 信号数实例化指数
        /// </summary>
        static private uint s_Index;
        #region 信号属性
        /// <summary>
        /// 信号ID
        /// </summary>
        private uint _objID;
        /// <summary>
        /// 起始位 (从 0开始)
        /// </summary>
        private int _startBit;

        /// <summary>
        /// 数据位长 (取值范围：1~64)
        /// </summary> 
        private int _dataLen = 8;
        /// <summary>
        /// 因子
        /// </summary>
        private double _factor = 1;
        /// <summary>
        /// Offset, minimum and maximum default to 0; this class only stores and serializes them and
        /// does not check any value against the range.
        /// </summary>
        double _offset;
        double _minimum;
        double _maximum;
        string _name = "";
        string _description = "";
        string _unit = "";
        /// <summary>
        /// Held by reference but saved only by its Name, so on load it is looked up again rather
        /// than rebuilt.
        /// </summary>
        StatuValue _statuValue;
        #endregion

        public uint ID
        {
            get { return _objID; }
        }
        public int StartBit
        {
            get { return _startBit; }
            set { _startBit = value; }
        }
        public int DataLen
        {
            get { return _dataLen; }
            set { _dataLen = value; }
        }
        public double Factor
        {
            get { return _factor; }
            set { _factor = value; }
        }
        public double Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }
        public double Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }
        public double Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }
        public StatuValue StatuValue
        {
            get { return _statuValue; }
            set { _statuValue = value; }
        }

        public CANSingle(string name)
        {
            _name = name;
            // The post-increment gives the first instance ID 0, the next 1, and so on for the life
            // of the process. The ID is not written to XML, so a reloaded signal gets a new one.
            _objID = s_Index++;
        }

        #region Xml文件操作
        public string GetXml(XmlNode nodeMsg)
        {
            // Same pattern as in CANMessage: with no parent, a node comes from
            // Utility.CreateXmlNode and its full XML is returned; otherwise only the new element's
            // XML is returned, already appended to the parent.
            XmlNode nRoot = nodeMsg;
            if (nodeMsg == null)
                Utility.CreateXmlNode(ref nodeMsg);
            XmlElement singleNode = nodeMsg.OwnerDocument.CreateElement("Single");
            singleNode.SetAttribute("Name", _name);
            singleNode.SetAttribute("Description", _description);
            singleNode.SetAttribute("StartBit", _startBit.ToString());
            singleNode.SetAttribute("DataLen", _dataLen.ToString());
            singleNode.SetAttribute("Factor", _factor.ToString());
            singleNode.SetAttribute("Offset", _offset.ToString());
            singleNode.SetAttribute("Minimum", _minimum.ToString());
            // SetXml reads the attribute under this same name, Maximun, so renaming it in one
            // place alone would stop files from being read back.
            singleNode.SetAttribute("Maximun", _maximum.ToString());
            singleNode.SetAttribute("Unit", _unit);
            // A null StatuValue is written as an empty string, which SetXml turns back into null.
            singleNode.SetAttribute("StatuValue", _statuValue == null ? "" : _statuValue.Name);
            nodeMsg.AppendChild(singleNode);
            if (nRoot == null)
                return nodeMsg.OuterXml;
            return singleNode.OuterXml;
        }

        public bool SetXml(XmlNode nodeSingle)
        {
            if (nodeSingle == null || nodeSingle.Name != "Single")
                return false;

            _name = nodeSingle.Attributes["Name"].Value;
            // Description is the only optional attribute: any other missing attribute makes
            // Attributes[...] null, and the read throws.
            if (nodeSingle.Attributes["Description"] != null)
                _description = nodeSingle.Attributes["Description"].Value;
            else
                _description = "";
            _startBit = Convert.ToInt32(nodeSingle.Attributes["StartBit"].Value);
            _dataLen = Convert.ToInt32(nodeSingle.Attributes["DataLen"].Value);
            _factor = Convert.ToDouble(nodeSingle.Attributes["Factor"].Value);
            _offset = Convert.ToDouble(nodeSingle.Attributes["Offset"].Value);
            _minimum = Convert.ToDouble(nodeSingle.Attributes["Minimum"].Value);
            _maximum = Convert.ToDouble(nodeSingle.Attributes["Maximun"].Value);
            _unit = nodeSingle.Attributes["Unit"].Value;
            string s = nodeSingle.Attributes["StatuValue"].Value;
            StatuValue = s.Length == 0 ? null : Utility.FindStauValue(s);

            return true;
        }
        #endregion
    }
}
