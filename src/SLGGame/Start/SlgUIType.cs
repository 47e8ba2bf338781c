/*
 * Maps window names to IUIController objects from two sources: direct registrations through
 * AddWnd, and getters that Init builds by reflecting over this assembly. GetWnd prefers a
 * registered object. Otherwise it runs the getter once and caches the result in _g_dWnds. Init
 * must therefore run before a class window is first requested.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SLGGame
{
    /// <summary>
    /// 界面名到界面逻辑对象的登记表: Init登记游戏的所有界面类(以界面类名), Lua界面创建时自行登记;
    /// 界面对象在第一次取用时创建
    /// </summary>
    public static class SlgUIType
    {
        private static readonly Dictionary<string, Func<IUIController>> _g_dWndGetters = new Dictionary<string, Func<IUIController>>();
        private static readonly Dictionary<string, IUIController> _g_dWnds = new Dictionary<string, IUIController>();

        /// <summary>
        /// 登记程序中每个 SLGBasicUIWnd 界面类, 取用时为该类的单例
        /// </summary>
        public static void Init()
        {
            _g_dWndGetters.Clear();
            foreach (Type _t_type in typeof(SlgUIType).Assembly.GetTypes())
            {
                // Only concrete IUIController types that are not open generic definitions are
                // candidates.
                if (_t_type.IsAbstract || _t_type.IsGenericTypeDefinition || !typeof(IUIController).IsAssignableFrom(_t_type))
                    continue;
                // Walks up the base chain looking for SLGBasicUIWnd<T, X> whose first argument is
                // the type itself. For example, class BagWnd : SLGBasicUIWnd<BagWnd, X> is
                // registered as "BagWnd", but a class deriving from BagWnd is not.
                for (Type _t_base = _t_type.BaseType; null != _t_base; _t_base = _t_base.BaseType)
                {
                    if (_t_base.IsGenericType && _t_base.GetGenericTypeDefinition() == typeof(SLGBasicUIWnd<,>) && _t_base.GetGenericArguments()[0] == _t_type)
                    {
                        PropertyInfo _t_instance = _t_base.GetProperty("instance", BindingFlags.Public | BindingFlags.Static);
                        // The key is the short class name, so when two classes share a name across
                        // namespaces, only the last one found is kept.
                        _g_dWndGetters[_t_type.Name] = () => (IUIController)_t_instance.GetValue(null);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 登记界面, 同名的界面被替换
        /// </summary>
        public static void AddWnd(string _name, IUIController _wnd)
        {
            // Registered objects take precedence over Init getters in GetWnd.
            _g_dWnds[_name] = _wnd;
        }

        public static bool ContainWnd(string _name)
        {
            return null != _name && (_g_dWnds.ContainsKey(_name) || _g_dWndGetters.ContainsKey(_name));
        }

        /// <summary>
        /// 取界面名对应的界面对象, 没有登记时为空
        /// </summary>
        public static IUIController GetWnd(string _name)
        {
            if (null == _name)
                return null;
            IUIController _t_wnd;
            if (_g_dWnds.TryGetValue(_name, out _t_wnd))
                return _t_wnd;
            Func<IUIController> _t_getter;
            if (!_g_dWndGetters.TryGetValue(_name, out _t_getter))
                return null;
            _t_wnd = _t_getter();
            // Cached so the getter runs only on the first request; Init clears the getters but not
            // this cache.
            _g_dWnds[_name] = _t_wnd;
            return _t_wnd;
        }
    }
}
