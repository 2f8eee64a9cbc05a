// Stand-in for the CAN network server. Usage: mono CANNetServer.exe [port=2000] [password=""] [maxClients=8]; listens on 127.0.0.1.
// Wire format (TCP, raw bytes):
//   handshake  client -> server: 1 byte N, then N bytes UTF-8 password
//              server -> client: 1 byte result: 0 accepted, 3 wrong password, 4 maximum connections reached
//              (on 3 or 4 the server closes the connection)
//   frame      either way, 14 bytes: 1 channel byte + 13-byte CAN frame (1 info/length byte, 4 id bytes, 8 data bytes)
//              every frame a client sends is relayed unchanged to every OTHER accepted client.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CANNetServer
{
    public class NetServer
    {
        private readonly TcpListener _listener;
        private readonly string _password;
        private readonly int _max;
        private readonly List<TcpClient> _clients = new List<TcpClient>();

        public NetServer(int port, string password, int maxClients)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _password = password;
            _max = maxClients;
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public void Start()
        {
            _listener.Start();
            new Thread(() =>
            {
                try { while (true) { var c = _listener.AcceptTcpClient(); new Thread(Serve) { IsBackground = true }.Start(c); } }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Stop();
            lock (_clients) { foreach (var c in _clients) c.Close(); _clients.Clear(); }
        }

        private static bool ReadFull(NetworkStream s, byte[] buf, int count)
        {
            for (int n = 0; n < count; )
            {
                int r = s.Read(buf, n, count - n);
                if (r <= 0) return false;
                n += r;
            }
            return true;
        }

        private void Serve(object state)
        {
            var client = (TcpClient)state;
            try
            {
                var s = client.GetStream();
                byte[] len = new byte[1], pwd;
                if (!ReadFull(s, len, 1) || !ReadFull(s, pwd = new byte[len[0]], len[0])) return;
                byte result = 0;
                lock (_clients)
                {
                    if (Encoding.UTF8.GetString(pwd) != _password) result = 3;
                    else if (_clients.Count >= _max) result = 4;
                    else _clients.Add(client);
                    s.WriteByte(result);
                }
                Console.WriteLine("{0} {1}", client.Client.RemoteEndPoint, result == 0 ? "connected" : "refused, code " + result);
                if (result != 0) return;
                byte[] msg = new byte[14];
                while (ReadFull(s, msg, 14))
                    lock (_clients)
                        foreach (var other in _clients)
                            if (other != client)
                                try { other.GetStream().Write(msg, 0, 14); } catch (Exception) { }
            }
            catch (Exception) { }
            finally
            {
                lock (_clients) _clients.Remove(client);
                client.Close();
            }
        }

        public static void Main(string[] args)
        {
            var server = new NetServer(args.Length > 0 ? int.Parse(args[0]) : 2000, args.Length > 1 ? args[1] : "", args.Length > 2 ? int.Parse(args[2]) : 8);
            server.Start();
            Console.WriteLine("CAN network server on 127.0.0.1:{0}", server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
