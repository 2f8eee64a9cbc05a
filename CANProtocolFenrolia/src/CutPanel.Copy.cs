/*
 * Implements a clipboard shared between processes through two named shared-memory blocks guarded
 * by a named mutex. Write encodes the text with Encoding.Default, then stores an 8-byte header
 * holding the byte length and a DataType, followed by a data block of exactly that many bytes.
 * Read and IsCanRead open the same names and unpack that header. Each public method holds the
 * mutex around its shared-memory access so that it does not overlap a write from another instance.
 * A ShareMemLib call counts as successful only when it returns 0.
 */
using System;
using System.Text;
using System.Threading;

namespace CANProtocolFenrolia
{
    public class CutPanel
    {
        private const string _MemLenName = "ZY_CANPROTOCOLFENROLIA_SHAREMEM_LEN";
        private const string _MemDataName = "ZY_CANPROTOCOLFENROLIA_SHAREMEM_DATA";
        private const string _MemLockName = "ZY_CANPROTOCOLFENROLIA_SHAREMEM_LOCK";
        private ShareMemLib _shareMemDataLen;
        private ShareMemLib _shareMemDataValue;
        private Mutex _shareMemLock;


        public CutPanel()
        {
            _shareMemDataLen = new ShareMemLib();
            _shareMemDataValue = new ShareMemLib();
            // The mutex is named, so every instance that constructs a CutPanel shares the same
            // lock. It is created unowned.
            _shareMemLock = new Mutex(false, _MemLockName);
        }

        // 當數據寫入到剪切板中
        public bool Wirte(string data, DataType dataType)
        {
            byte[] byteData = Encoding.Default.GetBytes(data);
            int nLen = byteData.GetLength(0);

            bool ret = false;
            _shareMemLock.WaitOne();
            ret = WriteToMemery(byteData, nLen, dataType);
            _shareMemLock.ReleaseMutex();
            return ret;
        }

        public bool Read(out string data, ref DataType dataType)
        {
            data = null;
            byte[] dataTmp = null;
            bool ret = false;
            _shareMemLock.WaitOne();
            ret = ReadFromMemery(out dataTmp, ref dataType);
            _shareMemLock.ReleaseMutex();

            if (ret)
            {
                data = Encoding.Default.GetString(dataTmp);
                if (data != null)
                {
                    ret = true;
                }
            }

            return ret;
        }

        public DataType IsCanRead()
        {
            // Returns DATA_NONE unless the header block opens, reads, and holds a positive length.
            // It checks only the header and does not open the data block.
            DataType dataType = DataType.DATA_NONE;
            byte[] dataTmp = new byte[8];
            _shareMemLock.WaitOne();
            int ret = _shareMemDataLen.Open(_MemLenName, 8);
            if (ret == 0)
            {
                ret = _shareMemDataLen.Read(ref dataTmp, 0, 8);
                long result = BitConverter.ToInt64(dataTmp, 0);
                int dataLen = (int)(result >> 32);
                if (ret == 0 && dataLen > 0)
                {
                    dataType = (DataType)((int)result);
                }
            }
            _shareMemLock.ReleaseMutex();
            return dataType;
        }

        private bool WriteToMemery(byte[] data, int dataLen, DataType dataType)
        {
            // Handles from any earlier write or read are closed first, so each write replaces the
            // previous contents and sizes the data block to the new length.
            _shareMemDataLen.Close();
            _shareMemDataValue.Close();
            int ret = _shareMemDataLen.Create(_MemLenName, 8);
            if (ret != 0)
            {
                return false;
            }
            // The header puts the length in the high 32 bits and the DataType in the low 32 bits.
            // Example: 100 bytes of DATA_SINGLE (2) gives (100 << 32) + 2. Reading back, >> 32
            // yields 100 and the int cast keeps 2.
            long result = dataLen;
            result <<= 32;
            result += (int)dataType;
            byte[] dataTmp = BitConverter.GetBytes(result);
            ret = _shareMemDataLen.Write(dataTmp, 0, 8);
            if (ret != 0)
            {
                return false;
            }
            ret = _shareMemDataValue.Create(_MemDataName, dataLen);
            if (ret != 0)
            {
                return false;
            }
            ret = _shareMemDataValue.Write(data, 0, dataLen);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

        private bool ReadFromMemery(out byte[] data, ref DataType dataType)
        {
            data = null;
            byte[] dataLenTmp = new byte[8 * 2];
            int ret = _shareMemDataLen.Open(_MemLenName, 8);
            if (ret != 0)
            {
                return false;
            }
            ret = _shareMemDataLen.Read(ref dataLenTmp, 0, 8);
            if (ret != 0)
            {
                return false;
            }
            long result = BitConverter.ToInt64(dataLenTmp, 0);
            dataType = (DataType)((int)result);
            int dataLen = (int)(result >> 32);
            // The data block is opened with the length just read from the header, so it must match
            // the size used by the last write.
            ret = _shareMemDataValue.Open(_MemDataName, dataLen);
            data = new byte[dataLen];
            if (ret != 0)
            {
                return false;
            }
            ret = _shareMemDataValue.Read(ref data, 0, dataLen);
            if (ret != 0)
            {
                return false;
            }
            return true;
        }

    }
}
