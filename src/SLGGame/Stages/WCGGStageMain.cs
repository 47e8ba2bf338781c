/*
 * Main game stage for the city and the world map. Entering sets the camera and audio, loads the
 * main engine scene and then the city map. Once the map is loaded, it places the buildings,
 * registers _onMainSceneInited and opens the main UI scene in the requested view. The stage is
 * marked inited only when that UI scene calls back, and the one-shot enterOverDelegate runs at
 * that point. Quitting releases the city input and both scenes.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 主关卡: 主城与大地图, 进入时加载主场景(引擎场景), 主城的地图与建筑就位后进入主场景的视图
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
            // Stays NONE until enterStage(viewType) stores a view.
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
            // When this stage is already current and entered, only the view switches; the scene
            // and map are not loaded again.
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

            // The requested view is taken and reset at once, so a later plain entry does not reuse
            // it.
            SLGUIViewType _t_viewType = _m_eEnterViewType;
            _m_eEnterViewType = SLGUIViewType.NONE;
            _ATWCGBasicTDScene<WCGGTDSceneNormal>.instance.enterScene(WCGGTDSceneNormal.mainSceneIndex, () =>
            {
                Singleton<CityMapModel>.instance.LoadMap(() =>
                {
                    // This check runs after the asynchronous map load, so if another stage became
                    // current in the meantime, the city is not built.
                    if (ALGameStageCore.instance.curGameStage != this)
                        return;
                    _buildCity();
                    WCGGUISceneMain.instance.regInitDelegate(_onMainSceneInited);
                    WCGGUISceneMain.instance.enterScene(_t_viewType);
                });
            }, false);
        }

        /// <summary>
        /// 主城: 建筑登记进加载好的地图格子, 建筑视图建在主场景的主城根节点下, 建筑上方的气泡, 城内的触摸交给 CityInputListener
        /// </summary>
        private void _buildCity()
        {
            // Buildings are written into the map grid before their views are built. This needs the
            // map loaded by LoadMap, which is why _buildCity runs inside its callback.
            List<BaseBuildingModel> _t_list = Singleton<CityBuildModel>.instance.GetBuildingInfo();
            for (int i = 0; i < _t_list.Count; i++)
                Singleton<CityMapModel>.instance.SetMapTerrainInfo(_t_list[i]);
            // Release comes before Init, so entering again does not keep building views or bubbles
            // from the previous visit.
            Singleton<CityBuildMgr>.instance.Release();
            Singleton<CityBuildMgr>.instance.Init(WCGGUISceneMain.instance.MainCityRoot.transform);
            Singleton<BuildingBubbleMgr>.instance.Release();
            Singleton<BuildingBubbleMgr>.instance.Init();
            Singleton<BuildingBubbleMgr>.instance.InitData();
            WCGInputListener.instance.currentInput = new CityInputListener();
        }

        private void _onMainSceneInited()
        {
            if (ALGameStageCore.instance.curGameStage != this)
                return;

            setStageInited();
            UnityEngine.Debug.Log("---进入主关卡: " + WCGGUISceneMain.instance.viewType);

            // The delegate is cleared before it is invoked, so it runs once per entry.
            Action _t_delegate = enterOverDelegate;
            enterOverDelegate = null;
            if (null != _t_delegate)
                _t_delegate();
        }

        protected override void _onQuitStage()
        {
            // Input is cleared only if it is still the city listener, so an input listener set by
            // other code is left in place.
            if (WCGInputListener.instance.currentInput is CityInputListener)
                WCGInputListener.instance.currentInput = null;
            WCGGUISceneMain.instance.quitScene();
            _ATWCGBasicTDScene<WCGGTDSceneNormal>.instance.quitScene();
        }
    }
}
