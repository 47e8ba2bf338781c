/*
 * Keeps a stack of UI names that tracks which window is on top. Push adds a name or, when the name
 * is already present, pops everything above it so it becomes the top again. Pop and Peek read the
 * top, and DeleteUINameFromContext removes a name from any depth. Logging runs only when
 * SlgUIMgr.instance.debugMode is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// ui系统上下文栈
    /// </summary>
    public sealed class UIContext : IUIContext
    {
        Stack<string> _m_stack;
        /// <summary>
        /// Scratch list used by DeleteUINameFromContext and cleared at the start of each call.
        /// </summary>
        private List<string> tempList;

        public UIContext()
        {
            _m_stack = new Stack<string>();
            tempList = new List<string>();
        }


        /// <summary>
        /// 出栈
        /// </summary>
        public string Pop()
        {
            // Stack.Pop throws InvalidOperationException on an empty stack; unlike Peek, there is
            // no empty check here.
            string name = _m_stack.Pop();
            if(SlgUIMgr.instance.debugMode)
                UnityEngine.Debug.LogFormat("----<color=yellow>{0} 出栈</color>",name);
         
            return name;
        }

        /// <summary>
        /// 入栈
        /// </summary>
        public void Push(string _uiName)
        {
            if (string.IsNullOrEmpty(_uiName))
                return;

            if (_m_stack.Contains(_uiName))
            {
                if(SlgUIMgr.instance.debugMode)
                    UnityEngine.Debug.LogFormat("----<color=yellow>栈中已经存在 {0}，把 {0} 设置为栈顶 </color>", _uiName);

                // Example: stack A, B, C with C on top; Push("A") pops C, then B, and stops at A,
                // so nothing new is pushed and no duplicate is created. The Peek match ignores
                // case.
                while (_m_stack.Count > 0)
                {
                    string name = _m_stack.Peek();
                    if (string.Compare(name, _uiName, true) == 0)
                        break;
                    Pop();
                }
            }
            else
            {
                _m_stack.Push(_uiName);
                if (SlgUIMgr.instance.debugMode)
                    UnityEngine.Debug.LogFormat("----<color=yellow>{0} 入栈</color>", _uiName);
            }    
        }

        /// <summary>
        /// 获得栈顶UI，只查看不出栈
        /// </summary>
        public string Peek()
        {
            if (_m_stack.Count == 0)
                return string.Empty;

            return _m_stack.Peek();
        }

        public int Count { get { return _m_stack.Count; } }
        public bool Contains(string _uiName)
        {
            return _m_stack.Contains(_uiName);
        }

        /// <summary>
        /// Enumerates from top to bottom, in the same order Stack uses.
        /// </summary>
        public IEnumerator<string> GetEnumerator { get { return _m_stack.GetEnumerator(); } }
      
        public void Clear()
        {
            _m_stack.Clear();
        }

        /// <summary>
        /// 调试模式下，出栈的可能是一个被遮挡的对话框，该对话框比较特殊，应该被删除
        /// </summary>
        public void DeleteUINameFromContext(string _uiName)
        {
            if (!_m_stack.Contains(_uiName))
                return;

            if (SlgUIMgr.instance.debugMode)
                UnityEngine.Debug.LogFormat("----<color=red>{0} 出栈时并不在栈顶，从栈中删除{0} 重建ui堆栈</color>",_uiName);

            tempList.Clear();

            // Enumeration runs top to bottom, so tempList ends up top-first, and every entry equal
            // to the name is skipped.
            var iter = _m_stack.GetEnumerator();
            while (iter.MoveNext())
            {
                string uiName = iter.Current;
                if (string.Compare(_uiName, uiName) == 0)
                    continue;

                tempList.Add(uiName);
            }

            _m_stack.Clear();

            // Pushing from the last index back restores the original order. Example: A, B, C with
            // C on top, delete B: tempList is [C, A], so A is pushed and then C, leaving A, C with
            // C on top.
            for (int i = tempList.Count - 1; i >= 0; i--)
            {
                _m_stack.Push(tempList[i]);
            }
        }
    }
}
