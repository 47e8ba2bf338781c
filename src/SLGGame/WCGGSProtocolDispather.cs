/*
 * Builds the game server dispatch table by reflection over this assembly in two passes. The first
 * pass creates each concrete main-order dealer that has a parameterless constructor and registers
 * it unless its main order is already taken. It also records which sub-order dealer types that
 * dealer registered itself. The second pass creates the remaining concrete sub-order dealers and
 * attaches each to its main-order dealer, creating a bare one when none exists. Both passes skip
 * types whose names start with WCGLS.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ALBasicProtocolPack;

namespace SLGGame
{
    /// <summary>
    /// 游戏服务器协议分派：登记本程序集中的各主协议处理（WCGLS 登录服务器的除外），
    /// 再把没有被主协议处理登记的子处理按其协议号（有 WCGS 标记时用标记的子协议号）登记进去。
    /// </summary>
    public class WCGGSProtocolDispather : ALBasicProtocolDispather
    {
        public WCGGSProtocolDispather()
        {
            Type[] _t_types = typeof(WCGGSProtocolDispather).Assembly.GetTypes();
            // Sorting by ordinal name makes the first main dealer for a shared main order the same
            // on every run, whatever order GetTypes returns.
            Array.Sort(_t_types, (a, b) => string.CompareOrdinal(a.Name, b.Name));

            HashSet<Type> _t_registered = new HashSet<Type>();
            foreach (Type _t_type in _t_types)
            {
                if (_t_type.IsAbstract || !typeof(ALBasicProtocolMainOrderDealer).IsAssignableFrom(_t_type)
                    || _t_type.Name.StartsWith("WCGLS") || _t_type.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                ALBasicProtocolMainOrderDealer _t_main = (ALBasicProtocolMainOrderDealer)Activator.CreateInstance(_t_type);
                // 同一主协议号只登记第一个（如 010 的战斗与回放）
                if (getMainDealer(_t_main.getMainOrder()) != null)
                    continue;
                RegProtocol(_t_main);
                // Probes all 256 byte sub orders to find the sub dealers this main dealer's
                // constructor already registered, so the second pass does not add another instance
                // of them.
                for (int i = 0; i < 256; i++)
                {
                    _IALProtocolSubOrderDealer _t_sub = _t_main.getDealer((byte)i);
                    if (_t_sub != null)
                        _t_registered.Add(_t_sub.GetType());
                }
            }

            foreach (Type _t_type in _t_types)
            {
                // Open generic types are skipped because Activator cannot create them.
                if (_t_type.IsAbstract || _t_type.IsGenericTypeDefinition || _t_registered.Contains(_t_type)
                    || !typeof(_IALProtocolSubOrderDealer).IsAssignableFrom(_t_type) || _t_type.Name.StartsWith("WCGLS")
                    || _t_type.GetConstructor(Type.EmptyTypes) == null)
                    continue;
                _IALProtocolSubOrderDealer _t_sub = (_IALProtocolSubOrderDealer)Activator.CreateInstance(_t_type);
                ALBasicProtocolMainOrderDealer _t_main = getMainDealer(_t_sub.getMainOrder());
                if (_t_main == null)
                {
                    // Creates a main dealer for a main order that no dealer class covers, so a
                    // lone sub dealer still gets dispatched.
                    _t_main = new ALBasicProtocolMainOrderDealer(_t_sub.getMainOrder(), 0);
                    RegProtocol(_t_main);
                }
                WCGSAttribute _t_attr = _t_type.GetCustomAttribute<WCGSAttribute>();
                // A mismatch with the WCGS attribute is only logged; the dealer is still
                // registered under its own getSubOrder.
                if (_t_attr != null && _t_attr.getSubOrder() != _t_sub.getSubOrder())
                {
                    UnityEngine.Debug.LogError(_t_type.Name + " is marked with sub order " + _t_attr.getSubOrder()
                        + " but deals " + _t_sub.getMainOrder() + "-" + _t_sub.getSubOrder());
                }
                // An occupied slot keeps its existing dealer, so when two sub dealers share a main
                // and sub order, the one earlier in name order wins.
                if (_t_main.getDealer(_t_sub.getSubOrder()) == null)
                    _t_main.regDealer(_t_sub);
            }
        }
    }
}
