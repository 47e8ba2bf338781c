using GarvaFen;

namespace SLGGame
{
	/// <summary>
	/// 大地图选中格子的界面（空地、资源点、野怪、玩家城、世界城市）
	/// 进入主场景时与主界面一起预加载（WCGGUISceneMain），视图为 GUIMonoWorldMapSelect
	/// 视图里的 worldMapGrid 是大地图城池地块的模板：加载后交给 WorldMapGridCacheMgr 建缓存池，界面卸载时一起回收
	/// </summary>
	public class GUIWndWorldMapSelect : SLGBasicUIWnd<GUIWndWorldMapSelect, GUIMonoWorldMapSelect>
	{
        //地块缓存池由本界面建立
        private bool _m_bGridCacheInited;

		public GUIWndWorldMapSelect()
		:base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath
		{
			get
			{
                return GUIMonoWorldMapSelect.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
                return GUIMonoWorldMapSelect.objName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
                return SLGGameResModule.instance;
			}
		}

		protected override void _onWndInitDone()
		{
			if (null == wnd)
			{
				return;
			}
            if (null != wnd.worldMapGrid)
            {
                //模板被复制进缓存池，界面里的这份不显示
                WorldMapGridCacheMgr.instance.InitCache(wnd.worldMapGrid);
                _m_bGridCacheInited = true;
                ALUGUICommon.setGameObjEnable(wnd.worldMapGrid, false);
            }
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
            if (_m_bGridCacheInited)
            {
                WorldMapGridCacheMgr.instance.discard();
            }
            _m_bGridCacheInited = false;
		}
	}
}
