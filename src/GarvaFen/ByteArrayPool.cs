/*
 * Recycles byte arrays of one fixed length through a stack, so the most recently returned array is
 * handed out first.
 */
using System.Collections.Generic;

namespace GarvaFen
{
    /// <summary>
    /// 固定长度的字节数组池
    /// </summary>
    public sealed class ByteArrayPool
    {
        private readonly int _m_iLength;
        private readonly Stack<byte[]> _m_sArrayStack;

        public ByteArrayPool(int _length)
        {
            _m_iLength = _length;
            _m_sArrayStack = new Stack<byte[]>();
        }

        /// <summary>
        /// 取出一个数组，池为空时新建
        /// </summary>
        public byte[] Get()
        {
            if (_m_sArrayStack.Count > 0)
                return _m_sArrayStack.Pop();
            // An empty pool allocates a new zeroed array, while recycled arrays keep their old
            // contents.
            return new byte[_m_iLength];
        }

        /// <summary>
        /// 放回数组，长度不符的数组不放回
        /// </summary>
        public void Push(byte[] _array)
        {
            // Null or wrong-length arrays are dropped, so Get only ever returns arrays of the
            // pool's length.
            if (null == _array || _array.Length != _m_iLength)
                return;
            _m_sArrayStack.Push(_array);
        }
    }
}
