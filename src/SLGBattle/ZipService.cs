/*
 * GZip compression and decompression of strings and byte arrays using SharpZipLib. Strings are
 * encoded as UTF-8 before compressing and decoded as UTF-8 after decompressing, so both sides must
 * use these two methods as a pair. Both decompress methods read through one 1024-byte buffer owned
 * by the instance, so a single ZipService should not decompress on two threads at once.
 */
using System.IO;
using ICSharpCode.SharpZipLib.GZip;
using System.Text;
using System;

namespace SLGBattle
{
    /// <summary>
    /// 压缩service
    /// </summary>
    public class ZipService : IZipService
    {
        public ZipService()
        {
            // A single read buffer that is reused by every decompress call on this instance.
            m_buffer = new byte[1024];
        }

        /// <summary>
        /// 将传入字符串以GZip算法压缩后，返回压缩后的字节
        /// </summary>
        ///  <param name="sourceString">需要压缩的字符串</param>
        /// <returns>压缩后的字节</returns>
        public byte[] CompressString(string sourceString)
        {
            // A null or empty string returns null, not a compressed empty payload.
            if (string.IsNullOrEmpty(sourceString) || sourceString.Length == 0)
            {
                return null;
            }
            var sourceBytes = Encoding.UTF8.GetBytes(sourceString);
            using (var ms = new MemoryStream())
            {
                using (var compessStrm = new GZipOutputStream(ms))
                {
                    compessStrm.Write(sourceBytes, 0, sourceBytes.Length);
                    // Closing the GZip stream flushes the last compressed block and the trailer
                    // into ms. MemoryStream.ToArray still works after the stream is closed.
                    compessStrm.Close();
                }

                var result = ms.ToArray();
                return result;
            }
        }

        
        /// <summary>
        /// 将传入的二进制数据压缩
        /// </summary>
        public byte[] Compress(byte[] _data)
        {
            // A null _data throws at _data.Length, because this method has no early return.
            using (var ms = new MemoryStream())
            {
                using (var compessStrm = new GZipOutputStream(ms))
                {
                    compessStrm.Write(_data, 0, _data.Length);
                    compessStrm.Close();
                }

                var result = ms.ToArray();
                return result;
            }
        }

        /// <summary>
        /// 将压缩后的数据转为解压后的字符串
        /// </summary>
        /// <param name="zippedData">压缩后的字节</param>
        /// <returns>解压后的字符</returns>
        public string DecompressString(byte[] zippedData)
        {

            // Null or empty input gives string.Empty, while Decompress gives null for the same
            // input.
            if (zippedData == null || zippedData.Length == 0)
            {
                return string.Empty;
            }
            Array.Clear(m_buffer, 0, m_buffer.Length);

            using (var ms = new MemoryStream(zippedData))
            {
                using (var decompessStrm = new GZipInputStream(ms))
                {
                  
                    using (var reader = new MemoryStream())
                    {
                        var length = 0;
                        while (true)
                        {
                            // Read returns how many decompressed bytes it put in the buffer, at
                            // most 1024, and 0 at the end of the stream. Only that many bytes are
                            // copied to the output.
                            length = decompessStrm.Read(m_buffer, 0, m_buffer.Length);
                            if (length <= 0)
                            {
                                break;
                            }
                            reader.Write(m_buffer, 0, length);
                        }

                        // Decodes as UTF-8 to match the encoding used by CompressString.
                        var str = Encoding.UTF8.GetString(reader.ToArray());
                        return str;
                    }
                }
            }
        }
        /// <summary>
        /// 解压数据
        /// </summary>
        public byte[] Decompress(byte[] zippedData)
        {

            // Null or empty input gives null.
            if (zippedData == null || zippedData.Length == 0)
            {
                return null;
            }
            Array.Clear(m_buffer, 0, m_buffer.Length);

            using (var ms = new MemoryStream(zippedData))
            {
                using (var decompessStrm = new GZipInputStream(ms))
                {
                    using (var reader = new MemoryStream())
                    {
                        var length = 0;
                        while (true)
                        {
                            // The loop works the same way as in DecompressString: each chunk is
                            // copied until Read returns 0.
                            length = decompessStrm.Read(m_buffer, 0, m_buffer.Length);
                            if (length <= 0)
                            {
                                break;
                            }
                            reader.Write(m_buffer, 0, length);
                        }
                        return reader.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Shared by DecompressString and Decompress and cleared at the start of each call.
        /// </summary>
        private readonly byte[] m_buffer;
    }

}
