/*
 * Starts the application and gives the rest of the program shared helpers. Main sets up the skins,
 * reads command-line switches, then either registers the file type and exits or runs the main form
 * with an optional file path. Utility holds a static reference to the main form, which its lookups
 * use, so MainForm must be set before FindStauValue is called. It also converts between enums and
 * their resource labels and between hex text and numbers, and it range-checks signal and segment
 * bit positions with warning dialogs. SUGINFO and LayoutPanel carry segment data to a native
 * layout view that owns its own handle.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System.Xml;
namespace CANProtocolFenrolia
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.UserSkins.OfficeSkins.Register();
            DevExpress.UserSkins.BonusSkins.Register();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("DevExpress Style");

            // The form is built before argument parsing so that a parse failure still leaves a
            // form to run after the error dialog.
            Form1  form = new Form1();
            try
            {
                string filePath = "";
                int len = args.GetLength(0);
                if (len > 0)
                {
                    // Each switch is read from args[i-1] with its value in args[i]; "-o" given
                    // alone, or last, is ignored.
                    for (int i = 1; i <= len; i ++)
                    {
                        string strCmd = args[i-1];
                        strCmd = strCmd.ToLower();
                        if (strCmd == "-o" && i < len)
                        {
                            filePath = args[i];
                        }
                        else if (strCmd == "-reg")
                        {
                            // Registration runs instead of the UI: returning here ends Main before
                            // Application.Run, so no window appears.
                            RegCCPFile reg = new RegCCPFile();
                            reg.Register();
                            return;
                        }
                        
                    }
                    // FilePath is only assigned when at least one argument exists; with none, the
                    // form keeps its own default.
                    form.FilePath = filePath;
                }
                
                
            }
            catch (Exception e)
            {
                string strError = Resource1.str5_prgerrorandfail + e.Message;
                MessageBox.Show(strError, Resource1.str5_prgerror, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Reached after success and after a caught exception alike, so a bad command line
            // still opens an empty form.
            Application.Run(form);
        }
    }

    internal class Utility
    {
        /// <summary>
        /// Shared by every caller of FindStauValue; stays null until something assigns MainForm.
        /// </summary>
        private static Form1 _mainForm = null;
        public static Form1 MainForm
        {
            get
            {
                return _mainForm;
            }
            set
            {
                _mainForm = value;
            }
        }

        // 根据完整路径获得文件名 例如 ..\\Old_File.LOG->Old_File.LOG
        public static string GetFileName(string fullName)
        {
            if (fullName.Length == 0)
            {
                return null;
            }
            // Only the platform separator is searched, so on Windows "dir/a.LOG" comes back
            // unchanged.
            int charIndex = fullName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            if (charIndex == -1)
            {
                return fullName;
            }
            return fullName.Substring(charIndex+1, fullName.Length - charIndex-1);
        }

        // 例如获得 Old_File.LOG->Old_File
        public static string GetSortName(string fileName)
        {
            if (fileName.Length == 0)
            {
                return null;
            }
            string name = GetFileName(fileName);
            // The first dot ends the short name, so "a.b.LOG" gives "a"; a name with no dot gives
            // null rather than the whole name.
            int charIndex = name.IndexOf('.');
            if (charIndex == -1)
            {
                return null;
            }
            return name.Substring(0, charIndex);
        }

        // 例如得到 Old_File.LOG->LOG
        public static string GetExtName(string fileName)
        {
            if (fileName.Length == 0)
            {
                return null;
            }
            // Also splits at the first dot, so "a.b.LOG" gives "b.LOG"; the whole string is
            // searched, not just the file name.
            int charIndex = fileName.IndexOf('.');
            if (charIndex == -1)
            {
                return null;
            }
            return fileName.Substring(charIndex + 1, fileName.Length - charIndex - 1);
        }

        // FrameType-》
        public static string EnumToStr(FrameType type)
        {
            // Indexed by the enum's integer value, so the order of this array must match the
            // enum's numbering.
            string[] str = new string[] {Resource1.str6_total, Resource1.str6_stadardframe, Resource1.str6_extendframe};
            return str[(int)type];
        }

        public static FrameType StrToFrameType(string type)
        {

            if (type == Resource1.str6_total)
            {
                return FrameType.ALL;
            }
            else if (type == Resource1.str6_stadardframe)
            {
                return FrameType.STAND_FRAME;
            }
            else if (type == Resource1.str6_extendframe)
            {
                return FrameType.EXTEND_FRAME;
            }
            // Any text that matches no label falls back to ALL instead of failing.
            return FrameType.ALL;
        }

        // FrameFormat->
        public static string EnumToStr(FrameFormat format)
        {
            string[] str = new string[] { Resource1.str6_total , Resource1.str6_dataframe, Resource1.str6_remoteframe};
            return str[(int)format];
        }
        public static FrameFormat StrToFrameFormat(string fomat)
        {
            if (fomat == Resource1.str6_total)
            {
                return FrameFormat.ALL;
            }
            else if (fomat == Resource1.str6_dataframe)
            {
                return FrameFormat.DATA_FRAME;
            }
            else if (fomat == Resource1.str6_remoteframe)
            {
                return FrameFormat.ROMATE_FRAME;
            }
            return FrameFormat.ALL;
        }

        // FlagDataPos->
        public static string EnumToStr(FlagDataPos pos)
        {
            if (pos == FlagDataPos.FDP_FRAME_ID)
            {
                return Resource1.str6_frameID;
            }
            return Resource1.str6_framedata;
        }

        public static FlagDataPos StrToFlagDataPos(string pos)
        {
            
            if (pos == Resource1.str6_frameID)
            {
                return FlagDataPos.FDP_FRAME_ID;
            }
            else if (pos == Resource1.str6_framedata)
            {
                return FlagDataPos.FDP_FRAME_DATA;
            }
            // Unknown text defaults to the frame-ID position.
            return FlagDataPos.FDP_FRAME_ID;
        }

        // BitSeqType->
        public static string EnumToStr(BitSeqType type)
        {
            string[] str = new string[] {Resource1.str6_highbitinfront, Resource1.str6_lowbitinfront};
            return str[(int)type];
        }
        public static BitSeqType StrToBitSeqType(string type)
        {
            if (type == Resource1.str6_highbitinfront)
            {
                return BitSeqType.HIGHTBIT_IN_FRONT;
            }
            else if (type == Resource1.str6_lowbitinfront)
            {
                return BitSeqType.LOWBIT_IN_FRONT;
            }
            return BitSeqType.HIGHTBIT_IN_FRONT;
        }

        /// <summary>
        /// Centres the form on the mouse cursor; for a 400x300 form with the cursor at (500,500) it
        /// opens at (300,350).
        /// </summary>
        public static void SetFormStartPos(Form form)
        {
            form.StartPosition = FormStartPosition.Manual;
            System.Drawing.Point pos = Control.MousePosition;
            pos.Offset(-form.Width / 2, -form.Height / 2);
            form.Location = pos;
        }

        private static Hashtable s_HexTable = null;

        static Utility()
        {
            // Only upper-case digits are keys, which is why HexStringToNumber upper-cases its
            // input first.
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


    
        // 16 进制转十进制
        public static ulong HexStringToNumber(string hexValue)
        {
            ulong value = 0;
            
            if (hexValue != null && hexValue.Length > 0)
            {
                int startPos = 0;
                string hex = hexValue.ToUpper();
                // The "0x" prefix is skipped only when something follows it; "0x" alone is read
                // digit by digit and stops at 'X', giving 0.
                if (hex.Length > 2 && hex.Substring(0, 2) == "0X")
                {
                    startPos = 2;                        
                }
                for (int i = startPos; i < hex.Length; i ++)
                {
                    object oNumber = s_HexTable[hex[i]];
                    if (oNumber == null)
                    {
                        // Parsing stops at the first non-hex character and keeps what was read so
                        // far: "1G2" gives 1.
                        break;
                    }
                    // Each digit shifts the total left by four bits; "0x1F" gives 1, then 1*16+15
                    // = 31. Past 16 digits the high bits are shifted out.
                    value = value << 4;
                    value += Convert.ToUInt32(oNumber);
                }
            }
            return value;
        }

        // 10 进制转 16 进制
        public static string NumberToHexString(ulong number)
        {
            string hex = "";
            string[] byteChar = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", 
                                                "A", "B", "C",  "D",  "E", "F" };
            ulong left = 0;
            while (number != 0)
            {
                // The low nibble becomes the next digit, written in front, so digits come out most
                // significant first.
                left = (number) & 0xf;
                hex = hex.Insert(0, byteChar[(int)left]);
                number = number >> 4;
            }
            // The result always has an even length so it reads as whole bytes: 0 gives "00" and
            // 0x123 gives "0123".
            if (hex.Length == 0)
            {
                hex = "00";
            }
            else if (hex.Length % 2 != 0)
            {
                hex = hex.Insert(0, "0");
            }
            return hex;
        }

        // 得到大于0 小于int.MaxValue 的有效值
        public static int GetAvaliableValue(string strValue)
        {
            return GetAvaliableValue(strValue, 0, int.MaxValue);
        }

        // 得到大于minValue 小于int.MaxValue 的有效值
        public static int GetAvaliableValue(string strValue, int minValue)
        {
            return GetAvaliableValue(strValue, minValue, int.MaxValue);
        }

        public static int GetAvaliableValue(string strValue, int minValue, int maxValue)
        {
            // Convert.ToInt32 returns 0 for null and throws on text that is not an integer. The
            // value is then clamped: with min 0, "-5" gives 0. Max is applied before min, so if
            // min exceeds max the result is min.
            int val = Convert.ToInt32(strValue);
            val = Math.Min(val, maxValue);
            val = Math.Max(val, minValue);
            return val;
        }

        // 创建Xml结点
        public static void CreateXmlNode(ref XmlNode node)
        {
            CreateXmlNode(ref node, "TempNode");
        }

        public static void CreateXmlNode(ref XmlNode node, string nodeName)
        {
            // Each call makes a new document whose declaration names the gb2312 encoding. The
            // caller's reference is replaced by its root element, so later CreateElement calls
            // through OwnerDocument use this document.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "gb2312", null));
            node = xmlDoc.CreateElement("", nodeName, "");
            xmlDoc.AppendChild(node);
        }

        public static StatuValue FindStauValue(string name)
        {
            return _mainForm.FindStauValue(name);
        }
        // 选中树结点
        public static void SelectNode(TreeList treeList, TreeListNode node)
        {
            // Clears the whole selection first, so passing null leaves nothing selected.
            treeList.Selection.Clear();
            if (node != null)
            {
                node.Selected = true;
            }
        }

        // 获得修改后的区间
        public static void GetSugInfo(CANSingle single, out SUGINFO info)
        {
            info = new SUGINFO();
            info.Init();
            info.uSugID = single.ID;
            // Init must run first to allocate the 32-character buffer; a name longer than 32
            // characters makes CopyTo throw, and a shorter one leaves the rest as zero characters.
            single.Name.ToCharArray().CopyTo(info.lpSugName, 0);
            info.uStartBit = (uint)single.StartBit;
            info.uSugWide = (uint)single.DataLen;
            info.uBitSeq = (uint)single.BitSeq;
        }

        public static void GetSugInfo(FlagSugment flag, out SUGINFO info)
        {
            info = new SUGINFO();
            info.Init();
            info.uSugID = flag.ID;
            flag.Name.ToCharArray().CopyTo(info.lpSugName, 0);
            info.uStartBit = (uint)flag.StartBit;
            info.uSugWide = (uint)flag.DataLen;
            // Segments carry no bit order of their own, so this is always sent as 0.
            info.uBitSeq = 0;
        }

        // 标志位边界waring
        public static bool IfSingleRangeAvaliable(CANMessage msg, int startBit, int sugWide, bool bStart)
        {
            // Data width in bits: 8 data bytes give 64.
            int msgWide = msg.Datalen * 8;// 信息的宽度
            string txt = "";
            // bStart only picks which field the warning names (start bit or width); the check
            // itself is the same either way.
            string startstr = bStart ? Resource1.str6_syinitialstbit : Resource1.str6_sysignalwidth;
            if (startBit < 0)
            {
                txt = Resource1.str6_signaliniposlzeroagain+ startstr;
            }
            else if (startBit + sugWide > msgWide)
            {
                txt = Resource1.str6_signalendoveragain + startstr;
            }
            if (txt.Length != 0)
            {
                MessageBox.Show(txt, Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        public static bool IfFlagRangeAvaliable(CANMessage msg, FlagSugment sug, int value, bool bStart)
        {
            int sumWide = 0;
            if (sug.LayoutInID == FlagDataPos.FDP_FRAME_ID)
            {
                // A segment placed in the ID is bounded by the ID width: 11 bits for a standard
                // frame, 29 otherwise.
                sumWide = msg.FrameType == FrameType.STAND_FRAME ? 11 : 29;
            }
            else
            {
                sumWide = msg.Datalen * 8;
            }
            string txt = "";
            string startstr = bStart ? Resource1.str6_syinitialstbit : Resource1.str6_sysegmentwidth;
            // value is the new start bit when bStart is true and the new width otherwise; the
            // other side comes from the segment's current setting.
            int startBit = bStart ? value : sug.StartBit;
            int sugWide = bStart ? sug.DataLen : value;
            // Example: in a standard-frame ID, start 8 and width 4 end at bit 12, past 11, so the
            // warning is shown. Only the upper bound is checked here.
            if (startBit + sugWide > sumWide)
            {
                txt = Resource1.str6_segendoveragain + startstr;
            }
            if (txt.Length != 0)
            {
                MessageBox.Show(txt, Resource1.str_errortip, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        

        public static bool IfExistUnableChar(string strText)
        {
            int len = strText.Length;
            for (int i = 0; i < len; i ++)
            {
                char ch = strText[i];
                // Only ASCII letters, digits and '_' are accepted; any other character, including
                // a space or a non-ASCII letter, returns true right away. An empty string returns
                // false.
                if (ch >= '0' && ch <= '9')
                {
                    continue;
                }
                else if (ch >= 'a' && ch <= 'z')
                {
                    continue;
                }
                else if (ch >= 'A' && ch <= 'Z')
                {
                    continue;
                }
                else if (ch == '_')
                {
                    continue;
                }
                // 出现了无效的字符
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Laid out for the native layout view: four unsigned fields followed by an inline 32-character
    /// name array.
    /// </summary>
    public struct SUGINFO
    {
        public uint uSugID;
        public uint uStartBit;
        public uint uSugWide;
        public uint uBitSeq;
        /// <summary>
        /// The array is marshalled inline with a fixed size of 32, so lpSugName must hold exactly
        /// 32 characters when passed; Init provides that.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] lpSugName;
        public void Init()
        {
            lpSugName = new char[32];
        }
    };

    /// <summary>
    /// Wraps one native layout view. The handle stays zero until Create(IntPtr) runs, so Create
    /// must come before every other wrapper call.
    /// </summary>
    class LayoutPanel
    {
        [DllImport("LayoutPanel.dll")]
        private static extern IntPtr CreateLayoutView();
        [DllImport("LayoutPanel.dll")]
        private static extern void Release(IntPtr pView);
        [DllImport("LayoutPanel.dll")]
        private static extern void InitLayoutView(IntPtr pView, ref LAYOUTVIEW_INFO pInfo);
        [DllImport("LayoutPanel.dll")]
        private static extern bool AddSuggment(IntPtr pView, ref SUGINFO pSugInfo, bool bRedraw);//添加区段
        [DllImport("LayoutPanel.dll")]
        private static extern bool ModifySuggment(IntPtr pView, ref SUGINFO pSugInfo, bool bRedraw);//修改区段
        [DllImport("LayoutPanel.dll")]
        private static extern bool RemoveSuggment(IntPtr pView, uint uSugID, bool bRedraw);//删除区段
        [DllImport("LayoutPanel.dll")]
        private static extern void RemoveAll(IntPtr pView);
        [DllImport("LayoutPanel.dll")]
        private static extern void RedrawView(IntPtr pView);//闪烁式刷新
        [DllImport("LayoutPanel.dll")]
        private static extern void SetCallBack(IntPtr pView, SugPosModifiedCallBack pCallBack); //修改区段之后的回调函数
        [DllImport("LayoutPanel.dll")]
        private static extern uint Create(IntPtr pView, IntPtr hParent);//创建窗口
        [DllImport("LayoutPanel.dll")]
        private static extern uint GetHwnd(IntPtr pView);//获得视图的窗口指针
        [DllImport("LayoutPanel.dll")]
        private static extern bool MoveToTop(IntPtr pView, uint uSugID, bool bSelect);
        [DllImport("user32")]
        public static extern int MoveWindow(uint hWnd,int X,int Y,int nWidth,int nHeight,int bRepaint);//移动窗口

        private IntPtr _pLayoutPanel = IntPtr.Zero;

		public LayoutPanel()
		{
		}

        /// <summary>
        /// The native view is released only by the finalizer, when the garbage collector runs it,
        /// and only if Create had produced a handle.
        /// </summary>
        ~LayoutPanel()
        {
            if (_pLayoutPanel != IntPtr.Zero)
            {
                Release(_pLayoutPanel);
            }
        }

        public uint Create(IntPtr hParent)
        {
            // The native view is created here, not in the constructor, and then its window is
            // created under hParent; the window creation result is returned.
            _pLayoutPanel = CreateLayoutView();
            return Create(_pLayoutPanel,hParent);
        }

        public void InitLayoutView(ref LAYOUTVIEW_INFO pInfo)
        {
            InitLayoutView(_pLayoutPanel, ref pInfo);
        }

        public bool AddSuggment(ref SUGINFO pSugInfo, bool bRedraw)
        {
            return AddSuggment(_pLayoutPanel,ref pSugInfo, bRedraw);
        }

        public bool ModifySuggment(ref SUGINFO pSugInfo, bool bRedraw)
        {
            return ModifySuggment(_pLayoutPanel, ref pSugInfo, bRedraw);
        }

        public bool RemoveSuggment(uint uSugID, bool bRedraw)
        {
            return RemoveSuggment(_pLayoutPanel, uSugID, bRedraw);
        }

        public void RemoveAll()
        {
            RemoveAll(_pLayoutPanel);
        }

        public void RedrawView()
        {
            RedrawView(_pLayoutPanel);
        }

        public void SetCallBack(SugPosModifiedCallBack pCallBack)
        {
            SetCallBack(_pLayoutPanel, pCallBack);
        }

        public uint GetHwnd()
        {
            return GetHwnd(_pLayoutPanel);
        }

        public bool MoveToTop(uint uSugID, bool bSelect)
        {
            return MoveToTop(_pLayoutPanel, uSugID, bSelect);
        }
    };
}
