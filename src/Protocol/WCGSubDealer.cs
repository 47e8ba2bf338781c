/*
 * Ties a handler to one message type T. The constructor builds a throwaway T and reads its main
 * and sub order once. Each dealProtocol call builds a fresh T, fills it from the buffer and passes
 * it to the subclass's _dealProtocolByLog.
 */
using System;
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// 一条协议的子处理：主、子协议号取自协议 T，收到时读出 T 再交给 _dealProtocolByLog。
    /// </summary>
    public abstract class WCGSubDealer<T> : _IALProtocolSubOrderDealer where T : _AALProtocolStructure, new()
    {
        private readonly byte _m_bMainOrder;
        private readonly byte _m_bSubOrder;

        protected WCGSubDealer()
        {
            T _t_mes = new T();
            _m_bMainOrder = _t_mes.getMainOrder();
            _m_bSubOrder = _t_mes.getSubOrder();
        }

        public byte getMainOrder() { return _m_bMainOrder; }
        public byte getSubOrder() { return _m_bSubOrder; }

        public void dealProtocol(_IALProtocolDealer _dealer, ALProtocolBuf _buf)
        {
            T _t_mes = new T();
            _t_mes.readBuf(_buf);
            _dealProtocolByLog(_dealer, _t_mes);
        }

        protected abstract void _dealProtocolByLog(_IALProtocolDealer _dealer, T _msg);
    }

    /// <summary>
    /// 标出子处理对应的协议号（枚举值为子协议号）；协议分派据此自动注册没有主协议处理登记的子处理。
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class WCGSAttribute : Attribute
    {
        public readonly object id;

        public WCGSAttribute(object _id)
        {
            id = _id;
        }

        /// <summary>
        /// Convert.ToInt32 takes an enum's number, so an id given as an enum value of 5 yields 5,
        /// and a null id yields 0.
        /// </summary>
        public int getSubOrder() { return Convert.ToInt32(id); }
    }
}
