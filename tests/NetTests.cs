/*
 * Drives the protocol dock, signal binding, network connection and live data through a real Form1
 * against a NetServer started for each test. It then checks the decoder and the connect result
 * codes directly. Each test gets a fresh server, a fresh temporary folder holding the protocol
 * file, and at most one tracked Form1 that Dispose shuts down. Frames are built by Frame and sent
 * by a second client, and decoded values are awaited by polling with Pump.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CANCustomAnalyse;
using CANCustomAnalyse.DataAnsy;
using CANNetServer;
using CANScopeNetLib;
using Common;
using DataSourcePanel;
using Xunit;
using static Tests.MainFormFixture;

namespace Tests
{
    // The protocol dock, binding, connecting and live data through Form1 and its panels, with the server stand-in on a free loopback port (password "pwd")
    // and frames sent by the 003 client stand-in; then the decoding rules and the connect codes.
    public class NetTests : IDisposable
    {
        /// <summary>
        /// Two messages, IDs 256 (0x100) and 512 (0x200), each with two signals. EngineSpeed is 16
        /// bits low-first with factor 0.25, and CoolantTemp is 8 bits with offset -40. VehicleSpeed
        /// is 12 bits high-first with factor 0.1, and Gear is 4 bits.
        /// </summary>
        const string Ccp = "<?xml version=\"1.0\" encoding=\"gb2312\"?><Procotol><MessageList>"
            + "<Message Name=\"Engine\" FrameType=\"标准帧\" FrameFormat=\"数据帧\" DataLen=\"8\" CycleTime=\"0\"><FlagSugmentList>"
            + "<FlagSugment Name=\"ID\" FlagDataPos=\"帧ID\" StartBit=\"0\" DataLen=\"11\" Value=\"256\" /></FlagSugmentList><SingleList>"
            + "<Single Name=\"EngineSpeed\" StartBit=\"0\" DataLen=\"16\" BitSeqType=\"低位在前\" Factor=\"0.25\" Offset=\"0\" Minimum=\"0\" Maximun=\"8000\" Unit=\"\" StatuValue=\"\" />"
            + "<Single Name=\"CoolantTemp\" StartBit=\"16\" DataLen=\"8\" BitSeqType=\"高位在前\" Factor=\"1\" Offset=\"-40\" Minimum=\"-40\" Maximun=\"215\" Unit=\"\" StatuValue=\"\" />"
            + "</SingleList></Message>"
            + "<Message Name=\"Vehicle\" FrameType=\"标准帧\" FrameFormat=\"数据帧\" DataLen=\"8\" CycleTime=\"0\"><FlagSugmentList>"
            + "<FlagSugment Name=\"ID\" FlagDataPos=\"帧ID\" StartBit=\"0\" DataLen=\"11\" Value=\"512\" /></FlagSugmentList><SingleList>"
            + "<Single Name=\"VehicleSpeed\" StartBit=\"0\" DataLen=\"12\" BitSeqType=\"高位在前\" Factor=\"0.1\" Offset=\"0\" Minimum=\"0\" Maximun=\"300\" Unit=\"\" StatuValue=\"\" />"
            + "<Single Name=\"Gear\" StartBit=\"12\" DataLen=\"4\" BitSeqType=\"高位在前\" Factor=\"1\" Offset=\"0\" Minimum=\"0\" Maximun=\"8\" Unit=\"\" StatuValue=\"\" />"
            + "</SingleList></Message></MessageList><ValueTypeList /></Procotol>";

        /// <summary>
        /// The tests read the port the server actually listens on from _server.Port.
        /// ConnectErrorCodes expects a third client to be refused once two are connected.
        /// </summary>
        private readonly NetServer _server = new NetServer(0, "pwd", 2);
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "net001_" + Guid.NewGuid().ToString("N"));
        private readonly string _ccp;
        private Form1 _form;

        public NetTests()
        {
            _server.Start();
            Directory.CreateDirectory(_dir);
            _ccp = Path.Combine(_dir, "test.ccp");
            // Written in gb2312 to match the encoding declared in the XML header.
            File.WriteAllText(_ccp, Ccp, Encoding.GetEncoding("gb2312"));
        }

        public void Dispose()
        {
            // The form's network client is shut down before the form is disposed, then the server
            // is stopped.
            if (_form != null) { _form.NetClientObj.Shutdown(); _form.Dispose(); }
            _server.Stop();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Polls the condition while pumping messages, up to ms milliseconds. It returns the final
        /// check, so callers can assert on it; a condition of () =&gt; false simply pumps for the
        /// full time.
        /// </summary>
        private static bool Pump(Func<bool> done, int ms = 3000)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            return done();
        }

        private Form1 Open(string cfgx = null)
        {
            var f = new Form1();
            f.Show();
            Pump(() => false, 300);
            if (cfgx != null)
            {
                // Clears the default panels first so the loaded layout replaces them instead of
                // adding to them; ReadConfigValue must report success.
                Get<MDIControler.MDIFormCtrl>(f, "_mdiControl").ClearAllForm();
                Assert.True((bool)Call(f, "ReadConfigValue", cfgx));
            }
            // Only the most recent window is tracked, so a test that opens a second one disposes
            // the first itself.
            return _form = f;
        }

        private static DataSourceCtrl Dock(Form1 f) { return Get<DataSourceCtrl>(f, "_dataSorcCtrl"); }
        private static ListBox.ObjectCollection Singles(Form1 f) { return Get<ListBox>(Dock(f), "listSingle").Items; }
        /// <summary>
        /// Returns the first tab whose panel reports the given type string, or null if none does.
        /// </summary>
        private static Form PanelForm(Form1 f, string type) { foreach (var d in Get<DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView>(f, "tabbedView1").Documents) if (((IChildForm)d.Form).GetPanel().GetPanelType() == type) return d.Form; return null; }
        /// <summary>
        /// The first gauge of the control panel, or null while none exists yet.
        /// </summary>
        private static ControlMoudle.GaugeBase Gauge(Form1 f) { var list = Get<ArrayList>(PanelForm(f, "Ctrl"), "CtrlList"); return list.Count > 0 ? (ControlMoudle.GaugeBase)list[0] : null; }
        private static Point Center(Control c) { return c.PointToScreen(new Point(c.Width / 2, c.Height / 2)); }
        private static string Status(Form1 f) { return Get<DevExpress.XtraBars.BarStaticItem>(f, "siStatus").Caption; }

        // Protocol loaded, a gauge bound to EngineSpeed by a drop, VehicleSpeed dropped on the data panel.
        private Form1 Prepare()
        {
            var f = Open();
            // Setting the protocol path fills the signal list used by the drops below.
            Get<EventPublisher>(f, "_enentPubliser").Publish(f, PublicEventType.DBCFileSet, _ccp);
            Get<EventPublisher>(f, "_enentPubliser").Publish(f, PublicEventType.DrawCtrlCmd, ControlMoudle.GaugeType.FullGauge, new Point(-10, -10));
            // The gauge is created asynchronously, so the test waits before dropping onto its
            // centre.
            Pump(() => Gauge(f) != null);
            Dock(f).DropSingle("EngineSpeed", Center(Gauge(f).CtrlGauge));
            Form data = PanelForm(f, "Data");
            // Drops 20 px inside the data panel's lower-right corner, a point known to lie on the
            // panel in screen coordinates.
            Dock(f).DropSingle("VehicleSpeed", data.PointToScreen(new Point(data.ClientSize.Width - 20, data.ClientSize.Height - 20)));
            return f;
        }

        /// <summary>
        /// A 13-byte frame: byte 0 holds 8, bytes 3 and 4 hold the ID high byte first, and bytes 5
        /// onward hold the data. For example, Frame(0x100, 0x40, 0x1F) gives bytes 3 to 6 as 0x01,
        /// 0x00, 0x40, 0x1F.
        /// </summary>
        private static byte[] Frame(int id, params byte[] data)
        {
            var frame = new byte[13];
            frame[0] = 8;
            frame[3] = (byte)(id >> 8); frame[4] = (byte)id;
            data.CopyTo(frame, 5);
            return frame;
        }

        [Fact]
        public void LoadProtocolListsSignals()
        {
            var f = Open();
            object path = "";
            Get<EventPublisher>(f, "_enentPubliser").Publish(f, PublicEventType.DBCFileSet, _ccp);
            // DBCFileGet fills the ref argument with the path set just before.
            Get<EventPublisher>(f, "_enentPubliser").Publish(f, PublicEventType.DBCFileGet, ref path);
            Assert.Equal(_ccp, path);
            // Signals are listed in file order across both messages.
            Assert.Equal(new object[] { "EngineSpeed", "CoolantTemp", "VehicleSpeed", "Gear" }, new ArrayList(Singles(f)).ToArray());
            Assert.Equal(4, Get<PropertyPanel.PropertyCtrl>(f, "_propertyCtrl").DataSourceList.Count);
        }

        [Fact]
        public void DropBindsGaugeAndAddsCurve()
        {
            var f = Prepare();
            Assert.Equal("EngineSpeed", Gauge(f).GetPropertyObj().GetProperty("Data"));
            Assert.Contains("VehicleSpeed", ((System.Xml.XmlNode)Call(PanelForm(f, "Data"), "GetSingleListXml", new System.Xml.XmlDocument())).OuterXml);
        }

        [Fact]
        public void PickerBindsGauge()
        {
            var f = Prepare();
            // ShowDataWindow opens a modal picker and Publish blocks until it closes. The timer is
            // therefore armed first, chooses "Gear" in the picker's list box and sets OK to close
            // it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form d in Application.OpenForms)
                    if (d.Text == "选择信号") { timer.Stop(); ((ListBox)d.Controls[0]).SelectedItem = "Gear"; d.DialogResult = DialogResult.OK; break; }
            };
            timer.Start();
            var property = Get<PropertyPanel.PropertyCtrl>(f, "_propertyCtrl");
            property.EventPublisher.Publish(property, PublicEventType.ShowDataWindow, new Point(-1, -1));
            Assert.Equal("Gear", Gauge(f).GetPropertyObj().GetProperty("Data"));
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            var f = Open();
            // Config takes the port as a string; the status caption is polled until the connection
            // succeeds.
            f.Config("127.0.0.1", _server.Port.ToString(), "pwd");
            Assert.True(Pump(() => Status(f) == "连接成功"));
            Call(f, "iShutDown_ItemClick", null, null);
            Assert.True(Pump(() => Status(f) == "未建立连接"));
        }

        [Fact]
        public void FramesDriveGaugeAndCurve()
        {
            var f = Prepare();
            f.Config("127.0.0.1", _server.Port.ToString(), "pwd");
            // The sender connects only after the form's client is running, so the form receives
            // the forwarded frames.
            Assert.True(Pump(() => f.NetClientObj.IsClientRunning()));
            var sender = new INetInterfaceClass();
            sender.Connect("127.0.0.1", (ushort)_server.Port, "pwd");
            // Low-first 0x1F40 is 8000, and times 0.25 gives the 2000 the gauge is expected to
            // show.
            sender.SendData(0, Frame(0x100, 0x40, 0x1F));
            // High-first 12 bits of 0x4B, 0x23 is 0x4B2, or 1202, and times 0.1 gives the 120.2
            // the curve is expected to hold.
            sender.SendData(0, Frame(0x200, 0x4B, 0x23));
            Assert.True(Pump(() => Math.Abs(Convert.ToDouble(Gauge(f).GetPropertyObj().GetType().GetProperty("Value").GetValue(Gauge(f).GetPropertyObj())) - 2000) < 0.01));
            var chart = Get<object>(PanelForm(f, "Data"), "_dataChart");
            // The curve's raw value list, read by reflection from the first signal in the chart.
            var values = Get<System.Collections.Generic.List<double>>(Get<IList>(chart, "_singles")[0], "values");
            Assert.True(Pump(() => values.Exists(v => Math.Abs(v - 120.2) < 1e-6)));
            // Several frames decoded between two ticks all reach the curve; the gauge reads the newest.
            for (byte i = 1; i <= 3; i++) sender.SendData(0, Frame(0x200, i, 0));
            var last = new DbcVariant();
            // With data bytes i, 0 the 12-bit value is i×16, so speeds 1.6, 3.2 and 4.8. The wait
            // below sleeps without pumping, so no UI tick runs until the third frame is in the
            // buffer.
            var watch = Stopwatch.StartNew();
            while (!(f.DataBuff.GetData("VehicleSpeed", ref last) && Math.Abs(last.lfValue - 4.8) < 1e-6) && watch.ElapsedMilliseconds < 3000) System.Threading.Thread.Sleep(10);
            Assert.True(Pump(() => new[] { 1.6, 3.2, 4.8 }.All(x => values.Exists(v => Math.Abs(v - x) < 1e-6))));
            sender.Stop();
        }

        [Fact]
        public void SavedLayoutComesBack()
        {
            var f = Prepare();
            string cfgx = Path.Combine(_dir, "a.cfgx");
            // Setting the private path gives the save handler a target, so no save dialog is
            // needed.
            f.GetType().GetField("_cfgFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, cfgx);
            Call(f, "iSave_ItemClick", null, null);
            // The first window is disposed by hand, because Open replaces the tracked _form.
            f.Dispose();
            var g = Open(cfgx);
            Assert.Equal(4, Singles(g).Count);
            Assert.Equal("EngineSpeed", Gauge(g).GetPropertyObj().GetProperty("Data"));
            Assert.Contains("VehicleSpeed", ((System.Xml.XmlNode)Call(PanelForm(g, "Data"), "GetSingleListXml", new System.Xml.XmlDocument())).OuterXml);
        }

        [Fact]
        public void DecodingRules()
        {
            var a = new DbcAnalyser();
            Assert.True(a.Load(_ccp));
            // Decodes the EngineSpeed case above; the third data byte 0x7D, 125, minus 40 gives
            // the expected 85 for CoolantTemp.
            var values = a.Decode(Frame(0x100, 0x40, 0x1F, 0x7D), 1);
            Assert.Equal(2000, values[0].lfValue);        // low bit first across two bytes, factor 0.25
            Assert.Equal(85, values[1].lfValue);          // offset -40
            values = a.Decode(Frame(0x200, 0x4B, 0x23), 1);
            Assert.Equal(120.2, values[0].lfValue, 6);    // high bit first, 12 bits across bytes, factor 0.1
            // The low 4 bits of 0x23 give Gear 3.
            Assert.Equal(3, values[1].lfValue);
            // ID 0x300 is not in the protocol, so nothing is decoded.
            Assert.Empty(a.Decode(Frame(0x300, 0xFF), 1));
            var ext = Frame(0x100, 0x40); ext[0] |= 0x80;
            Assert.Empty(a.Decode(ext, 1));               // an extended frame is not a standard-frame message
        }

        [Fact]
        public void ConnectErrorCodes()
        {
            var client = new NetClient(new GaugeDataBuff());
            // Shutdown on a client that never connected precedes the sequence of Connect calls
            // below.
            client.Shutdown();
            Assert.Equal(ConnectResault.CR_PWDError, client.Connect("127.0.0.1", (ushort)_server.Port, "bad"));
            var free = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Port 0 lets the OS pick a free port; stopping the listener leaves nothing listening
            // there, so the connect below fails.
            free.Start(); int port = ((System.Net.IPEndPoint)free.LocalEndpoint).Port; free.Stop();
            Assert.Equal(ConnectResault.CR_Failed, client.Connect("127.0.0.1", (ushort)port, "pwd"));
            Assert.Equal(ConnectResault.CR_Success, client.Connect("127.0.0.1", (ushort)_server.Port, "pwd"));
            // A second Connect on a client that is already connected reports CR_Connected rather
            // than opening another link.
            Assert.Equal(ConnectResault.CR_Connected, client.Connect("127.0.0.1", (ushort)_server.Port, "pwd"));
            var other = new NetClient(new GaugeDataBuff());
            Assert.Equal(ConnectResault.CR_Success, other.Connect("127.0.0.1", (ushort)_server.Port, "pwd"));
            // Two clients are now connected, so a third one is refused.
            Assert.Equal(ConnectResault.CR_MaxConn, new NetClient(new GaugeDataBuff()).Connect("127.0.0.1", (ushort)_server.Port, "pwd"));
            client.Shutdown(); other.Shutdown();
        }
    }
}
