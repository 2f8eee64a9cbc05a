/*
 * Parses message definitions from the protocol XML into a list, each with its frame type and
 * format, flag segments and signals. Decode checks a 13-byte frame against each message in turn;
 * for each match it extracts every signal's raw bits, applies factor and offset, and stamps the
 * given time. GetDataSourceList and GetDbcVariant build name-and-factor variants from the same
 * list and return nothing until Load has succeeded.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Common;

namespace DataSourcePanel
{
    /// <summary>
    /// The protocol of a .ccp file (written by the protocol editor) and the decoding of a CAN frame by it.
    /// A frame belongs to every message whose frame type, format and flag segments all match it.
    /// Bits: 低位在前 counts from bit 0 of byte 0 upward, the first bit is the value's lowest (little-endian);
    /// 高位在前 (and data flag segments) counts from bit 7 of byte 0, the first bit is the value's highest (big-endian).
    /// Flag segments in the frame ID count from the ID's lowest bit.
    /// </summary>
    public class DbcAnalyser
    {
        private class Flag { public bool inId; public int start, len; public ulong value; }
        private class Single { public string name; public int start, len; public bool lowFirst; public DbcFactor factor; }
        private class Message { public string type, format; public List<Flag> flags = new List<Flag>(); public List<Single> singles = new List<Single>(); }

        /// <summary>
        /// Kept in file order, which is also the order of Decode's output.
        /// </summary>
        private List<Message> _msgList = new List<Message>();

        public bool Load(string filePath)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities are not fetched.
                doc.XmlResolver = null;
                doc.Load(filePath);
                // Cleared only after the XML parses, but a missing attribute or bad number further
                // on returns false with the list partly filled; DataSourceCtrl loads into a fresh
                // instance, so this does not reach the analyser in use.
                _msgList.Clear();
                foreach (XmlNode nodeMsg in doc.SelectNodes("Procotol/MessageList/Message"))
                {
                    Message msg = new Message();
                    msg.type = nodeMsg.Attributes["FrameType"].Value;
                    msg.format = nodeMsg.Attributes["FrameFormat"].Value;
                    foreach (XmlNode node in nodeMsg.SelectNodes("FlagSugmentList/FlagSugment"))
                    {
                        Flag flag = new Flag();
                        // Any position value other than the frame-data one places the segment in
                        // the ID.
                        flag.inId = node.Attributes["FlagDataPos"].Value != "帧数据";
                        flag.start = Convert.ToInt32(node.Attributes["StartBit"].Value);
                        flag.len = Convert.ToInt32(node.Attributes["DataLen"].Value);
                        flag.value = Convert.ToUInt64(node.Attributes["Value"].Value);
                        msg.flags.Add(flag);
                    }
                    foreach (XmlNode node in nodeMsg.SelectNodes("SingleList/Single"))
                    {
                        Single single = new Single();
                        single.name = node.Attributes["Name"].Value;
                        single.start = Convert.ToInt32(node.Attributes["StartBit"].Value);
                        single.len = Convert.ToInt32(node.Attributes["DataLen"].Value);
                        // A missing BitSeqType means high bit first.
                        single.lowFirst = node.Attributes["BitSeqType"] != null && node.Attributes["BitSeqType"].Value == "低位在前";
                        single.factor.lfFactor = Convert.ToDouble(node.Attributes["Factor"].Value);
                        single.factor.lfOffset = Convert.ToDouble(node.Attributes["Offset"].Value);
                        single.factor.lfMin = Convert.ToDouble(node.Attributes["Minimum"].Value);
                        // The attribute is read under the name Maximun exactly; minimum and
                        // maximum are stored but not applied when decoding.
                        single.factor.lfMax = Convert.ToDouble(node.Attributes["Maximun"].Value);
                        msg.singles.Add(single);
                    }
                    _msgList.Add(msg);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("DbcAnalyser.Load错误 {0}", ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every signal of the protocol as a DbcVariant (name and factor), in file order.
        /// </summary>
        public ArrayList GetDataSourceList()
        {
            ArrayList list = new ArrayList();
            foreach (Message msg in _msgList)
            {
                foreach (Single single in msg.singles)
                {
                    list.Add(MakeVariant(single));
                }
            }
            return list;
        }

        /// <summary>
        /// Builds the full list on each call and returns the first signal with that name.
        /// </summary>
        public bool GetDbcVariant(string name, ref DbcVariant dbc)
        {
            foreach (DbcVariant var in GetDataSourceList())
            {
                if (ConvertTool.CharToString(var.strName) == name)
                {
                    dbc = var;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// frame: 13 bytes (info byte: bit7 extended, bit6 remote, low 4 bits length; 4 id bytes, high byte first; 8 data bytes).
        /// </summary>
        public List<DbcVariant> Decode(byte[] frame, double time)
        {
            List<DbcVariant> values = new List<DbcVariant>();
            bool bExtend = (frame[0] & 0x80) != 0, bRemote = (frame[0] & 0x40) != 0;
            // ID bytes are high first: 0x00 0x00 0x01 0x23 give 0x123.
            ulong id = ((ulong)frame[1] << 24) | ((ulong)frame[2] << 16) | ((ulong)frame[3] << 8) | frame[4];
            foreach (Message msg in _msgList)
            {
                // Type or format strings other than the known ones filter nothing, and a frame can
                // match several messages.
                if ((msg.type == "标准帧" && bExtend) || (msg.type == "扩展帧" && !bExtend)
                    || (msg.format == "数据帧" && bRemote) || (msg.format == "远程帧" && !bRemote)
                    || !msg.flags.TrueForAll(f => (f.inId ? (id >> f.start) & Mask(f.len) : GetBits(frame, f.start, f.len, false)) == f.value))
                {
                    continue;
                }
                foreach (Single single in msg.singles)
                {
                    DbcVariant dbc = MakeVariant(single);
                    // For raw 200, factor 0.5 and offset -40, the value is 60.
                    dbc.lfValue = GetBits(frame, single.start, single.len, single.lowFirst) * single.factor.lfFactor + single.factor.lfOffset;
                    dbc.lfTime = time;
                    values.Add(dbc);
                }
            }
            return values;
        }

        private static ulong Mask(int len)
        {
            // The 64 case is special because a ulong shift by 64 shifts by 0, which would give a
            // mask of 0.
            return len >= 64 ? ulong.MaxValue : (1UL << len) - 1;
        }

        /// <summary>
        /// Data bit n sits at frame[5 + n/8]. Big-endian, start 8 with length 16 reads data byte 1
        /// as the high byte and byte 2 as the low one; low-first, start 12 with length 4 gives the
        /// high nibble of data byte 1. Bits past the array throw.
        /// </summary>
        private static ulong GetBits(byte[] frame, int start, int len, bool lowFirst)
        {
            ulong value = 0;
            for (int i = 0; i < len; i++)
            {
                int bit = lowFirst ? start + i : start + len - 1 - i;
                int b = frame[5 + bit / 8] >> (lowFirst ? bit % 8 : 7 - bit % 8);
                value |= (ulong)(b & 1) << i;
            }
            return value;
        }

        private static DbcVariant MakeVariant(Single single)
        {
            DbcVariant dbc = new DbcVariant();
            dbc.Init();
            // Copies at most strName.Length - 1 characters, so longer names are cut and the last
            // element is left untouched.
            single.name.CopyTo(0, dbc.strName, 0, Math.Min(single.name.Length, dbc.strName.Length - 1));
            dbc.factor = single.factor;
            return dbc;
        }
    }
}
