/*
 * Fixes the download buffer length at 64 × 1024 = 65536 bytes and forwards Get and Push to
 * ByteArrayCache.Instance with that length.
 */
namespace GarvaFen
{
    /// <summary>
    /// 下载用的预分配缓冲区，从ByteArrayCache按固定长度取用
    /// </summary>
    public static class CLDownloadBufferPool
    {
        /// <summary>
        /// 缓冲区长度
        /// </summary>
        public const int BUFFER_SIZE = 64 * 1024;

        public static byte[] Get()
        {
            return ByteArrayCache.Instance.Get(BUFFER_SIZE);
        }

        public static void Push(byte[] _buffer)
        {
            ByteArrayCache.Instance.Push(_buffer);
        }
    }
}
