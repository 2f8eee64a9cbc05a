using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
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
    /// TCP client of the CAN network server: handshake = 1 byte N + N bytes UTF-8 password, answered by 1 byte;
    /// then 14-byte messages (channel + 13-byte CAN frame), each decoded by the protocol into the data buffer.
    /// </summary>
    public class NetClient
    {
        private GaugeDataBuff _dataBuff;
        private DbcAnalyser _analyser;
        private TcpClient _client;
        private volatile bool _running;
        private Stopwatch _clock = Stopwatch.StartNew();

        public NetClient(GaugeDataBuff dataBuff)
        {
            _dataBuff = dataBuff;
        }

        public ConnectResault Connect(string ip, ushort port, string password)
        {
            if (IsClientRunning())
            {
                return ConnectResault.CR_Connected;
            }
            Shutdown();
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(ip, port);
                NetworkStream stream = client.GetStream();
                byte[] pwd = Encoding.UTF8.GetBytes(password);
                byte[] hello = new byte[pwd.Length + 1];
                hello[0] = (byte)pwd.Length;
                pwd.CopyTo(hello, 1);
                stream.Write(hello, 0, hello.Length);
                int answer = stream.ReadByte();
                if (answer != 0)
                {
                    client.Close();
                    return answer < 0 ? ConnectResault.CR_Failed : (ConnectResault)answer;
                }
            }
            catch (Exception)
            {
                client.Close();
                return ConnectResault.CR_Failed;
            }
            _client = client;
            _running = true;
            new Thread(Receive) { IsBackground = true }.Start(client);
            return ConnectResault.CR_Success;
        }

        private void Receive(object state)
        {
            TcpClient client = (TcpClient)state;
            byte[] msg = new byte[14], frame = new byte[13];
            try
            {
                NetworkStream stream = client.GetStream();
                while (true)
                {
                    for (int n = 0; n < 14; )
                    {
                        int r = stream.Read(msg, n, 14 - n);
                        if (r <= 0) return;
                        n += r;
                    }
                    Array.Copy(msg, 1, frame, 0, 13);
                    DbcAnalyser analyser = _analyser;
                    if (analyser != null)
                    {
                        foreach (Common.DbcVariant dbc in analyser.Decode(frame, _clock.Elapsed.TotalSeconds))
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
                if (_client == client) _running = false;
            }
        }

        public bool IsClientRunning()
        {
            return _running;
        }

        public void Shutdown()
        {
            TcpClient client = _client;
            _client = null;
            _running = false;
            if (client != null)
            {
                client.Close();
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
