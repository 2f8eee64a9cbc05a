/*
 * Holds one CAN message definition (name, frame type, frame format, data length in bytes, cycle
 * time) plus two ArrayLists of flag segments and signals, and converts it to and from a "Message"
 * XML element. The name checks for flags and signals stop at the first broken rule, show a warning
 * box for it and return false. The CanModify methods are meant to be asked before the caller
 * changes frame type, format or data length. They test whether each flag or signal still fits in
 * the new bit width and, if the user agrees, shorten, move or remove the ones that do not. They do
 * not assign the new type, format or length themselves.
 */
using System;

using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace CANProtocolFenrolia
{
    public class CANMessage
    {
        // 屬性
        private string _name = "";
        private FrameType _frameType = FrameType.STAND_FRAME;
        private FrameFormat _frameFormat = FrameFormat.DATA_FRAME;
        /// <summary>
        /// Length of the data field in bytes. CanModifyDataLen multiplies it by 8 to get the bit
        /// width that flags and signals must fit in, so the default of 8 bytes gives 64 bits.
        /// </summary>
        private int _datalen = 8;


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
        /// <summary>
        /// Stored in the XML under the attribute name "CycleTime".
        /// </summary>
        private int _circleTime = 0;
        public int CircleTime
        {
            get { return _circleTime; }
            set { _circleTime = value; }
        }

        /// <summary>
        /// Both lists are handed out by reference through FlagSugList and SingleList, so callers
        /// add and remove entries directly. The name checks and fit checks below walk these same
        /// lists and cast each item to FlagSugment or CANSingle.
        /// </summary>
        private ArrayList _flagSugList = new ArrayList();
        private ArrayList _singleList = new ArrayList();
        public ArrayList FlagSugList
        {
            get { return _flagSugList; }
        }
        public ArrayList SingleList
        {
            get { return _singleList; }
        }

        // 構造函數
        public CANMessage(string msgName)
        {
            _name = msgName;
        }

        // 對外方法
        // 檢查是否一個合適的FLAG名稱
        public bool IsAvaliableFlagName(string name, FlagSugment sug)
        {
            // The rules are checked in the order empty, duplicate, illegal characters, and only
            // the first failure is shown. sug is passed through so that a flag being renamed is
            // not counted as clashing with itself.
            if (name.Length == 0)
            {
                MessageBox.Show(Resource1.str1_flagcntnullagain,
                    Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (IfFlagNameExist(name, sug))
            {
                MessageBox.Show( Resource1.str1_flagnameexistandagain,
                    Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (Utility.IfExistUnableChar(name))
            {
                MessageBox.Show(Resource1.str1_flagnameerrorandformat,
                    Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        // 某FLAG名稱是否已存在
        public bool IfFlagNameExist(string name, FlagSugment sug)
        {
            // sug is skipped by reference, so passing the flag being edited lets it keep its own
            // name, while passing null checks against every flag. string.Equals here compares
            // ordinally and is case-sensitive.
            foreach (FlagSugment s in _flagSugList)
            {
                if (s != sug && s.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        public string GetCopyFlagName(string name)
        {
            // The unchanged name is tried first, then the suffixes count up from _Copy_0. Example:
            // with "Speed" and "Speed_Copy_0" both taken, the loop returns "Speed_Copy_1".
            string newName = name;
            int nIndex = 0;
            while (IfFlagNameExist(newName, null))
            {
                newName = name + "_Copy_" + nIndex.ToString();
                nIndex++;
            }
            return newName;
        }

        // 檢查是否一個合適的SINGLE名稱
        public bool IsAvaliableSingleName(string name, CANSingle single)
        {
            // Uses the same three checks in the same order as the flag-name check, but against the
            // signal list.
            if (name.Length == 0)
            {
                MessageBox.Show(Resource1.str1_signalnullandagain,
                    Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (IfSingleNameExist(name, single))
            {
                MessageBox.Show(Resource1.str1_signalexistandagain,
                    Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (Utility.IfExistUnableChar(name))
            {
                MessageBox.Show(Resource1.str1_signalerrorandformat,
                    Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        // SINGLE名稱是否已存在
        public bool IfSingleNameExist(string name, CANSingle single)
        {
            // Skips the given signal by reference, so an edited signal may keep its own name; null
            // checks against all signals.
            foreach (CANSingle s in _singleList)
            {
                if (single != s && s.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }



        // 轉換成XML描述
        public string GetXml(System.Xml.XmlNode nodeRoot)
        {
            // Whether a parent was passed decides the return value. With no parent, a fresh node
            // is made by Utility.CreateXmlNode and its whole OuterXml is returned. With a parent,
            // the new element is appended there and only that element's OuterXml is returned.
            XmlNode nodeOldRoot = nodeRoot;

            if (nodeRoot == null)
            {
                Utility.CreateXmlNode(ref nodeRoot);
            }

            XmlElement root = nodeRoot.OwnerDocument.CreateElement("Message");
            root.SetAttribute("Name", _name);
            root.SetAttribute("FrameType", Utility.EnumToStr(_frameType));
            root.SetAttribute("FrameFormat", Utility.EnumToStr(_frameFormat));
            root.SetAttribute("DataLen", _datalen.ToString());
            root.SetAttribute("CycleTime", _circleTime.ToString());
            // Each FlagSugment and CANSingle appends its own element under the matching list node,
            // so the XML order follows the in-memory list order.
            nodeRoot.AppendChild(root);

            // 寫入FLAG SUGMENT
            XmlElement xmlFlagSugments = root.OwnerDocument.CreateElement("FlagSugmentList");
            root.AppendChild(xmlFlagSugments);
            foreach (FlagSugment sug in _flagSugList)
            {
                sug.GetXml(xmlFlagSugments);
            }

            // 寫入SINGLE
            XmlElement xmlSingles = root.OwnerDocument.CreateElement("SingleList");
            root.AppendChild(xmlSingles);
            foreach (CANSingle single in _singleList)
            {
                single.GetXml(xmlSingles);
            }

            if (nodeOldRoot == null)
            {
                return nodeRoot.OuterXml;
            }
            else
            {
                return root.OuterXml;
            }
        }
        // 從指定的XML中讀取一個消息的描述
        public bool SetXml(XmlNode nodeMsg)
        {
            // Returns false without touching any field when the node is null or is not a Message
            // element. All five attributes are read with no null check, so each must be present.
            if (nodeMsg == null || nodeMsg.Name != "Message")
            {
                return false;
            }
            _name = nodeMsg.Attributes["Name"].Value;
            _frameType = Utility.StrToFrameType(nodeMsg.Attributes["FrameType"].Value);
            _frameFormat = Utility.StrToFrameFormat(nodeMsg.Attributes["FrameFormat"].Value);
            _datalen = Convert.ToInt32(nodeMsg.Attributes["DataLen"].Value);
            _circleTime = Convert.ToInt32(nodeMsg.Attributes["CycleTime"].Value);

            // 讀取FLAG SUGMENT
            _flagSugList.Clear();
            // The list is cleared before the lookup, so a Message without FlagSugmentList (or,
            // below, SingleList) loads with an empty list. Every child node yields one entry,
            // because the result of the item's SetXml is not checked.
            XmlNode nodeFlagSugs = nodeMsg.SelectSingleNode("FlagSugmentList");
            if (nodeFlagSugs != null)
            {
                foreach (XmlNode nodeSug in nodeFlagSugs.ChildNodes)
                {
                    FlagSugment sug = new FlagSugment();
                    sug.SetXml(nodeSug);
                    _flagSugList.Add(sug);
                }
            }

            // 讀取SINGLE
            _singleList.Clear();
            XmlNode nodeSingles = nodeMsg.SelectSingleNode("SingleList");
            if (nodeSingles != null)
            {
                foreach (XmlNode nodeSingle in nodeSingles.ChildNodes)
                {
                    // The signal starts with an empty name and gets its real name from its own
                    // SetXml.
                    CANSingle single = new CANSingle("");
                    single.SetXml(nodeSingle);
                    _singleList.Add(single);
                }
            }

            return true;
        }


        // 判斷某幀類型是否可以更改為指定類型
        public bool CanModifyFrameType(FrameType newType)
        {
            // An unchanged type returns false, which means there is nothing to apply. Only a
            // change to standard frame is restricted, because flags placed in the ID must fit in
            // the 11-bit standard identifier. A change to extended frame always returns true.
            if (newType == _frameType)
            {
                return false;
            }
            if (newType == FrameType.STAND_FRAME)
            {
                if (!IfAllFlagAvaliable(11, true))
                {
                    // On Yes, the out-of-range ID flags are shortened or moved at once, before the
                    // caller applies the new type. On No, nothing changes and false is returned.
                    DialogResult ret = MessageBox.Show( Resource1.str1_currentmsgoverandcontinuesave ,
                        Resource1.str1_optooltip, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (ret == DialogResult.Yes)
                    {
                        ModifyAllUnableFlag(11, true);
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            
            return true;
        }
        public bool CanModifyFrameFormat(FrameFormat newFormat)
        {
            if (newFormat == _frameFormat)
            {
                return false;
            }
            // A remote frame has no data field, so a width of 0 is used. Any data-field flag or
            // signal with StartBit + DataLen above 0 fails the check. On Yes, data-field flags are
            // removed and all signals are cleared, while ID flags stay untouched.
            if (newFormat == FrameFormat.ROMATE_FRAME)
            {
                if (!IfAllFlagAvaliable(0, false) || !IfAllSingleAvaliable(0))
                {
                    DialogResult ret = MessageBox.Show(Resource1.str1_rmframenexistdfiscontinuesave ,
                        Resource1.str1_optooltip, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (ret == DialogResult.Yes)
                    {
                        ModifyAllUnableFlag(0, false);
                        ModifyAllUnableSingle(0);
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        public bool CanModifyDataLen(int dataLen)
        {
            if (dataLen == _datalen)
            {
                return false;
            }

            // 給出提示說明正在修改設置
            dataLen *= 8;
            // dataLen has just been turned from bytes into bits. Example: 4 bytes gives 32 bits,
            // and a signal at StartBit 30 with DataLen 8 ends at 38, so it fails; on Yes it
            // becomes StartBit 24, DataLen 8. A new length of 0 picks a different prompt and, on
            // Yes, removes data-field flags and clears all signals.
            string str = (dataLen == 0) ?  Resource1.str1_datzeroifcontinuecut :
                Resource1.str1_curmsgoveriscontinuecute;

            if (!IfAllFlagAvaliable(dataLen, false) || !IfAllSingleAvaliable(dataLen))
            {
                str += Resource1.str1_istoapply;
                DialogResult ret = MessageBox.Show(str, Resource1.str1_optooltip, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (ret == DialogResult.Yes)
                {
                    ModifyAllUnableFlag(dataLen, false);
                    ModifyAllUnableSingle(dataLen);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        // 檢查某比特位寬內的所有FLAG是否有效
        private bool IfAllFlagAvaliable(int sugWide, bool bId)
        {
            // bId picks which flags are checked: true tests only flags placed in the frame ID,
            // false tests only flags in the data field. A flag fits when StartBit + DataLen is at
            // most sugWide, and the first flag that does not fit ends the scan with false.
            foreach (FlagSugment flagTemp in _flagSugList)
            {
                // 在ID內使用且 位寬比指定位寬大
                if ((bId && flagTemp.LayoutInID == FlagDataPos.FDP_FRAME_ID)
                    || (!bId && flagTemp.LayoutInID == FlagDataPos.FDP_FRAME_DATA))
                {
                    if (flagTemp.StartBit + flagTemp.DataLen > sugWide)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        // 檢查某比特位寬內的所有SINGLE是否有效
        private bool IfAllSingleAvaliable(int sugWide)
        {
            foreach (CANSingle singleTemp in _singleList)
            {
                // 位寬比指定位寬大
                if (singleTemp.StartBit + singleTemp.DataLen > sugWide)
                {
                    return false;
                }
            }
            return true;
        }


        // 修改所有不合法的FLAG
        private void ModifyAllUnableFlag(int sugWide, bool bId)
        {
            // For a positive width, each failing flag is kept but shortened to at most sugWide
            // bits and moved so that it ends exactly at the width. Example: with width 11, a flag
            // at StartBit 8 with DataLen 4 ends at 12, so it becomes StartBit 7, DataLen 4,
            // covering bits 7 to 10.
            if (sugWide > 0)
            {
                // 進行修改
                foreach (FlagSugment flagTemp in _flagSugList)
                {
                    // 在ID內使用且 位寬比指定位寬大
                    if ((bId && flagTemp.LayoutInID == FlagDataPos.FDP_FRAME_ID)
                        || (!bId && flagTemp.LayoutInID == FlagDataPos.FDP_FRAME_DATA))
                    {
                        if (flagTemp.StartBit + flagTemp.DataLen > sugWide)
                        {
                            // DataLen is set first because the new StartBit is computed from the
                            // shortened length.
                            flagTemp.DataLen = Math.Min(flagTemp.DataLen, sugWide);
                            flagTemp.StartBit = sugWide - flagTemp.DataLen;
                        }
                    }
                }
            }
            else
            {
                // 因需要刪除集合中的元素，因此需要嵌套重調
                bool bAgain = true;
                // With width 0, the matching flags are removed. Removing from an ArrayList inside
                // foreach invalidates its enumerator, so the loop breaks after each removal and
                // starts again until a full pass removes nothing. Only data-field flags are
                // removed, and only when bId is false.
                while (bAgain)
                {
                    bAgain = false;
                    // 進行刪除
                    foreach (FlagSugment flagTemp in _flagSugList)
                    {
                        // 數據域內的FLAG
                        if ((!bId && flagTemp.LayoutInID == FlagDataPos.FDP_FRAME_DATA))
                        {
                            bAgain = true;
                            _flagSugList.Remove(flagTemp);
                            break;
                        }
                    }
                }
            }
        }
        // 修改所有不合法的單信號
        private void ModifyAllUnableSingle(int sugWide)
        {
            // Applies the same shorten-and-move rule as for flags to every signal, since signals
            // have no ID placement. A width of 0 leaves no room at all, so the else branch clears
            // the whole signal list.
            if (sugWide > 0)
            {
                // 進行修改
                foreach (CANSingle singleTemp in _singleList)
                {
                    // 位寬比指定位寬大
                    if (singleTemp.StartBit + singleTemp.DataLen > sugWide)
                    {
                        singleTemp.DataLen = Math.Min(singleTemp.DataLen, sugWide);
                        singleTemp.StartBit = sugWide - singleTemp.DataLen;
                    }
                }
            }
            else
            {
                // 在數據域為0的時候，將所有單信號剪切
                _singleList.Clear();
            }
        }
    }
}
