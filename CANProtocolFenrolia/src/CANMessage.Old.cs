/*
 * Holds one CAN message definition: its frame type and format, data length in bytes, cycle time,
 * and two ArrayLists of FlagSugment and CANSingle items. The name checks show a WinForms warning
 * box themselves and return false, so callers only need the bool. GetXml and SetXml write and read
 * a Message element, and each item writes or reads its own child element inside the
 * FlagSugmentList and SingleList elements. The CanModify* methods are meant to run before the
 * matching property is set. They test whether the existing layouts fit the new width, ask the
 * user, and clip or remove items in place, but never assign the property themselves.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System.Windows.Forms;

namespace CANProtocolFenrolia
{
    /// <summary>
    /// CAN协议布局中的消息定义
    /// </summary>
    public class CANMessage
    {
        /// <summary>
        /// 消息名称，如果没有则不能定义标志段及信号
        /// </summary>
        private string _name = "";
        /// <summary>
        /// 消息帧类型，默认为标准帧
        /// </summary>
        private FrameType _frameType = FrameType.STAND_FRAME;
        /// <summary>
        /// 消息帧格式，默认为数据帧
        /// </summary>
        private FrameFormat _frameFormat = FrameFormat.DATA_FRAME;
        /// <summary>
        /// 消息数据长度 (单位为字节，范围：0-8)，默认为8
        /// </summary>
        private int _datalen = 8;
        /// <summary>
        /// 消息标志段定义列表
        /// </summary>
        private ArrayList _flagSugList = new ArrayList();
        /// <summary>
        /// 消息信号定义列表
        /// </summary>
        private ArrayList _singleList = new ArrayList();
        /// <summary>
        /// 默认循环周期为0ms，即不循环
        /// </summary>
        private int _circleTime;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public FrameType FrameType
        {
            get { return _frameType; }
            set { _frameType = value; }
        }
        public FrameFormat FrameFormat
        {
            get { return _frameFormat; }
            set { _frameFormat = value; }
        }
        public int Datalen
        {
            get { return _datalen; }
            set { _datalen = value; }
        }
        public int FlagCount
        {
            get { return _flagSugList.Count; }
        }
        public int SingleCount
        {
            get { return _singleList.Count; }
        }
        public int CircleTime
        {
            get { return _circleTime; }
            set { _circleTime = value; }
        }
        /// <summary>
        /// Returns the field itself, not a copy, so callers that add or remove items change this
        /// message directly, and the name checks below see exactly that content.
        /// </summary>
        public ArrayList FlagSugList
        {
            get { return _flagSugList; }
        }
        public ArrayList SingleList
        {
            get { return _singleList; }
        }


        /// <summary>
        /// Only the name is set here; everything else keeps its field default: standard data frame,
        /// 8 bytes, cycle time 0 and empty lists.
        /// </summary>
        public CANMessage(string msgName)
        {
            _name = msgName;
        }

        /// <summary>
        /// 判断是否为有效的标志段名称
        /// </summary>
        /// <param name="name">要修改的标志段名称</param>
        /// <param name="sug">要判断是否重名的标识段</param>
        /// <returns>有效或无效</returns>
        public bool IsAvaliableFlagName(string name, FlagSugment sug)
        {
            // Checks run in a fixed order: empty name, then duplicate, then invalid characters.
            // The first failure shows its own warning and stops. A null name throws here rather
            // than counting as empty.
            if (name.Length == 0)
            {
                MessageBox.Show("标志段名称不能为空，请重新设置标志段名称！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Passing the segment being renamed as sug lets it keep its own name without being
            // counted as a duplicate; pass null when checking a name for a new segment.
            if (IfFlagNameExist(name, sug))
            {
                MessageBox.Show("标志段名称已存在，请重新设置标志段名称！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (Utility.IfExistUnableChar(name))
            {
                MessageBox.Show("标志段名称只能又字母、数字及下划线组成，不能包含其他字符！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }


        /// <summary>
        /// 判断当前名称是否存在于已定义的标志段名称列表中
        /// </summary>
        /// <param name="name">要判断的名称</param>
        /// <param name="sug">要判断是否重名的标识段</param>
        /// <returns>是否存在</returns>
        public bool IfFlagNameExist(string name, FlagSugment sug)
        {
            // The object casts force a reference comparison, so only the very instance passed as
            // sug is skipped; a different segment with the same name still counts as a clash.
            foreach (FlagSugment ss in _flagSugList)
            {
                if ((object)ss != (object)sug && ss.Name.Equals(name))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 获取复制出的新标志段名
        /// </summary>
        /// <param name="name">原始标志段名称</param>
        /// <returns>新名称</returns>
        public string GetCopyFlagName(string name)
        {
            // Returns the name unchanged if it is free; otherwise tries name_Copy_0, name_Copy_1
            // and so on until one is unused. Example: with A and A_Copy_0 taken, the loop tests A,
            // then A_Copy_0, and returns A_Copy_1. Passing null means no segment is excluded from
            // the test.
            string strCopy = name;
            int i = 0;
            while (IfFlagNameExist(strCopy, null))
            {
                strCopy = name + "_Copy_" + i.ToString();
                i++;
            }
            return strCopy;
        }

        /// <summary>
        /// 判断是否为有效的信号名称
        /// </summary>
        /// <param name="name">要修改的信号名称</param>
        /// <param name="single">要判断是否重名的信号</param>
        /// <returns>有效或无效</returns>
        public bool IsAvaliableSingleName(string name, CANSingle single)
        {
            // Same three checks and order as for flag segment names, applied to the signal list;
            // pass the signal being renamed so that its current name is not reported as taken.
            if (name.Length == 0)
            {
                MessageBox.Show("信号名称不能为空，请重新设置信号名称！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (IfSingleNameExist(name, single))
            {
                MessageBox.Show("信号名称已存在，请重新设置信号名称！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (Utility.IfExistUnableChar(name))
            {
                MessageBox.Show("信号名称只能由字母、数字及下划线组成，不能包含其他字符！", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断当前名称是否存在于已定义的信号名称列表中
        /// </summary>
        /// <param name="name">要判断的名称</param>
        /// <param name="single">要判断是否重名的信号</param>
        /// <returns>是否存在</returns>
        public bool IfSingleNameExist(string name, CANSingle single)
        {
            foreach (CANSingle ss in _singleList)
            {
                // CANSingle defines no operator overloads, so != compares references and only the
                // same instance is skipped. string.Equals is ordinal and case-sensitive, so Speed
                // and speed are treated as different names.
                if (ss != single && ss.Name.Equals(name))
                    return true;
            }
            return false;
        }

        #region Xml文件操作
        public string GetXml(XmlNode nodeRoot)
        {
            // Keeps the caller's argument because nodeRoot is replaced when null; this saved value
            // decides what is returned at the end.
            XmlNode nRoot = nodeRoot;
            // With no parent given, a node comes from Utility.CreateXmlNode so that the new
            // element has an owner document to be created in.
            if (nodeRoot == null)
                Utility.CreateXmlNode(ref nodeRoot);
            XmlElement msgNode = nodeRoot.OwnerDocument.CreateElement("Message");
            msgNode.SetAttribute("Name", _name);
            // Enums are written through Utility.EnumToStr and read back by StrToFrameType and
            // StrToFrameFormat in SetXml, so these conversions must stay in step.
            msgNode.SetAttribute("FrameType", Utility.EnumToStr(_frameType));
            msgNode.SetAttribute("FrameFormat", Utility.EnumToStr(_frameFormat));
            msgNode.SetAttribute("DataLen", _datalen.ToString());
            msgNode.SetAttribute("CycleTime", _circleTime.ToString());
            nodeRoot.AppendChild(msgNode);
            {
                // Both list elements are always written, even when empty, and each item appends
                // its own child element to the list element it is given.
                XmlElement sugNodeList = msgNode.OwnerDocument.CreateElement("FlagSugmentList");
                msgNode.AppendChild(sugNodeList);
                foreach (FlagSugment sug in _flagSugList)
                {
                    sug.GetXml(sugNodeList);
                }
                XmlElement singleNodeList = msgNode.OwnerDocument.CreateElement("SingleList");
                msgNode.AppendChild(singleNodeList);
                foreach (CANSingle single in _singleList)
                {
                    single.GetXml(singleNodeList);
                }
            }
            // A standalone call returns the whole created root serialized; a call with a parent
            // returns only the new Message element, which is already attached to that parent.
            if (nRoot == null)
                return nodeRoot.OuterXml;
            return msgNode.OuterXml;
        }

        public bool SetXml(XmlNode nodeMsg)
        {
            // Anything that is not a Message element is rejected before any field is touched.
            if (nodeMsg == null || nodeMsg.Name != "Message")
                return false;

            FlagSugment newSug;
            CANSingle newSingle;
            XmlNode nodeSugList, nodeSingleList;
            // All five attributes are required. A missing one makes Attributes[...] null and
            // throws, and a non-numeric DataLen or CycleTime throws from Convert.ToInt32, after
            // the fields read before it have already been overwritten.
            _name = nodeMsg.Attributes["Name"].Value;
            _frameType = Utility.StrToFrameType(nodeMsg.Attributes["FrameType"].Value);
            _frameFormat = Utility.StrToFrameFormat(nodeMsg.Attributes["FrameFormat"].Value);
            _datalen = Convert.ToInt32(nodeMsg.Attributes["DataLen"].Value);
            _circleTime = Convert.ToInt32(nodeMsg.Attributes["CycleTime"].Value);

            // Existing items are discarded before loading, so a repeated SetXml does not duplicate
            // them; a missing list element just leaves that list empty.
            _flagSugList.Clear();
            nodeSugList = nodeMsg.SelectSingleNode("FlagSugmentList");
            if (nodeSugList != null)
            {
                // Each child node becomes a new FlagSugment, added in document order.
                foreach (XmlNode node in nodeSugList.ChildNodes)
                {
                    newSug = new FlagSugment();
                    newSug.SetXml(node);
                    _flagSugList.Add(newSug);
                }
            }

            _singleList.Clear();
            nodeSingleList = nodeMsg.SelectSingleNode("SingleList");
            if (nodeSingleList != null)
            {
                foreach (XmlNode node in nodeSingleList.ChildNodes)
                {
                    // The empty name is replaced by SetXml, but construction still takes a fresh
                    // ID from the static counter in CANSingle.
                    newSingle = new CANSingle("");
                    newSingle.SetXml(node);
                    _singleList.Add(newSingle);
                }
            }

            return true;
        }
        #endregion

        /// <summary>
        /// 修改帧类型时数据检查
        /// </summary>
        /// <param name="newType">新设置的帧类型</param>
        /// <returns>是否允许</returns>
        public bool CanModifyFrameType(FrameType newType)
        {
            // An unchanged type returns false, so false means either nothing to do or a refused
            // change. Only a switch to standard frame is checked, against 11 ID bits; any other
            // type is accepted. Example: an ID-field segment at StartBit 8 with DataLen 6 ends at
            // 14, which is over 11, so the user is asked; on Yes it becomes StartBit 5 with
            // DataLen 6.
            if (newType == _frameType)
                return false;
            if (newType == FrameType.STAND_FRAME && IfAllFlagAvaliable(11, true) == false)
            {
                DialogResult dr = MessageBox.Show("当前消息的部分标志数据布局超出标准帧ID的数据范围，若应用当前更改，软件将自动调整标志段位置，是否继续应用更改？",
                    "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes)
                {
                    // Segments are adjusted in place before true is returned; the caller still has
                    // to assign FrameType itself.
                    ModifyAllUnableFlag(11, true);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 修改帧格式时数据检查
        /// </summary>
        /// <param name="newFormat">新设置的帧格式</param>
        /// <returns>是否允许</returns>
        public bool CanModifyFrameFormat(FrameFormat newFormat)
        {
            if (newFormat == _frameFormat)
                return false;
            // Only a switch to the remote format is checked. Width 0 stands for no data field, so
            // any data-field segment or any signal with StartBit+DataLen above 0 triggers the
            // question.
            if (newFormat == FrameFormat.ROMATE_FRAME)
            {
                if (IfAllFlagAvaliable(0, false) == false || IfAllSingleAvaliable(0) == false)
                {
                    DialogResult dr = MessageBox.Show("远程帧不包含数据段，如应用更改，软件将自动移除当前消息的所有信号及与数据段相关的消息标志段，是否继续应用更改？",
                    "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (dr == DialogResult.Yes)
                    {
                        // On Yes, data-field segments are removed and all signals are cleared;
                        // ID-field segments are kept.
                        ModifyAllUnableFlag(0, false);
                        ModifyAllUnableSingle(0);
                    }
                    else
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 修改数据长度时的数据检查
        /// </summary>
        /// <param name="dataLen">更改后的数据长度</param>
        /// <returns>是否允许</returns>
        public bool CanModifyDataLen(int dataLen)
        {
            if (dataLen == _datalen)
                return false;

            // Converts bytes to bits so the width can be compared with StartBit+DataLen. Example:
            // going from 8 to 4 bytes gives 32; a signal at StartBit 28 with DataLen 8 ends at 36
            // and is moved to StartBit 24, keeping its 8 bits.
            dataLen = dataLen * 8;
            string str;
            // The text is chosen first but is shown only if some layout actually overflows;
            // otherwise the change is allowed without a prompt.
            if (dataLen == 0)
                str = "数据长度为零，如应用更改，软件将自动移除当前消息的所有信号及与数据段相关的消息标志段，";
            else
                str = "当前消息的部分标志段或信号的数据布局将超出新帧数据长度范围，若应用当前更改，软件将自动裁剪超出部分，";
            if (IfAllFlagAvaliable(dataLen, false) == false || IfAllSingleAvaliable(dataLen) == false)
            {
                str += "是否应用更改？";
                DialogResult dr = MessageBox.Show(str, "操作提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes)
                {
                    ModifyAllUnableFlag(dataLen, false);
                    ModifyAllUnableSingle(dataLen);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 判断所有的标志段是否超出指定的数据范围
        /// </summary>
        /// <param name="sugWide">数据范围</param>
        /// <param name="bId">是否针对ID域</param>
        /// <returns>是否在范围内</returns>
        private bool IfAllFlagAvaliable(int sugWide, bool bId)
        {
            // bId selects which segments count: ID-field ones when true, data-field ones when
            // false; segments in the other area are ignored. A segment fits when StartBit+DataLen
            // is at most sugWide, so one ending exactly at the limit passes.
            foreach (FlagSugment sug in _flagSugList)
            {
                if ((bId && sug.LayoutInID == FlagDataPos.FDP_FRAME_ID) || (bId == false && sug.LayoutInID == FlagDataPos.FDP_FRAME_DATA))
                {
                    if (sug.StartBit + sug.DataLen > sugWide)
                        return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 判断所有的信号是否超出指定的数据范围
        /// </summary>
        /// <param name="sugWide">数据范围</param>
        /// <returns>是否在范围内</returns>
        private bool IfAllSingleAvaliable(int sugWide)
        {
            foreach (CANSingle single in _singleList)
            {
                if (single.StartBit + single.DataLen > sugWide)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 修改不符合数据要求的标志段参数
        /// </summary>
        /// <param name="sugWide">标志段数据范围</param>
        /// <param name="bId">是否是ID域</param>
        private void ModifyAllUnableFlag(int sugWide, bool bId)
        {
            // For a positive width, an overflowing segment is moved to end exactly at the limit,
            // and is shortened only if it is longer than the whole width. Example: width 32,
            // StartBit 20, DataLen 40 gives DataLen 32 and StartBit 0.
            if (sugWide > 0)	//需要裁剪的不是0长度
            {
                foreach (FlagSugment sug in _flagSugList)
                {
                    if ((bId && sug.LayoutInID == FlagDataPos.FDP_FRAME_ID) || (bId == false && sug.LayoutInID == FlagDataPos.FDP_FRAME_DATA))
                    {
                        if (sug.StartBit + sug.DataLen > sugWide)
                        {
                            sug.DataLen = Math.Min(sug.DataLen, sugWide);
                            sug.StartBit = sugWide - sug.DataLen;
                        }
                    }
                }
            }
            else	//需要裁剪的是0长度：移除数据域中的标志段
            {
                // Removing an item during foreach invalidates the ArrayList enumerator, so each
                // pass removes one match, breaks out, and the while loop starts over until a pass
                // finds nothing. With bId true nothing is removed in this branch.
                bool bRemove = true;
                while (bRemove)
                {
                    bRemove = false;
                    foreach (FlagSugment sug in _flagSugList)
                    {
                        if (bId == false && sug.LayoutInID == FlagDataPos.FDP_FRAME_DATA)
                        {
                            bRemove = true;
                            _flagSugList.Remove(sug);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 修改不符合数据要求的信号参数
        /// </summary>
        /// <param name="sugWide">标志段数据范围</param>	
        private void ModifyAllUnableSingle(int sugWide)
        {
            // Applies the same move-back rule as for flag segments to every signal, since signals
            // carry no ID or data position.
            if (sugWide > 0)	//需要裁剪的不是0长度
            {
                foreach (CANSingle single in _singleList)
                {
                    if (single.StartBit + single.DataLen > sugWide)
                    {
                        single.DataLen = Math.Min(single.DataLen, sugWide);
                        single.StartBit = sugWide - single.DataLen;
                    }
                }
            }
            else	//需要裁剪的是0：数据域的长度已由菜单控制为不可操作，不需要移除ID域
            {
                _singleList.Clear();
            }
        }
    }
}
