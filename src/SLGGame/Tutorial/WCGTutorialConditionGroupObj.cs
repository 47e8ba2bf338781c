/*
 * Parses a trigger-condition string into a tree: leaves wrap one parsed condition, and inner nodes
 * hold an AND/OR judge type with child nodes. readConditionGroup chooses between an implicit
 * top-level AND and a single item. _readItem recognises a JUDGE(...) wrapper and recurses through
 * _readGroup, which relies on _splitItems to cut only at semicolons outside brackets. A failure
 * anywhere sends null up the whole chain, so a partly read tree is never returned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 条件组中的一项: 单个条件, 或类型为NONE(条件组)
    /// </summary>
    public class WCGTutorialConditionObj
    {
        public SLGTutorialConditionType conditionType;
        public _AWCGBasicTutorialCondition condition;
    }

    /// <summary>
    /// 教程的触发条件组
    /// 格式: 单个条件 类型:参数; 或 AND(项;项;...) / OR(项;项;...), 项为单个条件或条件组;
    /// 顶层不带括号的 项;项 按AND组合. 例: AND(PLAYER_LEVEL:3|99;OR(DONE_TUTORIAL_ID:10;CASTLE_LEVEL:2|5))
    /// </summary>
    public class WCGTutorialConditionGroupObj
    {
        public WCGTutorialConditionObj conditionObj;
        /// <summary>
        /// Leaves keep this default; only group nodes use it.
        /// </summary>
        public BRIDAVEXJudgeChar judgeType = BRIDAVEXJudgeChar.AND;
        public List<WCGTutorialConditionGroupObj> childConditionList;

        /// <summary>
        /// 是否为单个条件(否则为条件组)
        /// </summary>
        public bool isSingle { get { return null != conditionObj; } }

        /// <summary>
        /// 读取条件组; 空串为没有条件(null), 任何一项读取失败时整体为null
        /// </summary>
        public static WCGTutorialConditionGroupObj readConditionGroup(string _str)
        {
            if (string.IsNullOrEmpty(_str) || _str.Trim().Length == 0)
                return null;
            _str = _str.Trim();
            // Only top-level items are counted here: "A:1;B:2" gives two and becomes an AND group,
            // while "OR(A:1;B:2)" gives one and goes to _readItem.
            if (_splitItems(_str).Count > 1)
                return _readGroup(BRIDAVEXJudgeChar.AND, _str);
            return _readItem(_str);
        }

        private static WCGTutorialConditionGroupObj _readItem(string _str)
        {
            _str = _str.Trim();
            int _t_bracket = _str.IndexOf('(');
            BRIDAVEXJudgeChar _t_judge;
            // A wrapper needs text before the bracket, a closing bracket at the end, and a prefix
            // naming a judge other than NONE. Anything else, such as "PLAYER_LEVEL:3|99", is read
            // as a single condition.
            if (_t_bracket > 0 && _str.EndsWith(")")
                && Enum.TryParse(_str.Substring(0, _t_bracket).Trim(), true, out _t_judge) && _t_judge != BRIDAVEXJudgeChar.NONE)
            {
                // Strips the prefix and the outer brackets: for "OR(A:1;B:2)" the bracket is at 2
                // and the length is 11, so Substring(3, 7) yields "A:1;B:2".
                return _readGroup(_t_judge, _str.Substring(_t_bracket + 1, _str.Length - _t_bracket - 2));
            }

            // Unknown types and unparsable parameters come back null from readCondition, which has
            // already logged them.
            _AWCGBasicTutorialCondition _t_condition = _AWCGBasicTutorialCondition.readCondition(_str);
            if (null == _t_condition)
                return null;
            WCGTutorialConditionGroupObj _t_obj = new WCGTutorialConditionGroupObj();
            _t_obj.conditionObj = new WCGTutorialConditionObj();
            _t_obj.conditionObj.conditionType = _t_condition.conditionType;
            _t_obj.conditionObj.condition = _t_condition;
            return _t_obj;
        }

        private static WCGTutorialConditionGroupObj _readGroup(BRIDAVEXJudgeChar _judge, string _str)
        {
            WCGTutorialConditionGroupObj _t_group = new WCGTutorialConditionGroupObj();
            _t_group.judgeType = _judge;
            _t_group.childConditionList = new List<WCGTutorialConditionGroupObj>();
            List<string> _t_items = _splitItems(_str);
            for (int i = 0; i < _t_items.Count; i++)
            {
                WCGTutorialConditionGroupObj _t_child = _readItem(_t_items[i]);
                // One bad child drops the whole group, and the null then propagates through every
                // enclosing _readGroup.
                if (null == _t_child)
                {
                    Debug.LogError("教程条件组读取错误: " + _str);
                    return null;
                }
                _t_group.childConditionList.Add(_t_child);
            }
            return _t_group;
        }

        /// <summary>
        /// 按括号外的;分割
        /// </summary>
        private static List<string> _splitItems(string _str)
        {
            List<string> _t_items = new List<string>();
            int _t_depth = 0;
            int _t_start = 0;
            // Depth counts open brackets so that semicolons inside a nested group stay in one
            // item: "A:1;OR(B:2;C:3)" splits into "A:1" and "OR(B:2;C:3)".
            for (int i = 0; i < _str.Length; i++)
            {
                char _t_c = _str[i];
                if (_t_c == '(')
                    _t_depth++;
                else if (_t_c == ')')
                    _t_depth--;
                else if (_t_c == ';' && _t_depth == 0)
                {
                    _addItem(_t_items, _str.Substring(_t_start, i - _t_start));
                    _t_start = i + 1;
                }
            }
            // The text after the last top-level semicolon is the final item; with no semicolon it
            // is the whole string.
            _addItem(_t_items, _str.Substring(_t_start));
            return _t_items;
        }

        private static void _addItem(List<string> _items, string _item)
        {
            // Blank pieces, such as those from a trailing or doubled semicolon, are dropped, and
            // the rest are trimmed.
            if (_item.Trim().Length > 0)
                _items.Add(_item.Trim());
        }
    }
}
