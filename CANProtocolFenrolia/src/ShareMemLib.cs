/*
 * Makes a named block shared through a file of that name in the temp directory. Create makes the
 * file, or cuts an existing one, to the given size. Open attaches to a file that is already at
 * least that size. Write and Read then open the file again on each call, seek to the offset and
 * close it, sharing it read/write with other holders. Every method returns 0 on success and -1 on
 * failure instead of throwing. Close only forgets the path and size and leaves the file on disk.
 */
using System;
using System.IO;

namespace CANProtocolFenrolia
{
    /// <summary>
    /// 命名共享内存块：以临时目录下同名文件保存，各个运行中的编辑器都能打开（返回0为成功）
    /// </summary>
    public class ShareMemLib
    {
        private string _path = null;
        private int _size = 0;

        public int Create(string name, int size)
        {
            try
            {
                _path = Path.Combine(Path.GetTempPath(), name);
                _size = size;
                using (FileStream fs = new FileStream(_path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    fs.SetLength(size);
                }
                return 0;
            }
            catch (Exception)
            {
                // A failed create clears the path, so later Write and Read calls return -1.
                _path = null;
                return -1;
            }
        }

        public int Open(string name, int size)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            // For example, a 64-byte file opened with size 128 is refused.
            if (!File.Exists(path) || new FileInfo(path).Length < size)
            {
                return -1;
            }
            _path = path;
            _size = size;
            return 0;
        }

        public int Write(byte[] data, int offset, int length)
        {
            // The whole range must fit the block: with size 16, offset 12 and length 8 give 20, so
            // the write is refused.
            if (_path == null || offset + length > _size)
            {
                return -1;
            }
            try
            {
                using (FileStream fs = new FileStream(_path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                {
                    fs.Seek(offset, SeekOrigin.Begin);
                    fs.Write(data, 0, length);
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public int Read(ref byte[] buffer, int offset, int length)
        {
            // Bytes land at buffer[0], not at buffer[offset], so only the length counts against
            // the buffer.
            if (_path == null || offset + length > _size || buffer.Length < length)
            {
                return -1;
            }
            try
            {
                using (FileStream fs = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    fs.Seek(offset, SeekOrigin.Begin);
                    int read = 0;
                    while (read < length)
                    {
                        // One Read call can return fewer bytes than asked, so the loop repeats
                        // until the length is reached. A result of 0 or less means the file ended
                        // early; the bytes read so far stay in the buffer.
                        int n = fs.Read(buffer, read, length - read);
                        if (n <= 0)
                        {
                            return -1;
                        }
                        read += n;
                    }
                }
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public void Close()
        {
            _path = null;
            _size = 0;
        }
    }
}
