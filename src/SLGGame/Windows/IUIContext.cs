/*
 * Works on window name strings: push, pop and peek at the top, count, membership test, clear,
 * removal of a given name, and an enumerator property.
 */
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// 界面名栈
    /// </summary>
    public interface IUIContext
    {
        string Pop();
        void Push(string _uiName);
        string Peek();
        int Count { get; }
        bool Contains(string _uiName);
        IEnumerator<string> GetEnumerator { get; }
        void Clear();
        void DeleteUINameFromContext(string _uiName);
    }
}
