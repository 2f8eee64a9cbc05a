// Stand-in for the CAN network server's COM client library; speaks the wire format written atop stubs/CANNetServer/Program.cs.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CANScopeNetLib
{
    public interface INetInterface
    {
        void Connect(string addr, ushort port, string pwd);
        void Stop();
        void SendData(byte channel, byte[] frame);
        void RecvData(out byte channel, out object buffer, int timeoutMs);
        void GetLastError(out uint code);
    }

    // Codes: 0 ok, 1 already connected, 2 connect failed, 3 wrong password, 4 server full,
    // 5 no connection, 6 nothing received within the timeout, 7 connection broken.
    public class INetInterfaceClass : INetInterface
    {
        private TcpClient _client;
        private NetworkStream _stream;
        private BlockingCollection<byte[]> _inbox;
        private volatile bool _broken;
        private uint _code;

        public void Connect(string addr, ushort port, string pwd)
        {
            if (_client != null) { _code = 1; return; }
            var client = new TcpClient();
            try
            {
                client.Connect(addr, port);
                var stream = client.GetStream();
                byte[] pwdBytes = Encoding.UTF8.GetBytes(pwd ?? "");
                byte[] hello = new byte[pwdBytes.Length + 1];
                hello[0] = (byte)pwdBytes.Length;
                pwdBytes.CopyTo(hello, 1);
                stream.Write(hello, 0, hello.Length);
                int answer = stream.ReadByte();
                if (answer != 0) { client.Close(); _code = answer < 0 ? 2u : (uint)answer; return; }
                _client = client;
                _stream = stream;
                _broken = false;
                _inbox = new BlockingCollection<byte[]>();
                new Thread(Receive) { IsBackground = true }.Start(_inbox);
                _code = 0;
            }
            catch (Exception) { client.Close(); _code = 2; }
        }

        // Reads 14-byte messages (channel + 13-byte frame) until the connection ends.
        private void Receive(object inbox)
        {
            var queue = (BlockingCollection<byte[]>)inbox;
            var stream = _stream;
            try
            {
                while (true)
                {
                    byte[] msg = new byte[14];
                    for (int n = 0; n < 14; )
                    {
                        int r = stream.Read(msg, n, 14 - n);
                        if (r <= 0) throw new IOException();
                        n += r;
                    }
                    queue.Add(msg);
                }
            }
            catch (Exception) { if (queue == _inbox) _broken = true; }
        }

        public void Stop()
        {
            if (_client == null) { _code = 5; return; }
            _inbox = null;
            _client.Close();
            _client = null;
            _code = 0;
        }

        public void SendData(byte channel, byte[] frame)
        {
            if (_client == null) { _code = 5; return; }
            byte[] msg = new byte[14];
            msg[0] = channel;
            Array.Copy(frame, 0, msg, 1, Math.Min(frame.Length, 13));
            try { _stream.Write(msg, 0, 14); _code = _broken ? 7u : 0u; }
            catch (Exception) { _code = 7; }
        }

        public void RecvData(out byte channel, out object buffer, int timeoutMs)
        {
            channel = 0;
            buffer = null;
            byte[] msg;
            if (_client == null) { _code = 5; return; }
            if (!_inbox.TryTake(out msg, _broken ? 0 : timeoutMs)) { _code = _broken ? 7u : 6u; return; }
            channel = msg[0];
            byte[] frame = new byte[13];
            Array.Copy(msg, 1, frame, 0, 13);
            buffer = frame;
            _code = 0;
        }

        public void GetLastError(out uint code)
        {
            code = _code;
        }
    }
}
