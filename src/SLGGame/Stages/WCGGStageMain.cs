using System;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 主关卡: 主城与大地图, 进入时进入主场景
    /// </summary>
    public class WCGGStageMain : _ATWCGBasicGameStage
    {
        private static WCGGStageMain _g_instance = new WCGGStageMain();

        public static WCGGStageMain instance
        {
            get
            {
                if (null == _g_instance)
                    _g_instance = new WCGGStageMain();
                return _g_instance;
            }
        }

        /// <summary>
        /// 进入完成(主场景初始化完成)时调用一次, 调用后清空
        /// </summary>
        public Action enterOverDelegate;

        /// <summary>
        /// 进入关卡时主场景要打开的视图
        /// </summary>
        private SLGUIViewType _m_eEnterViewType;

        protected WCGGStageMain()
        {
            _m_eEnterViewType = SLGUIViewType.NONE;
        }

        public override SLGStageType stageType
        {
            get { return SLGStageType.MAIN; }
        }

        public override bool needCheckTutorial
        {
            get { return true; }
        }

        /// <summary>
        /// 以指定视图进入关卡, 已在本关卡时只切换视图
        /// </summary>
        public void enterStage(SLGUIViewType _viewType)
        {
            if (isEntered && ALGameStageCore.instance.curGameStage == this)
            {
                WCGGUISceneMain.instance.enterScene(_viewType);
                return;
            }
            _m_eEnterViewType = _viewType;
            enterStage();
        }

        protected override void _onEnterStage()
        {
            WCGCameraController.instance.setCamera(SLGGameCommonInfo.instance.obj.mainCameraSettingInfo);
            PlayAudioMgr.instance.SetBackgroundAudioSnapShpts("Main");
            Singleton<PlayAudioMgr>.instance.playBackgroundMusic(RefData.GeneralTable.Instance.BGMCity);

            SLGUIViewType _t_viewType = _m_eEnterViewType;
            _m_eEnterViewType = SLGUIViewType.NONE;
            WCGGUISceneMain.instance.regInitDelegate(_onMainSceneInited);
            WCGGUISceneMain.instance.enterScene(_t_viewType);
        }

        private void _onMainSceneInited()
        {
            if (ALGameStageCore.instance.curGameStage != this)
                return;

            setStageInited();

            Action _t_delegate = enterOverDelegate;
            enterOverDelegate = null;
            if (null != _t_delegate)
                _t_delegate();
        }

        protected override void _onQuitStage()
        {
            WCGGUISceneMain.instance.quitScene();
        }
    }
}
