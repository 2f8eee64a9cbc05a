/*
 * Passes one string plus a DataType between processes through two named shared-memory blocks. The
 * first is an 8-byte header block holding the byte length in its high 32 bits and the type in its
 * low 32 bits. The second is a data block sized to exactly that length. Wirte encodes the text and
 * recreates both blocks, Read opens them by the same names and decodes the bytes, and IsCanRead
 * looks at the header alone. All three public calls hold one named system mutex during the block
 * access, so processes using these names see a header and data that were written together.
 */
using System;

namespace CANProtocolFenrolia
{
    /// <summary>
    /// 共享内存访问
    /// </summary>
    public class CutPanel
    {
        /// <summary>
        /// 共享内存块标识
        /// </summary>
        private const string _MemLenName = "ZY_CANPROTOCOLFENROLIA_SHAREMEM_LEN";
        /// <summary>
        /// Name of the block holding the encoded string bytes; its size is taken from the length
        /// stored in the header block.
        /// </summary>
        private const string _MemDataName = "ZY_CANPROTOCOLFENROLIA_SHAREMEM_DATA";

        /// <summary>
        /// 独占锁标识
        /// </summary>
        private const string _MemLockName = "ZY_CANPROTOCOLFENROLIA_SHAREMEM_LOCK";

        /// <summary>
        /// 共享内存数据长度块
        /// </summary>
        private ShareMemLib _shareMemDataLen;

        /// <summary>
        /// 共享内存数据值块
        /// </summary>
        private ShareMemLib _shareMemDataValue;

        /// <summary>
        /// 独占锁
        /// </summary>
        private System.Threading.Mutex _shareMemLock;

        /// <summary>
        /// 构造方法
        /// </summary>
        public CutPanel()
        {
            _shareMemDataLen = new ShareMemLib();
            _shareMemDataValue = new ShareMemLib();
            // The mutex is named so that every process constructing this class opens the same one;
            // initiallyOwned false leaves it free until the first WaitOne.
            _shareMemLock = new System.Threading.Mutex(false, _MemLockName);
        }

        /// <summary>
        /// 写数据到共享内存块
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="dataType">数据类型</param>
        /// <returns>false：写入操作失败；true：成功</returns>
        public bool Wirte(string data, DataType dataType)
        {
            // Read must decode with the same Default encoding or the bytes turn into different
            // text. The stored length counts bytes, not characters.
            byte[] byteData = System.Text.Encoding.Default.GetBytes(data);

            //数据长度
            int dataLen = byteData.GetLength(0);

            // The lock is held across the header and data writes so a reader in another process
            // cannot pair a new length with old data.
            _shareMemLock.WaitOne();
            bool nRet = WriteToMemery(byteData, dataLen, dataType);
            _shareMemLock.ReleaseMutex();

            return nRet;
        }

        /// <summary>
        /// 读取内存数据
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="dataType">数据类型</param>
        /// <returns>true：成功，false：失败</returns>
        public bool Read(out string data, ref DataType dataType)
        {
            data = null;
           
            byte[] byteData = null;

            _shareMemLock.WaitOne();
            bool nRet = ReadFromMemery(out byteData, ref dataType);
            _shareMemLock.ReleaseMutex();

            if (nRet)
            {
                // byteData holds exactly the header's length in bytes, so a zero-length payload
                // decodes to an empty string.
                data = System.Text.Encoding.Default.GetString(byteData);
                //获取成功
                if (data != null)
                {
                    nRet = true;
                }

            }
            return nRet;
        }

        /// <summary>
        /// 判断是否可读取数据
        /// </summary>
        /// <returns>数据类型，DATA_NONE：无数据可读</returns>
        public DataType IsCanRead()
        {
            DataType dataType = DataType.DATA_NONE;

            byte[] headerBytes = new byte[8];

            // Only the header is examined here; a stored length of zero counts as nothing to read,
            // whatever type it carries.
            _shareMemLock.WaitOne();

            int nRet = _shareMemDataLen.Open(_MemLenName, 8);
            //open成功
            if (nRet == 0)
            {
                nRet = _shareMemDataLen.Read(ref headerBytes, 0, 8);
                long header = BitConverter.ToInt64(headerBytes, 0);
                // The high half is the length, e.g. header 0x0000000500000002 gives 5.
                int dataLen = (int)(header >> 32);

                //能够读到数据 
                if (nRet == 0 && dataLen > 0)
                {
                    // The low 32 bits hold the type value, e.g. 2 for the header above.
                    dataType = (DataType)((int)header);
                }
            }
            _shareMemLock.ReleaseMutex();

            return dataType;
        }

        /// <summary>
        /// 直接写入数据到内存
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="dataLen">数据长度</param>
        /// <param name="dataType">数据类型</param>
        /// <returns>false:写入不成功 true：写入成功</returns>
        private bool WriteToMemery(byte[] data, int dataLen, DataType dataType)
        {
            // Both blocks are closed before Create so fresh blocks are built and the data block
            // can take the new length.
            _shareMemDataLen.Close();
            _shareMemDataValue.Close();


            //创建共享内存
            int nErrcode = _shareMemDataLen.Create(_MemLenName, 8);
            // ShareMemLib calls report success as 0; any other code ends the write with false.
            if (nErrcode != 0)
            {
                return false;
            }
            //写入数据长度
            long header = dataLen;
            // Length and type are packed into one 64-bit value. Length 5 and a type whose value is
            // 2 give (5 << 32) + 2 = 0x0000000500000002.
            header = header << 32;
            header += (int)dataType;
            // BitConverter uses the machine's byte order, matching the ToInt64 call on the reading
            // side.
            byte[] headerBytes = BitConverter.GetBytes(header);
            nErrcode = _shareMemDataLen.Write(headerBytes, 0, 8);
            if (nErrcode != 0)
            {
                return false;
            }

            //创建数据页
            nErrcode = _shareMemDataValue.Create(_MemDataName, dataLen);
            if (nErrcode != 0)
            {
                return false;
            }
            //写入数据
            nErrcode = _shareMemDataValue.Write(data, 0, dataLen);
            if (nErrcode != 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 直接从内存块中读数据
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="dataType">数据类型</param>
        /// <returns>true：读取成功，false:读取不成功</returns>
        private bool ReadFromMemery(out byte[] data, ref DataType dataType)
        {
            data = null;

            //读数据长度
            byte[] headerBytes = new byte[16];
            // The header is read first because the data block's size is only known from it.
            int nErrcode = _shareMemDataLen.Open(_MemLenName, 8);
            if (nErrcode != 0)
            {
                return false;
            }
            nErrcode = _shareMemDataLen.Read(ref headerBytes, 0, 8);
            if (nErrcode != 0)
            {
                return false;
            }
            long header = BitConverter.ToInt64(headerBytes, 0);
            dataType = (DataType)((int)header);

            // The length from the high half sizes both the open of the data block and the read
            // buffer.
            int nLen = (int)(header >> 32);

            //读取数据
            nErrcode = _shareMemDataValue.Open(_MemDataName, nLen);
            data = new byte[nLen];

            if (nErrcode != 0)
            {
                return false;
            }
            nErrcode = _shareMemDataValue.Read(ref data, 0, nLen);
            if (nErrcode != 0)
            {
                return false;
            }
            return true;
        }
    }
}
