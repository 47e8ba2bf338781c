/*
 * Base for game windows. It keeps one lazily created instance per window class and routes every
 * show and hide through UIMgrShow and UIMgrHide. That keeps the opened flag and the last close
 * time in step however the window is opened or closed. UIName defaults to the class name and
 * UINameId to its hash.
 */
using System;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 游戏界面逻辑对象基类
    /// 每个界面类一个实例(instance)，以界面名登记，由界面管理器打开与关闭
    /// </summary>
    /// <typeparam name="T">界面逻辑对象类型</typeparam>
    /// <typeparam name="M">界面对象脚本类型</typeparam>
    public abstract class SLGBasicUIWnd<T, M> : ALBasicHotFixWnd<M>, IUIController
        where T : _AALBasicLoadObj, IUIController, new()
        where M : _AALBasicUIWndMono
    {
        /// <summary>
        /// Static per closed generic type, so each window class T has its own single instance.
        /// </summary>
        private static T _g_instance;

        public static T instance
        {
            get
            {
                if (null == _g_instance)
                {
                    // Made on first access with new T(); T is expected to be the class deriving
                    // from this one.
                    _g_instance = new T();
                }
                return _g_instance;
            }
        }

        //经界面管理器打开且未关闭
        private bool _m_bIsOpened;
        private DateTime _m_dtLastCloseTime;

        protected SLGBasicUIWnd(EALUIWndLayer _wndLayer)
            : base(_wndLayer)
        {
            _m_bIsOpened = false;
            // Before the first close, LastCloseTime holds the construction time.
            _m_dtLastCloseTime = DateTime.Now;
        }

        /// <summary>
        /// 界面名，默认为界面类名
        /// </summary>
        public virtual string UIName
        {
            get { return typeof(T).Name; }
        }

        public virtual int UINameId
        {
            get { return UIName.GetHashCode(); }
        }

        public virtual GUISceneType SceneType
        {
            get { return GUISceneType.Normal; }
        }

        /// <summary>
        /// 界面是否显示中
        /// </summary>
        public bool IsShow
        {
            get { return isShow; }
        }

        public bool isOpened
        {
            get { return _m_bIsOpened; }
        }

        public DateTime LastCloseTime
        {
            get { return _m_dtLastCloseTime; }
        }

        public void UIMgrShow(Action _delegate)
        {
            // The flag is set before the base show runs.
            _m_bIsOpened = true;
            base.showWnd(_delegate);
        }

        public void UIMgrHide(Action _delegate)
        {
            _m_bIsOpened = false;
            // Every hide records the time, even if the window was not open.
            _m_dtLastCloseTime = DateTime.Now;
            // The base hide is called directly: its hideWnd(Action) form would come back here
            // through the virtual hideWnd().
            base.hideWnd();
            // The callback runs after the base hide returns.
            if (null != _delegate)
                _delegate();
        }

        /// <summary>
        /// 界面资源默认由游戏资源模块加载(LuaBasicWnd等未另行指定的界面)
        /// </summary>
        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// 打开界面(界面的数据已设置好时)：显示界面
        /// </summary>
        public void OpenWnd()
        {
            showWnd();
        }

        /// <summary>
        /// 返回：关闭本界面
        /// </summary>
        protected void OnReturn()
        {
            hideWnd();
        }

        public override void showWnd(Action _delegate = null)
        {
            // Overriding both the show and hide forms routes plain showWnd and hideWnd calls
            // through the bookkeeping above, including those made by OnReturn and OpenWnd.
            UIMgrShow(_delegate);
        }

        public override void hideWnd()
        {
            UIMgrHide(null);
        }

        public override void hideWnd(Action _delegate)
        {
            UIMgrHide(_delegate);
        }
    }
}
