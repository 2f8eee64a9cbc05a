/*
 * Static helpers shared by the forms: splitting file names, converting between enum values and
 * their display text, converting hex strings to numbers and back, parsing clamped integers,
 * creating XML nodes and selecting tree-list nodes. It also copies signal and flag data into
 * SUGINFO records and range-checks signal and flag bit layouts, warning with a message box on
 * failure. MainForm must be set before FindStauValue is used, because that call is forwarded to
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;


namespace CANProtocolFenrolia
{
    class Utility
    {
        /// <summary>
        /// Maps the uppercase hex digit characters to 0–15; a character missing from the table
        /// looks up as null.
        /// </summary>
        private static Hashtable s_HexTable;
        private static Form1 _mainForm = null;
        public static Form1 MainForm
        {
            set { _mainForm = value; }
            get { return _mainForm; }
        }

        static Utility()
        {
            s_HexTable = new Hashtable();
            s_HexTable.Add('0', 0);
            s_HexTable.Add('1', 1);
            s_HexTable.Add('2', 2);
            s_HexTable.Add('3', 3);
            s_HexTable.Add('4', 4);
            s_HexTable.Add('5', 5);
            s_HexTable.Add('6', 6);
            s_HexTable.Add('7', 7);
            s_HexTable.Add('8', 8);
            s_HexTable.Add('9', 9);
            s_HexTable.Add('A', 10);
            s_HexTable.Add('B', 11);
            s_HexTable.Add('C', 12);
            s_HexTable.Add('D', 13);
            s_HexTable.Add('E', 14);
            s_HexTable.Add('F', 15);
        }

        #region 获取文件名
        /// <summary>
        /// Returns the text after the last backslash, or the whole string if it has none; empty
        /// input gives null. Example: "C:\dir\a.ccp" gives "a.ccp". Forward slashes are not treated
        /// as separators.
        /// </summary>
        public static string GetFileName(string fullName)
        {
            if (fullName.Length == 0) return null;
            int pos = fullName.LastIndexOf('\\');
            if (pos == -1) return fullName;

            string name = null;
            name = fullName.Substring(pos + 1, fullName.Length - pos - 1);
            return name;
        }
        #endregion

        #region 获取名称
        /// <summary>
        /// Cuts the file name at its first dot, so "C:\dir\a.b.ccp" gives "a"; a name without a dot
        /// gives null, not the name itself.
        /// </summary>
        public static string GetSortName(string fileName)
        {
            if (fileName.Length == 0) return null;
            string name = GetFileName(fileName);
            int pos = name.IndexOf('.');
            if (pos == -1) return null;

            string sortName = name.Substring(0, pos);
            return sortName;
        }
        #endregion

        #region 获取扩展名
        /// <summary>
        /// Searches the whole input for its first dot, not only the file-name part, and returns
        /// everything after it: "a.b.ccp" gives "b.ccp"; no dot gives null.
        /// </summary>
        public static string GetExtName(string fileName)
        {
            if (fileName.Length == 0) return null;
            int pos = fileName.IndexOf('.');
            if (pos == -1) return null;

            string name = null;
            name = fileName.Substring(pos + 1, fileName.Length - pos - 1);
            return name;
        }
        #endregion

        #region 枚举值-字符串
        /// <summary>
        /// Indexes the array by the enum's integer value, so the array order must match the
        /// FrameType declaration; a value outside 0–2 throws IndexOutOfRangeException.
        /// </summary>
        public static string EnumToStr(FrameType type)
        {
            string[] strs = new string[] { "全部", "标准帧", "扩展帧" };
            return strs[(int)type];
        }
        /// <summary>
        /// Inverse of EnumToStr; any other text, null included, falls back to FrameType.ALL.
        /// </summary>
        public static FrameType StrToFrameType(string type)
        {
            switch (type)
            {
                case "全部": return FrameType.ALL;
                case "标准帧": return FrameType.STAND_FRAME;
                case "扩展帧": return FrameType.EXTEND_FRAME;
                default:
                    break;
            }
            return FrameType.ALL;
        }

        /// <summary>
        /// Uses the same index mapping as the FrameType overload, so the labels must follow
        /// FrameFormat's declaration order.
        /// </summary>
        public static string EnumToStr(FrameFormat format)
        {
            string[] strs = new string[] { "全部", "数据帧", "远程帧" };
            return strs[(int)format];
        }
        public static FrameFormat StrToFrameFormat(string fomat)
        {
            switch (fomat)
            {
                case "全部": return FrameFormat.ALL;
                case "数据帧": return FrameFormat.DATA_FRAME;
                case "远程帧": return FrameFormat.ROMATE_FRAME;
                default:
                    break;
            }
            return FrameFormat.ALL;
        }

        /// <summary>
        /// Every value other than FDP_FRAME_ID maps to the frame-data label.
        /// </summary>
        public static string EnumToStr(FlagDataPos pos)
        {
            if (pos == FlagDataPos.FDP_FRAME_ID)
            {
                return "帧ID";
            }
            else//FlagDataPos.FDP_FRAME_DATA
            {
                return "帧数据";
            }
        }
        /// <summary>
        /// Unknown text falls back to FDP_FRAME_ID.
        /// </summary>
        public static FlagDataPos StrToFlagDataPos(string pos)
        {
            switch (pos)
            {
                case "帧ID": return FlagDataPos.FDP_FRAME_ID;
                case "帧数据": return FlagDataPos.FDP_FRAME_DATA;
                default:
                    break;
            }
            return FlagDataPos.FDP_FRAME_ID;
        }
        #endregion

        #region 设置起始位置为鼠标当前位置
        public static void SetFormStartPos(Form form)
        {
            // Manual start position makes the form use the Location set below instead of a
            // system-chosen position.
            form.StartPosition = FormStartPosition.Manual;
            System.Drawing.Point startPos = Control.MousePosition;
            // Moving back by half the form's size centres the form on the cursor.
            startPos.Offset(-form.Width / 2, -form.Height / 2);
            form.Location = startPos;
        }
        #endregion

        #region 16进制数字
        /// <summary>
        /// Reads hex digits case-insensitively, with an optional 0x prefix, and stops at the first
        /// non-hex character, keeping what it has read so far. Null or empty input gives 0.
        /// Example: "0x1Fz" gives 31; "0x" alone is too short to count as a prefix, so '0' is read,
        /// 'X' stops the loop, and the result is 0.
        /// </summary>
        public static UInt64 HexStringToNumber(string hexValue)
        {
            UInt64 number = 0;
            if (hexValue != null && hexValue.Length > 0)
            {
                int startPos = 0;
                string upperStr = hexValue.ToUpper();
                if (upperStr.Length > 2 && upperStr.Substring(0, 2) == "0X")
                {
                    startPos = 2;
                }
                for (int i = startPos; i < upperStr.Length; ++i)
                {
                    object obj = s_HexTable[upperStr[i]];
                    if (obj == null) break;
                    // Each digit shifts the total up four bits before it is added: "1F" gives 1,
                    // then 16 + 15 = 31.
                    number <<= 4;
                    number += System.Convert.ToUInt32(obj);
                }
            }
            return number;
        }
        #endregion

        #region 将整数转化为16进制字符串
        /// <summary>
        /// Takes the low nibble, prepends its digit and shifts right until nothing is left, so
        /// digits are produced least significant first. The result is padded to an even length so
        /// it reads as whole bytes, and zero becomes "00". Example: 0xABC gives "ABC", then "0ABC".
        /// </summary>
        public static string NumberToHexString(UInt64 number)
        {
            string hexStr = "";
            string[] array = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };
            UInt64 remainder = 0;
            while (number != 0)
            {
                remainder = number & 0xF;
                hexStr = hexStr.Insert(0, array[remainder]);
                number >>= 4;   //number/16
            }
            if (hexStr.Length == 0)
            {
                hexStr = "00";
            }
            else if (hexStr.Length % 2 != 0)
            {
                hexStr = hexStr.Insert(0, "0");
            }
            return hexStr;
        }
        #endregion

        #region 获取可用值
        // 不指定上下限时使用非负整数范围
        public static Int32 GetAvaliableValue(string strValue)
        {
            // Range 0..Int32.MaxValue, so negative input is raised to 0.
            return GetAvaliableValue(strValue, 0, Int32.MaxValue);
        }
        // 只指定下限
        public static Int32 GetAvaliableValue(string strValue, Int32 minValue)
        {
            // Only the lower bound is given; the upper bound is Int32.MaxValue.
            return GetAvaliableValue(strValue, minValue, Int32.MaxValue);
        }
        // 指定上下限
        public static Int32 GetAvaliableValue(string strValue, Int32 minValue, Int32 maxValue)
        {
            // Convert.ToInt32 returns 0 for null and throws on text that is not a number or is
            // outside the Int32 range. Min is applied before Max, so if minValue is greater than
            // maxValue the result is minValue. Example: "300" with 0..255 gives 255.
            Int32 value = System.Convert.ToInt32(strValue);
            value = Math.Min(value, maxValue);
            value = Math.Max(value, minValue);
            return value;
        }
        #endregion

        #region 创建XML节点
        // 使用默认节点名
        public static void CreateXmlNode(ref XmlNode node)
        {
            CreateXmlNode(ref node, "TempNode");
        }
        // 指定节点名
        public static void CreateXmlNode(ref XmlNode node, string nodeName)
        {
            // Each call makes a new XmlDocument with a gb2312 declaration and the node as its
            // root. The node returned through ref belongs to that document, so another document
            // must import it before appending it.
            XmlDocument doc = new XmlDocument();
            XmlDeclaration xmlDec = doc.CreateXmlDeclaration("1.0", "gb2312", null);
            doc.AppendChild(xmlDec);
            node = doc.CreateElement("", nodeName, "");
            doc.AppendChild(node);
        }
        #endregion

        #region 查找指定状态值
        public static StatuValue FindStauValue(string name)
        {
            // Throws NullReferenceException if MainForm was never set.
            return _mainForm.FindStauValue(name);
        }
        #endregion

        #region 选中指定树列表节点
        public static void SelectNode(TreeList treeList, TreeListNode node)
        {
            // The whole selection is cleared first, so a null node leaves nothing selected.
            treeList.Selection.Clear();
            if (node != null)
            {
                node.Selected = true;
            }
        }
        #endregion
        
        #region 拷贝单信号信息
        public static void GetSugInfo(CANSingle single, out SUGINFO info)
        {
            info = new SUGINFO();
            info.Init();
            info.uSugID = single.ID;
            // CopyTo writes the name's characters from index 0 and throws if lpSugName is shorter
            // than the name.
            single.Name.ToCharArray().CopyTo(info.lpSugName, 0);
            info.uStartBit = (uint)single.StartBit;
            info.uSugWide = (uint)single.DataLen;
        }
        #endregion

        #region 拷贝标志信息
        public static void GetSugInfo(FlagSugment flag, out SUGINFO info)
        {
            info = new SUGINFO();
            info.Init();
            info.uSugID = flag.ID;
            // Same copy as the signal overload, taking the identifier, name, start bit and width
            // from the flag.
            flag.Name.ToCharArray().CopyTo(info.lpSugName, 0);
            info.uStartBit = (uint)flag.StartBit;
            info.uSugWide = (uint)flag.DataLen;
        }
        #endregion

        #region 信号是否在有效区间
        public static bool IfSingleRangeAvaliable(CANMessage msg, Int32 startBit, Int32 sugWide, bool bStart)
        {
            // The data field holds Datalen bytes, so valid bits run from 0 to Datalen*8-1.
            // Example: with Datalen 8 there are 64 bits; start 58 and width 8 reach 66 and are
            // rejected, while start 56 and width 8 reach exactly 64 and pass. bStart only chooses
            // which parameter name the warning shows.
            int avaliableLen = msg.Datalen * 8;
            string strHint = "";
            string strParam = bStart ? "\"起始位序号\"!" : "\"信号宽度\"!";
            if (startBit < 0)
            {
                strHint = "信号起始位置不能小于零，请重新设置" + strParam;
            }
            else if (startBit + sugWide > avaliableLen)//ex: 0~7 8~15 16~23 24~31 32~39 40~47 48~55 56~63,
            {//ex: 58+8 -> 58+8-1=65>63
                strHint = "信号尾部超出数据段有效值范围，请重新设置" + strParam;
            }
            if (strHint.Length != 0)
            {
                MessageBox.Show(strHint, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        #endregion

        #region 标志是否在有效区间
        public static bool IfFlagRangeAvaliable(CANMessage msg, FlagSugment sug, Int32 value, bool bStart)
        {
            int avaliableLen = 0;
            if (sug.LayoutInID == FlagDataPos.FDP_FRAME_ID)
            {
                // A flag placed in the identifier has 11 bits in a standard frame and 29
                // otherwise.
                avaliableLen = (msg.FrameType == FrameType.STAND_FRAME) ? 11 : 29;
            }
            else// FlagDataPos.FDP_FRAME_DATA
            {
                avaliableLen = msg.Datalen * 8;
            }
            string strHint = "";
            string strParam = bStart ? "\"起始位序号\"!" : "\"段宽\"!";
            // value is the proposed new start bit or new width, depending on bStart; the other
            // half comes from the flag's current settings. Example: in a standard frame, start 5
            // with width 7 reaches 12, which is more than 11, so it is rejected.
            int startBit = bStart ? value : sug.StartBit;
            int dataLen = bStart ? sug.DataLen : value;
            if (startBit + dataLen > avaliableLen)
            {
                strHint = "标志尾部超出区间有效值范围，请重新设置" + strParam;
            }
            if (strHint.Length != 0)
            {
                MessageBox.Show(strHint, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Returns true at the first character that is not an ASCII letter, digit or underscore; an
        /// empty string gives false. Example: "a-b" gives true.
        /// </summary>
        public static bool IfExistUnableChar(string strText)
        {
            for (int i = 0; i < strText.Length; i++)
            {
                char ch = strText[i];
                if (ch >= '0' && ch <= '9' || ch >= 'a' && ch <= 'z'
                    || ch >= 'A' && ch <= 'Z' || ch == '_') continue;
                return true;
            }
            return false;
        }
    }
}
