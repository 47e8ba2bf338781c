/*
 * Base for scene input handlers. Every touch callback is an empty virtual, so a subclass overrides
 * only the events it reacts to and ignores the rest. Update is called each frame alongside the
 * event callbacks.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 场景输入的处理者（城内、世界地图各一种）：WCGInputListener 把当前的触摸事件交给它。
    /// 每种事件默认不处理，子类只重写需要的。
    /// </summary>
    public abstract class _AWCGInput
    {
        /// <summary>
        /// The class is abstract and the constructor protected, so handlers exist only as
        /// subclasses.
        /// </summary>
        protected _AWCGInput()
        {
        }

        /// <summary>每帧调用</summary>
        public virtual void Update() { }
        /// <summary>按下（_press 为 true）或抬起</summary>
        public virtual void OnPress(GameObject _go, bool _press) { }
        public virtual void OnDragStart(GameObject _go, MouseOrTouch _touchInfo) { }
        public virtual void OnDragOver(GameObject _overGo, GameObject _dragGo) { }
        public virtual void OnDragOut(GameObject _outGo, GameObject _dragGo) { }
        public virtual void OnDrag(GameObject _go, Vector2 _delta, MouseOrTouch _touchInfo) { }
        public virtual void OnDragEnd(GameObject _go) { }
        public virtual void OnDrop(GameObject _dropGo, GameObject _dragGo) { }
        public virtual void OnClick(GameObject _go) { }
        public virtual void OnDoubleClick(GameObject _go) { }
        /// <summary>按住不放，_time 为已按住的秒数</summary>
        public virtual void OnContinuePress(GameObject _go, float _time) { }
        /// <summary>长按</summary>
        public virtual void OnHold(GameObject _go) { }
    }
}
