using UnityEngine;
using UnityEngine.EventSystems;

namespace GarvaFen
{
    /// <summary>
    /// 游戏主对象基类
    /// 驱动主循环任务、协程处理对象以及界面层级信息
    /// </summary>
    public abstract class _AALMonoMain : MonoBehaviour
    {
        /// <summary>
        /// 界面点击回调，参数为点中的对象
        /// </summary>
        public delegate void SLGRaycasterDelegate(GameObject _clickGo);

        private static _AALMonoMain _g_instance = null;

        /// <summary>
        /// 当前的主对象
        /// </summary>
        public static _AALMonoMain instance
        {
            get
            {
                return _g_instance;
            }
        }

        /// <summary>
        /// 当前网络状态
        /// </summary>
        public static NetworkReachability internetReachability
        {
            get
            {
                return Application.internetReachability;
            }
        }

        /// <summary>
        /// 全屏画布
        /// </summary>
        public Canvas fullCanvas;
        /// <summary>
        /// 界面事件系统
        /// </summary>
        public EventSystem uiEventSystem;
        /// <summary>
        /// 界面根节点
        /// </summary>
        public RectTransform uiRootRectTrans;
        /// <summary>
        /// 界面各层级信息
        /// </summary>
        public ALUILayerInfo[] uiLayerInfos;

        private int _m_iScreenWidth;
        private int _m_iScreenHeight;

        protected void OnEnable()
        {
            // Set here rather than in Awake, which the game's main object declares for itself.
            _g_instance = this;
            _m_iScreenWidth = Screen.width;
            _m_iScreenHeight = Screen.height;
            ALCoroutineDealerMgr.instance._startWaitingCoroutine();
        }

        protected void Start()
        {
            _onStart();
        }

        protected void Update()
        {
            if (_m_iScreenWidth != Screen.width || _m_iScreenHeight != Screen.height)
            {
                _m_iScreenWidth = Screen.width;
                _m_iScreenHeight = Screen.height;
                onClientScreenOnSize(_m_iScreenWidth, _m_iScreenHeight);
            }

            ALMonoTaskMgr.instance._dealMonoTask();

            ALMonoTaskMgr.instance._dealGuiMonoTask();
            _onPreGuiUpdate();
            // There is no immediate-mode GUI here to catch the mouse, so the mouse always goes
            // to the game.
            _dealMouseActionWhenALGUIDidNotCatchMouse();

            _onUpdate();
        }

        protected void LateUpdate()
        {
            ALMonoTaskMgr.instance._dealLaterMonoTask();
        }

        protected void OnDestroy()
        {
            if (_g_instance == this)
            {
                _g_instance = null;
            }
        }

        /// <summary>
        /// 获取界面层级的根节点，未设置层级时使用界面根节点
        /// </summary>
        public Transform getUILayerRoot(EALUIWndLayer _layer)
        {
            if (null != uiLayerInfos)
            {
                for (int i = 0; i < uiLayerInfos.Length; i++)
                {
                    if (null != uiLayerInfos[i] && uiLayerInfos[i].layer == _layer && null != uiLayerInfos[i].layerRootGo)
                        return uiLayerInfos[i].layerRootGo;
                }
            }
            return uiRootRectTrans;
        }

        /// <summary>
        /// 获取界面层级的画布，未设置层级时使用全屏画布
        /// </summary>
        public Canvas getLayerCanvas(EALUIWndLayer _layer)
        {
            if (null != uiLayerInfos)
            {
                for (int i = 0; i < uiLayerInfos.Length; i++)
                {
                    if (null != uiLayerInfos[i] && uiLayerInfos[i].layer == _layer && null != uiLayerInfos[i].cavasObj)
                        return uiLayerInfos[i].cavasObj;
                }
            }
            return fullCanvas;
        }

        /// <summary>
        /// 将屏幕坐标转换为以界面根节点中心为原点的界面坐标
        /// </summary>
        public Vector3 swapUIVector(Vector3 _screenPos)
        {
            if (null == uiRootRectTrans || Screen.width <= 0 || Screen.height <= 0)
                return new Vector3(_screenPos.x - Screen.width * 0.5f, _screenPos.y - Screen.height * 0.5f, 0);

            Rect _t_rect = uiRootRectTrans.rect;
            // For example, the screen centre maps to (0, 0) and the right edge to half the root's
            // width, whatever the screen resolution.
            return new Vector3((_screenPos.x / Screen.width - 0.5f) * _t_rect.width, (_screenPos.y / Screen.height - 0.5f) * _t_rect.height, 0);
        }

        /// <summary>
        /// 屏幕尺寸变化
        /// </summary>
        public abstract void onClientScreenOnSize(int _newWidth, int _newHeight);

        protected abstract void _onStart();
        protected abstract void _onPreGuiUpdate();
        protected abstract void _onUpdate();
        protected abstract void _onALGUICatchMouse();
        protected abstract void _dealMouseActionWhenALGUIDidNotCatchMouse();
    }
}
