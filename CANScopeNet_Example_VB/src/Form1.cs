/*
 * Turns the four button clicks into calls on a CANScopeNetLib network object and logs the outcome.
 * The constructor creates that object (comobj) and then builds the controls. When the designer
 * code assigns each button through its property, the property setter attaches the matching Click
 * handler. Each handler makes one library call, reads the outcome with GetLastError, and appends a
 * message for recognised codes to the TBData text box through AddString. Codes that no switch
 * lists produce no message.
 */
using System;
using System.Diagnostics;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace CANScopeNet_Example_VB
{
    [DesignerGenerated()]
    public partial class Form1 : Form
    {
        //Form 重写 Dispose，以清理组件列表
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes sure base.Dispose runs even if disposing the component
            // container throws.
            try
            {
                // The container is disposed only on an explicit Dispose call (disposing is true)
                // and only when it has been assigned.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// The label and text box properties are plain wrappers over their fields. The Synchronized
        /// setter locks on the form instance while it assigns.
        /// </summary>
        internal virtual Label Label1
        {
            [DebuggerNonUserCode()]
            get { return _Label1; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        internal virtual Label Label2
        {
            [DebuggerNonUserCode()]
            get { return _Label2; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        internal virtual Label Label3
        {
            [DebuggerNonUserCode()]
            get { return _Label3; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }

        internal virtual TextBox TBAddr
        {
            [DebuggerNonUserCode()]
            get { return _TBAddr; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TBAddr = value; }
        }

        internal virtual TextBox TBPort
        {
            [DebuggerNonUserCode()]
            get { return _TBPort; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TBPort = value; }
        }

        internal virtual TextBox TBPwd
        {
            [DebuggerNonUserCode()]
            get { return _TBPwd; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TBPwd = value; }
        }

        internal virtual TextBox TBData
        {
            [DebuggerNonUserCode()]
            get { return _TBData; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TBData = value; }
        }

        internal virtual Button btnConnect
        {
            [DebuggerNonUserCode()]
            get { return _btnConnect; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The handler is detached from the old button before the new one is stored, then
                // attached to the new one. Delegates built from the same method and target compare
                // equal, so the -= removes the handler that was added earlier. Without that step,
                // a replaced button would keep firing btnConnect_Click.
                EventHandler EventHandler = new EventHandler(btnConnect_Click);
                if (_btnConnect != null)
                    _btnConnect.Click -= EventHandler;
                _btnConnect = value;
                if (_btnConnect != null)
                    _btnConnect.Click += EventHandler;
            }
        }

        internal virtual Button btnStop
        {
            [DebuggerNonUserCode()]
            get { return _btnStop; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(btnStop_Click);
                if (_btnStop != null)
                    _btnStop.Click -= EventHandler;
                _btnStop = value;
                if (_btnStop != null)
                    _btnStop.Click += EventHandler;
            }
        }

        internal virtual Button btnSend
        {
            [DebuggerNonUserCode()]
            get { return _btnSend; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(btnSend_Click);
                if (_btnSend != null)
                    _btnSend.Click -= EventHandler;
                _btnSend = value;
                if (_btnSend != null)
                    _btnSend.Click += EventHandler;
            }
        }

        internal virtual Button btnRecv
        {
            [DebuggerNonUserCode()]
            get { return _btnRecv; }
            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler EventHandler = new EventHandler(btnRecv_Click);
                if (_btnRecv != null)
                    _btnRecv.Click -= EventHandler;
                _btnRecv = value;
                if (_btnRecv != null)
                    _btnRecv.Click += EventHandler;
            }
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Conversion.Val reads the leading number in the port text, so "2000" gives 2000,
            // "20ab" gives 20 and empty text gives 0. The value is rounded and then cast to ushort
            // in a checked context. Anything outside 0..65535, such as "70000" or "-1", throws
            // OverflowException.
            comobj.Connect(TBAddr.Text, checked((ushort)Math.Round(Conversion.Val(TBPort.Text))), TBPwd.Text);
            uint dwErrCode;
            // The outcome is read from GetLastError rather than from a return value. The switch
            // turns codes 0 to 4 into log messages and ignores any other code.
            comobj.GetLastError(out dwErrCode);
            switch (dwErrCode)
            {
                case 0:
                    {
                        string temp = "连接成功";
                        AddString(ref temp);
                        break;
                    }

                case 1:
                    {
                        string temp = "客户端已连接到服务器，不可以再次连接";
                        AddString(ref temp);
                        break;
                    }

                case 2:
                    {
                        string temp = "连接失败";
                        AddString(ref temp);
                        break;
                    }

                case 3:
                    {
                        string temp = "密码错误";
                        AddString(ref temp);
                        break;
                    }

                case 4:
                    {
                        string temp = "已达到最大连接数";
                        AddString(ref temp);
                        break;
                    }
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // Like connect, the outcome comes from GetLastError after the call. Only codes 0 and 5
            // are reported here.
            comobj.Stop();
            uint dwErrCode;
            comobj.GetLastError(out dwErrCode);
            switch (dwErrCode)
            {
                case 0:
                    {
                        string temp = "关闭成功";
                        AddString(ref temp);
                        break;
                    }

                case 5:
                    {
                        string temp = "不存在可关闭的连接";
                        AddString(ref temp);
                        break;
                    }
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // Builds a 13-byte payload: byte 0 is set to 8, and the loop writes 0 to indexes 1
            // through 12. The loop stops once index reaches 13.
            byte[] data = new byte[13];
            data[0] = 8;
            int index = 1;
            do
            {
                data[index] = 0;
                index = index + 1;
            }
            while (index <= 12);
            // The first argument is the literal 0 and the payload is always the same 13 bytes. No
            // user input reaches this call.
            comobj.SendData(0, data);
            uint dwErrCode;
            comobj.GetLastError(out dwErrCode);
            switch (dwErrCode)
            {
                case 0:
                    {
                        string temp = "发送成功";
                        AddString(ref temp);
                        break;
                    }

                case 5:
                    {
                        string temp = "没有建立连接，无法发送数据";
                        AddString(ref temp);
                        break;
                    }

                case 7:
                    {
                        string temp = "连接异常";
                        AddString(ref temp);
                        break;
                    }
            }
        }

        private void btnRecv_Click(object sender, EventArgs e)
        {
            byte[] data;
            object buffer;
            byte ChannelId;
            uint dwErrCode;
            // RecvData returns its payload as an object through an out parameter, along with a
            // ChannelId byte that this handler does not use.
            comobj.RecvData(out ChannelId, out buffer, 1000);
            // The cast throws InvalidCastException if the library hands back anything other than a
            // byte array. The success branch reads data.Length, so on code 0 it relies on a
            // non-null array.
            data = (byte[])buffer;
            comobj.GetLastError(out dwErrCode);

            switch (dwErrCode)
            {
                case 0:
                    {
                        // For a 13-byte receive, the text becomes "接收成功 ， 共接收数据13字节".
                        string temp = "接收成功 ， 共接收数据" + data.Length + "字节";
                        AddString(ref temp);
                        break;
                    }

                case 6:
                    {
                        string temp = "没有需要接收的数据";
                        AddString(ref temp);
                        break;
                    }

                case 7:
                    {
                        string temp = "连接异常";
                        AddString(ref temp);
                        break;
                    }
            }
        }

        /// <summary>
        /// Concatenates the message onto the existing text with no separator or newline, so
        /// consecutive messages run together on one line. The ref parameter is only read, never
        /// reassigned.
        /// </summary>
        private void AddString(ref string strData)
        {
            string temp = TBData.Text;
            temp += strData;
            TBData.Text = temp;
        }

        /// <summary>
        /// Runs on the form's Load event and currently does nothing.
        /// </summary>
        private void InitWndParam(object sender, EventArgs e)
        {
        }

        public Form1()
        {
            // Load is subscribed before the controls exist. Every click handler uses comobj
            // without a null check, so it has to be created here before any click can happen.
            Load += InitWndParam;
            comobj = new CANScopeNetLib.INetInterfaceClass();
            InitializeComponent();
        }
    }
}
