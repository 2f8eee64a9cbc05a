using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using CANScopeNetLib;
using DataSourcePanel;

namespace CANCustomAnalyse.DataAnsy
{
    /// <summary>
    /// In the order of the server's handshake answers (0 accepted, 3 wrong password, 4 full).
    /// </summary>
    public enum ConnectResault
    {
        CR_Success, CR_Connected, CR_Failed, CR_PWDError, CR_MaxConn,
    }

    /// <summary>
    /// Client of the CAN network server through the server's client library: each received CAN frame is
    /// decoded by the protocol into the data buffer.
    /// </summary>
    public class NetClient
    {
        private GaugeDataBuff _dataBuff;
        private DbcAnalyser _analyser;
        private INetInterface _net;
        private volatile bool _running;
        private Stopwatch _clock = Stopwatch.StartNew();

        public NetClient(GaugeDataBuff dataBuff)
        {
            _dataBuff = dataBuff;
        }

        /// <summary>
        /// The library's connect codes 0-4 are the ConnectResault values.
        /// </summary>
        public ConnectResault Connect(string ip, ushort port, string password)
        {
            if (IsClientRunning())
            {
                return ConnectResault.CR_Connected;
            }
            Shutdown();
            INetInterface net = new INetInterfaceClass();
            uint code;
            net.Connect(ip, port, password);
            net.GetLastError(out code);
            if (code != 0)
            {
                return (ConnectResault)code;
            }
            _net = net;
            _running = true;
            new Thread(Receive) { IsBackground = true }.Start(net);
            return ConnectResault.CR_Success;
        }

        /// <summary>
        /// Receives until the connection is stopped (code 5) or broken (code 7); 6 is a timeout.
        /// </summary>
        private void Receive(object state)
        {
            INetInterface net = (INetInterface)state;
            byte channel;
            object buffer;
            uint code = 0;
            try
            {
                while (code == 0 || code == 6)
                {
                    net.RecvData(out channel, out buffer, 500);
                    net.GetLastError(out code);
                    DbcAnalyser analyser = _analyser;
                    if (code == 0 && analyser != null)
                    {
                        foreach (Common.DbcVariant dbc in analyser.Decode((byte[])buffer, _clock.Elapsed.TotalSeconds))
                        {
                            _dataBuff.SetData(dbc);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (_net == net) _running = false;
            }
        }

        public bool IsClientRunning()
        {
            return _running;
        }

        public void Shutdown()
        {
            INetInterface net = _net;
            _net = null;
            _running = false;
            if (net != null)
            {
                net.Stop();
            }
        }

        /// <summary>
        /// The handle of a GCHandle to the protocol's DbcAnalyser (IntPtr.Zero: none).
        /// </summary>
        public void SetDbcAnalyser(IntPtr analyser)
        {
            _analyser = analyser == IntPtr.Zero ? null : GCHandle.FromIntPtr(analyser).Target as DbcAnalyser;
        }

        /// <summary>
        /// The server's wire format carries CAN frames only, so the chart's time has nothing to go out as.
        /// </summary>
        public void SendSyncTime(double lfTime)
        {
        }
    }
}
