/*
 * A tutorial UI scene with one shared instance. On entry it registers the novice guide dialogue
 * window for initial loading and loads all UI objects. Once loading finishes it pushes the window
 * name that TutorialMgr maps from the current view type. enterScene chooses the view type and
 * hasEnter before it either enters the scene or, if the scene is already entered, switches view
 * through enterView. A view change reaches _onEnterView, which stores the new type and refreshes.
 */
using GarvaFen;
namespace SLGGame
{
    public class GUISceneTutorial : _ATWCGBasicUIScene<GUISceneTutorial>
    {
        private SLGUIViewType _m_eViewType;
        protected override void _onEnterScene()
        {
            SlgUIMgr.instance.AddInitUIObj(SLGBasicUIWnd<GUIWndNoviceGuideDialogue, GUIMonoNoviceGuideDialogue>.instance);
            // setSceneInited is the completion callback, so the scene is marked inited only after
            // every registered UI object has loaded.
            SlgUIMgr.instance.loadAllObj(setSceneInited);
        }

        protected override void _onSceneInited()
        {
            _refreshView();
        }
        protected override void _onQuitScene()
        {
        }
        private bool hasEnter;
        protected void _refreshView()
        {
            // The map is keyed by the enum's int value. A view type with no entry pushes nothing,
            // and hasEnter set to true skips the push entirely.
            if (Singleton<TutorialMgr>.instance.ViewTypeToUIName.ContainsKey((int)_m_eViewType)&&!hasEnter)
            {
                string UIName = Singleton<TutorialMgr>.instance.ViewTypeToUIName[(int)_m_eViewType];
                SlgUIMgr.instance.PushWindow(UIName);
            }
        }

        public override SLGUISceneType sceneType
        {
            get { return SLGUISceneType.TUTORIAL; }
        }
        public override SLGUIViewType viewType
        {
            get { return _m_eViewType; }
        }
        public override bool needCheckTutorial
        {
            get { return true; }
        }

        public GUISceneTutorial() : base()
        {

        }
        
        //外部接口方法
        public void enterScene(SLGUIViewType _viewType, bool _hasEnter=false)
        {
            // NONE falls back first to the last stored view type, then to TUTORIAL if that is also
            // NONE. Calling enterScene(NONE) on a scene never given a view therefore opens
            // TUTORIAL.
            if (_viewType == SLGUIViewType.NONE)
            {
                _viewType = _m_eViewType;
            }
            if (_viewType == SLGUIViewType.NONE)
            {
                _viewType = SLGUIViewType.TUTORIAL;
            }
            // hasEnter is set before either branch, so the refresh that either path triggers
            // already sees the caller's choice.
            hasEnter = _hasEnter;
            if (isEntered)
            {
                enterView(_viewType);
            }
            else
            {
                // The view type must be stored before base.enterScene, because _refreshView reads
                // _m_eViewType once the scene is inited.
                _m_eViewType = _viewType;
                base.enterScene();
            }
        }
        protected override void _onEnterView(SLGUIViewType _viewType)
        {
            // Re-entering the current view returns early, so the same window is not pushed a
            // second time.
            if (_m_eViewType == _viewType)
            {
                return;
            }
            _m_eViewType = _viewType;
            _refreshView();
        }
        protected override void _onSceneCheckDone()
        {

        }
    }

}
