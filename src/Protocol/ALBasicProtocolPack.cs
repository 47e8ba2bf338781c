/*
 * Implements a binary message layer. Each message class lists its fields once in _fields, and
 * ALProtocolBuf's field overloads either write or read depending on the buffer's mode, so one list
 * drives both directions. pack writes the main and sub order bytes and then the fields.
 * ALBasicProtocolDispather reads those two bytes back, finds the main dealer in a dictionary and
 * the sub dealer in an array indexed by sub order, and hands the sub dealer the buffer positioned
 * just after them. Short or malformed input stops reading with ALProtocolReadException.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace ALBasicProtocolPack
{
    /// <summary>
    /// 一条协议的结构：主协议号、子协议号，以及字段的读写。
    /// 协议包体（见 ALProtocolBuf）：[byte 主协议号][byte 子协议号][各字段依声明顺序]。
    /// </summary>
    public interface _IALProtocolStructure
    {
        byte getMainOrder();
        byte getSubOrder();
        void writeBuf(ALProtocolBuf _buf);
        void readBuf(ALProtocolBuf _buf);
    }

    /// <summary>
    /// 收到协议的一端（客户端连接）：子处理可通过它回发协议。
    /// </summary>
    public interface _IALProtocolDealer
    {
        void sendMes(_IALProtocolStructure _mes);
    }

    /// <summary>
    /// 子协议处理对象：按主、子协议号注册到主协议处理对象中。
    /// </summary>
    public interface _IALProtocolSubOrderDealer
    {
        byte getMainOrder();
        byte getSubOrder();
        void dealProtocol(_IALProtocolDealer _dealer, ALProtocolBuf _buf);
    }

    /// <summary>
    /// 所有协议与协议内结构的基类。子类在 _fields 中按顺序列出每个字段，读写共用这一份列表。
    /// </summary>
    public abstract class _AALProtocolStructure : _IALProtocolStructure
    {
        private readonly byte _m_bMainOrder;
        private readonly byte _m_bSubOrder;

        /// <summary>
        /// Leaves both orders 0, as in the nested structures; field&lt;T&gt; creates those through
        /// new().
        /// </summary>
        protected _AALProtocolStructure() { }
        protected _AALProtocolStructure(byte _mainOrder, byte _subOrder)
        {
            _m_bMainOrder = _mainOrder;
            _m_bSubOrder = _subOrder;
        }

        public byte getMainOrder() { return _m_bMainOrder; }
        public byte getSubOrder() { return _m_bSubOrder; }

        /// <summary>
        /// beginWrite and beginRead only switch the mode and keep length and position, so fields
        /// follow whatever the buffer already holds or has already consumed.
        /// </summary>
        public void writeBuf(ALProtocolBuf _buf) { _buf.beginWrite(); _fields(_buf); }
        public void readBuf(ALProtocolBuf _buf) { _buf.beginRead(); _fields(_buf); }

        /// <summary>从单独保存的字节（不含协议号）读入各字段</summary>
        public void readPackage(byte[] _data)
        {
            // Reading starts at byte 0, so the two order bytes that pack puts in front must not be
            // part of _data.
            readBuf(new ALProtocolBuf(_data, 0, _data.Length));
        }

        /// <summary>按顺序对每个字段调用一次 _buf.field(ref ...)</summary>
        protected abstract void _fields(ALProtocolBuf _buf);
    }

    /// <summary>
    /// 协议包的字节缓冲：大端整数；string 为 int32 字节数 + UTF-8（-1 表示 null）；
    /// bool 为一个字节；list 为 int32 个数 + 各元素（-1 表示 null）；内嵌结构为 byte 标记（0 为 null）+ 各字段。
    /// 同一个 field(ref x) 调用在写模式下写出 x，在读模式下读入 x。
    /// </summary>
    public class ALProtocolBuf
    {
        private byte[] _m_bytes;
        private int _m_iPos;
        /// <summary>
        /// In write mode this is the count of bytes written; in read mode it is the end of readable
        /// data, offset plus length.
        /// </summary>
        private int _m_iLen;
        private bool _m_bReading;

        public ALProtocolBuf() : this(256) { }
        public ALProtocolBuf(int _capacity) { _m_bytes = new byte[Math.Max(16, _capacity)]; }
        /// <summary>
        /// Wraps the caller's array without copying and reads from _offset up to _offset + _len.
        /// </summary>
        public ALProtocolBuf(byte[] _data, int _offset, int _len)
        {
            _m_bytes = _data;
            _m_iPos = _offset;
            _m_iLen = _offset + _len;
            _m_bReading = true;
        }

        public int remaining { get { return _m_iLen - _m_iPos; } }

        /// <summary>已写出的字节</summary>
        public byte[] toArray()
        {
            // Copies exactly the written bytes; the internal array is usually larger.
            byte[] _t_res = new byte[_m_iLen];
            Buffer.BlockCopy(_m_bytes, 0, _t_res, 0, _m_iLen);
            return _t_res;
        }

        internal void beginWrite() { _m_bReading = false; }
        internal void beginRead() { _m_bReading = true; }

        /// <summary>整条协议：[主协议号][子协议号][字段]</summary>
        public static byte[] pack(_IALProtocolStructure _mes)
        {
            // Main and sub order go in first, and writeBuf keeps them because beginWrite does not
            // reset the length. For main 11, sub 2 and an int field of 3, the result is 0B 02 00
            // 00 00 03.
            ALProtocolBuf _t_buf = new ALProtocolBuf();
            _t_buf.putByte(_mes.getMainOrder());
            _t_buf.putByte(_mes.getSubOrder());
            _mes.writeBuf(_t_buf);
            return _t_buf.toArray();
        }

        // ---- 基础读写 ----
        private void _ensure(int _n)
        {
            if (_m_iLen + _n <= _m_bytes.Length)
                return;
            // Grows to twice the size or to exactly what is needed, whichever is larger: with 256
            // bytes, 250 used and 20 more needed, it becomes 512.
            byte[] _t_new = new byte[Math.Max(_m_bytes.Length * 2, _m_iLen + _n)];
            Buffer.BlockCopy(_m_bytes, 0, _t_new, 0, _m_iLen);
            _m_bytes = _t_new;
        }
        private void _need(int _n)
        {
            // Reading past the data raises ALProtocolReadException instead of an index error.
            if (_m_iPos + _n > _m_iLen)
                throw new ALProtocolReadException("protocol buffer underflow");
        }

        public void putByte(byte _v) { _ensure(1); _m_bytes[_m_iLen++] = _v; }
        public byte getByte() { _need(1); return _m_bytes[_m_iPos++]; }

        /// <summary>
        /// Writes big-endian, highest byte first: putLong(258, 4) writes 00 00 01 02, and -1 with
        /// size 4 writes FF FF FF FF.
        /// </summary>
        public void putLong(long _v, int _size)
        {
            _ensure(_size);
            for (int i = _size - 1; i >= 0; i--)
                _m_bytes[_m_iLen++] = (byte)(_v >> (i * 8));
        }
        public long getLong(int _size)
        {
            _need(_size);
            // Bytes are joined without sign extension: FF FF FF FF with size 4 gives 4294967295,
            // which the callers' (int) casts turn back into -1.
            long _t_v = 0;
            for (int i = 0; i < _size; i++)
                _t_v = (_t_v << 8) | _m_bytes[_m_iPos++];
            return _t_v;
        }

        public void putString(string _v)
        {
            // null is written as length -1 and an empty string as length 0 with no bytes, so the
            // two stay distinct when read back.
            if (_v == null) { putLong(-1, 4); return; }
            byte[] _t_b = Encoding.UTF8.GetBytes(_v);
            // The length counts UTF-8 bytes, not characters; "abc" writes 00 00 00 03 and then
            // three bytes.
            putLong(_t_b.Length, 4);
            _ensure(_t_b.Length);
            Buffer.BlockCopy(_t_b, 0, _m_bytes, _m_iLen, _t_b.Length);
            _m_iLen += _t_b.Length;
        }
        public string getString()
        {
            int _t_n = (int)getLong(4);
            // Any negative length reads as null; a length beyond the remaining data throws in
            // _need before decoding.
            if (_t_n < 0) return null;
            _need(_t_n);
            string _t_s = Encoding.UTF8.GetString(_m_bytes, _m_iPos, _t_n);
            _m_iPos += _t_n;
            return _t_s;
        }

        // ---- 字段：读写共用 ----
        public void field(ref byte _v) { if (_m_bReading) _v = getByte(); else putByte(_v); }
        public void field(ref bool _v) { if (_m_bReading) _v = getByte() != 0; else putByte((byte)(_v ? 1 : 0)); }
        public void field(ref int _v) { if (_m_bReading) _v = (int)getLong(4); else putLong(_v, 4); }
        public void field(ref long _v) { if (_m_bReading) _v = getLong(8); else putLong(_v, 8); }
        public void field(ref float _v)
        {
            // The float travels as its raw 32 bits, so the exact value round-trips.
            if (_m_bReading) _v = BitConverter.Int32BitsToSingle((int)getLong(4));
            else putLong(BitConverter.SingleToInt32Bits(_v), 4);
        }
        public void field(ref string _v) { if (_m_bReading) _v = getString(); else putString(_v); }

        /// <summary>内嵌结构</summary>
        public void field<T>(ref T _v) where T : _AALProtocolStructure, new()
        {
            // The mode is saved and restored around the nested structure's readBuf or writeBuf,
            // which set the mode again themselves.
            bool _t_reading = _m_bReading;
            if (_t_reading)
            {
                // A 0 marker yields null; any other value builds a fresh T, replacing what the
                // field held before.
                _v = null;
                if (getByte() != 0) { _v = new T(); _v.readBuf(this); }
            }
            else
            {
                // A null structure costs one 0 byte; otherwise a 1 byte precedes its fields.
                putByte((byte)(_v == null ? 0 : 1));
                if (_v != null) _v.writeBuf(this);
            }
            _m_bReading = _t_reading;
        }

        /// <summary>
        /// Elements are passed by ref so one delegate can both read into and write from an element.
        /// </summary>
        public delegate void ALElementField<T>(ALProtocolBuf _buf, ref T _v);

        /// <summary>列表：元素各自用 _element 读写</summary>
        public void list<T>(ref List<T> _v, ALElementField<T> _element)
        {
            if (_m_bReading)
            {
                int _t_n = (int)getLong(4);
                // A count of -1 reads as a null list and 0 as an empty one.
                if (_t_n < 0) { _v = null; return; }
                // Every element takes at least one byte, so a count above the remaining bytes
                // cannot be right; a count of 1,000,000 with 10 bytes left throws before a list of
                // that capacity is made.
                if (_t_n > remaining) throw new ALProtocolReadException("protocol list count too large");
                _v = new List<T>(_t_n);
                for (int i = 0; i < _t_n; i++)
                {
                    T _t_e = default(T);
                    _element(this, ref _t_e);
                    _v.Add(_t_e);
                }
            }
            else
            {
                if (_v == null) { putLong(-1, 4); return; }
                putLong(_v.Count, 4);
                for (int i = 0; i < _v.Count; i++)
                {
                    // The element is copied to a local because a list indexer cannot be passed by
                    // ref; writing does not change the list.
                    T _t_e = _v[i];
                    _element(this, ref _t_e);
                }
            }
        }

        /// <summary>
        /// These overloads let _fields write a list of any of these element types with one field
        /// call.
        /// </summary>
        public void field(ref List<byte> _v) { list(ref _v, (ALProtocolBuf b, ref byte e) => b.field(ref e)); }
        public void field(ref List<int> _v) { list(ref _v, (ALProtocolBuf b, ref int e) => b.field(ref e)); }
        public void field(ref List<long> _v) { list(ref _v, (ALProtocolBuf b, ref long e) => b.field(ref e)); }
        public void field(ref List<float> _v) { list(ref _v, (ALProtocolBuf b, ref float e) => b.field(ref e)); }
        public void field(ref List<string> _v) { list(ref _v, (ALProtocolBuf b, ref string e) => b.field(ref e)); }
        public void field<T>(ref List<T> _v) where T : _AALProtocolStructure, new()
        {
            list(ref _v, (ALProtocolBuf b, ref T e) => b.field(ref e));
        }
    }

    public class ALProtocolReadException : Exception
    {
        public ALProtocolReadException(string _mes) : base(_mes) { }
    }

    /// <summary>
    /// 一个主协议号下的处理：按子协议号分派到注册的子处理。
    /// </summary>
    public class ALBasicProtocolMainOrderDealer
    {
        private readonly byte _m_bMainOrder;
        private _IALProtocolSubOrderDealer[] _m_arrDealers;

        /// <param name="_mainOrder">主协议号</param>
        /// <param name="_maxSubOrder">预留的最大子协议号（注册更大的会扩展）</param>
        public ALBasicProtocolMainOrderDealer(byte _mainOrder, int _maxSubOrder)
        {
            _m_bMainOrder = _mainOrder;
            // Makes one slot per sub order from 0 to _maxSubOrder: 10 gives 11 slots, and 0 or
            // less still gives 1.
            _m_arrDealers = new _IALProtocolSubOrderDealer[Math.Max(1, _maxSubOrder + 1)];
        }

        public byte getMainOrder() { return _m_bMainOrder; }

        public void regDealer(_IALProtocolSubOrderDealer _dealer)
        {
            // A dealer of another main order is logged and not registered.
            if (_dealer.getMainOrder() != _m_bMainOrder)
            {
                UnityEngine.Debug.LogError("Sub dealer " + _dealer.GetType().Name + " has main order "
                    + _dealer.getMainOrder() + ", registered in main order " + _m_bMainOrder);
                return;
            }
            int _t_sub = _dealer.getSubOrder();
            // The array grows only to sub + 1, at most 256, because sub orders are bytes.
            if (_t_sub >= _m_arrDealers.Length)
                Array.Resize(ref _m_arrDealers, _t_sub + 1);
            // A second dealer for the same sub order is logged but still replaces the first.
            if (_m_arrDealers[_t_sub] != null)
                UnityEngine.Debug.LogError("Sub order " + _m_bMainOrder + "-" + _t_sub + " registered twice: "
                    + _dealer.GetType().Name);
            _m_arrDealers[_t_sub] = _dealer;
        }

        public _IALProtocolSubOrderDealer getDealer(byte _subOrder)
        {
            return _subOrder < _m_arrDealers.Length ? _m_arrDealers[_subOrder] : null;
        }

        /// <returns>是否有处理</returns>
        public virtual bool dealProtocol(_IALProtocolDealer _dealer, byte _subOrder, ALProtocolBuf _buf)
        {
            _IALProtocolSubOrderDealer _t_sub = getDealer(_subOrder);
            if (_t_sub == null)
                return false;
            // Exceptions the sub dealer raises, such as an underflow, are not caught here.
            _t_sub.dealProtocol(_dealer, _buf);
            return true;
        }
    }

    /// <summary>
    /// 协议分派：包体前两个字节为主、子协议号，依此找到注册的处理对象。
    /// </summary>
    public class ALBasicProtocolDispather
    {
        private readonly Dictionary<byte, ALBasicProtocolMainOrderDealer> _m_dicMainDealers =
            new Dictionary<byte, ALBasicProtocolMainOrderDealer>();

        public void RegProtocol(ALBasicProtocolMainOrderDealer _mainDealer)
        {
            // A second main dealer with the same order is logged and replaces the first.
            if (_m_dicMainDealers.ContainsKey(_mainDealer.getMainOrder()))
                UnityEngine.Debug.LogError("Main order " + _mainDealer.getMainOrder() + " registered twice: "
                    + _mainDealer.GetType().Name);
            _m_dicMainDealers[_mainDealer.getMainOrder()] = _mainDealer;
        }

        public ALBasicProtocolMainOrderDealer getMainDealer(byte _mainOrder)
        {
            ALBasicProtocolMainOrderDealer _t_dealer;
            _m_dicMainDealers.TryGetValue(_mainOrder, out _t_dealer);
            return _t_dealer;
        }

        /// <returns>是否有处理</returns>
        public bool DealProtocol(_IALProtocolDealer _dealer, byte[] _mes)
        {
            if (_mes == null || _mes.Length < 2)
            {
                UnityEngine.Debug.LogError("Protocol package too short");
                return false;
            }
            // The buffer wraps the received array; after the two getByte calls its position is 2,
            // so the sub dealer reads only the fields.
            ALProtocolBuf _t_buf = new ALProtocolBuf(_mes, 0, _mes.Length);
            byte _t_main = _t_buf.getByte();
            byte _t_sub = _t_buf.getByte();
            ALBasicProtocolMainOrderDealer _t_mainDealer = getMainDealer(_t_main);
            // An unknown main order and an unknown sub order both end here with one log and false.
            if (_t_mainDealer == null || !_t_mainDealer.dealProtocol(_dealer, _t_sub, _t_buf))
            {
                UnityEngine.Debug.LogError("No dealer for protocol " + _t_main + "-" + _t_sub
                    + " in " + GetType().Name);
                return false;
            }
            return true;
        }
    }
}
