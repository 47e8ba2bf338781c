/*
 * Small helpers: a component lookup that adds the component when it is missing, a plain log for
 * network messages, and a one-line reflection dump of an object's public instance fields and
 * properties.
 */
using System.Reflection;
using System.Text;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 通用工具
    /// </summary>
    public static class WCGCommon
    {
        /// <summary>
        /// 获取对象上的组件, 没有时添加
        /// </summary>
        public static T AddMissingComponent<T>(this GameObject _go) where T : Component
        {
            T _t_comp = _go.GetComponent<T>();
            if (null == _t_comp)
                _t_comp = _go.AddComponent<T>();
            return _t_comp;
        }

        public static T AddMissingComponent<T>(this Component _comp) where T : Component
        {
            // Works on the component's GameObject, so the new component sits beside _comp.
            return AddMissingComponent<T>(_comp.gameObject);
        }

        /// <summary>
        /// 输出网络消息日志
        /// </summary>
        public static void NetSend(string _log)
        {
            Debug.Log(_log);
        }

        /// <summary>
        /// 对象各公共字段与属性的文本, 形如 "name:value; "; _indent为每项前缀
        /// </summary>
        public static string GetInfoPropertys(object _obj, string _indent)
        {
            if (null == _obj)
                return "null";

            StringBuilder _t_sb = new StringBuilder();
            System.Type _t_type = _obj.GetType();
            // Fields are written before properties. Example: an object with public field id = 3
            // and indent "  " gives "  id:3; ". A null value appends nothing after the colon.
            foreach (FieldInfo _field in _t_type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                _t_sb.Append(_indent).Append(_field.Name).Append(':').Append(_field.GetValue(_obj)).Append("; ");
            }
            foreach (PropertyInfo _prop in _t_type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Write-only and indexed properties are skipped because they cannot be read
                // without arguments; a getter that throws propagates out of this method.
                if (!_prop.CanRead || _prop.GetIndexParameters().Length > 0)
                    continue;
                _t_sb.Append(_indent).Append(_prop.Name).Append(':').Append(_prop.GetValue(_obj)).Append("; ");
            }
            return _t_sb.ToString();
        }
    }
}
