/*
 * Menu for one selected world-map tile. ShowSelect stores the coordinate and the object kind, then
 * showWnd runs _refreshSelect. _refreshSelect enables one panel per kind and fills it from the
 * world-map dictionaries keyed by that coordinate. Button handlers read the same stored coordinate
 * when clicked. Most action handlers copy the coordinate and close the main-screen menu through
 * SetWorldMapMenuType before opening another window or sending a request. World-city rank labels
 * are drawn from cached data, a rank list is requested, and the UPDATE_WORLDCITY_RANK handler,
 * registered only while shown, redraws them. The grid template is handed to the cache manager once
 * at init, and the cache is discarded with the window.
 */
using GarvaFen;
using GC2GS;
using UnityEngine;

namespace SLGGame
{
	/// <summary>
	/// 大地图选中格子的界面（空地、资源点、野怪、玩家城、世界城市），主界面的大地图菜单(SetWorldMapMenuType)打开与关闭它；
	/// 按钮打开格子上的东西的界面：出征(GUIWndTeamExpedition)、野怪、世界城市的地块、拜访、玩家信息、书签、分享（GUIWndPosShare）；
	/// 自己主城的回城与驻防信息；侦查敌人主城；召回在格子上的自己的队伍；迁城到空地
	/// 进入主场景时与主界面一起预加载（WCGGUISceneMain），视图为 GUIMonoWorldMapSelect
	/// 视图里的 worldMapGrid 是大地图城池地块的模板：加载后交给 WorldMapGridCacheMgr 建缓存池，界面卸载时一起回收
	/// </summary>
	public class GUIWndWorldMapSelect : SLGBasicUIWnd<GUIWndWorldMapSelect, GUIMonoWorldMapSelect>
	{
        //地块缓存池由本界面建立
        private bool _m_bGridCacheInited;
        //选中的格子与格子上的东西
        private Vector2 _m_vCoordinate;
        private WorldMapMenuResType _m_eResType;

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
            // Without a template no cache is built, and _onDiscard then leaves the cache manager
            // alone.
            if (null != wnd.worldMapGrid)
            {
                //模板被复制进缓存池，界面里的这份不显示
                WorldMapGridCacheMgr.instance.InitCache(wnd.worldMapGrid);
                _m_bGridCacheInited = true;
                // Hidden after InitCache has taken it.
                ALUGUICommon.setGameObjEnable(wnd.worldMapGrid, false);
            }
            // All six attack, garrison and gather buttons share one handler, and which button was
            // pressed is not passed on.
            foreach (GameObject _t_btn in new[] { wnd.btnEnemyAttack, wnd.btnGarrisonCityGuildMember, wnd.btnAttackMob, wnd.btnGather, wnd.btnWorldCityAttack, wnd.btnWorldCityGarrison })
                ALUGUICommon.combineBtnClick(_t_btn, _onClickExpedition);
            // These lambdas read _m_vCoordinate at click time, not when they are wired, so they
            // act on the latest selection. Mob info is filled in the showWnd callback, once the
            // window is loaded.
            ALUGUICommon.combineBtnClick(wnd.btnViewMob, _go => SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.showWnd(() => SLGBasicUIWnd<GUIWndMobInfo, GUIMonoMobInfo>.instance.RefreshMobInfo(_m_vCoordinate)));
            ALUGUICommon.combineBtnClick(wnd.btnWorldCityView, _go => GUIWndWorldGridInfo.instance.showWnd(() => GUIWndWorldGridInfo.instance.RefreshWorldGridInfo(_getWorldCity())));
            ALUGUICommon.combineBtnClick(wnd.visitBtn, _go => GuiWndVisitCity.instance.OpenWnd(_getWorldCity()));
            // Award opens with the player's own server id and the selected city's sid.
            ALUGUICommon.combineBtnClick(wnd.btnWorldCityAward, _go => GUIWndBestow.instance.OpenWnd(CharacterMgr.instance.ServerId, _getWorldCity().sid));
            ALUGUICommon.combineBtnClick(wnd.btnEnemyView, _onClickPlayerView);
            ALUGUICommon.combineBtnClick(wnd.btnViewCityGuildMember, _onClickPlayerView);
            ALUGUICommon.combineBtnClick(wnd.btnBookmark, _onClickBookmark);
            ALUGUICommon.combineBtnClick(wnd.btnWorldCityBookmark, _onClickBookmark);
            // Both share buttons pass the coordinate and the ground object ref found at it.
            foreach (GameObject _t_btn in new[] { wnd.btnShare, wnd.btnWorldCityShare })
                ALUGUICommon.combineBtnClick(_t_btn, _go => SLGBasicUIWnd<GUIWndPosShare, GUIMonoPosShare>.instance.OpenWnd(_m_vCoordinate, WorldMapMgr.instance.GetGroundMapObjectRef(_m_vCoordinate)));
            ALUGUICommon.combineBtnClick(wnd.btnHome, _go => SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.GoToMainCity(true, true));
            ALUGUICommon.combineBtnClick(wnd.btnGarrisionInfo, _onClickGarrisonInfo);
            ALUGUICommon.combineBtnClick(wnd.btnInvestigation, _onClickInvestigation);
            ALUGUICommon.combineBtnClick(wnd.btnMove, _onClickMove);
            // The recall buttons on the resource, ally-city and world-city panels all recall every
            // own march aimed at this coordinate.
            foreach (GameObject _t_btn in new[] { wnd.btnCallBack, wnd.btnCallBackCityGuildMember, wnd.btnWorldCityCallBack })
                ALUGUICommon.combineBtnClick(_t_btn, _onClickCallBack);
		}

        /// <summary>
        /// 显示选中的格子 _coordinate：格子上是什么(_resType)决定显示的部分；玩家城分自己的、盟友的与敌人的
        /// </summary>
        public void ShowSelect(Vector2 _coordinate, WorldMapMenuResType _resType)
        {
            // Stored before showWnd so _refreshSelect and every later click see this tile.
            _m_vCoordinate = _coordinate;
            _m_eResType = _resType;
            showWnd(_refreshSelect);
        }

        private void _refreshSelect()
        {
            // At most one of the five panels is enabled. A kind outside these five hides all of
            // them but still shows the position.
            ALUGUICommon.setGameObjEnable(wnd.goBlank, _m_eResType == WorldMapMenuResType.Space);
            ALUGUICommon.setGameObjEnable(wnd.goResPoint, _m_eResType == WorldMapMenuResType.Resource);
            ALUGUICommon.setGameObjEnable(wnd.goMob, _m_eResType == WorldMapMenuResType.Monster);
            ALUGUICommon.setGameObjEnable(wnd.goPlayerCity, _m_eResType == WorldMapMenuResType.PlayerCity);
            ALUGUICommon.setGameObjEnable(wnd.goWorldCity, _m_eResType == WorldMapMenuResType.WorldCity);
            // Coordinates are truncated to int for the label. For example, (12.0, 34.0) shows
            // "12,34".
            ALUGUICommon.setLabelTxt(wnd.txtPos, StringUtil.StringBuild((int)_m_vCoordinate.x, ",", (int)_m_vCoordinate.y));
            // These three kinds fill their panel and return. Only Space and PlayerCity go on
            // below.
            switch (_m_eResType)
            {
                case WorldMapMenuResType.Monster:
                    _refreshMonster();
                    return;
                case WorldMapMenuResType.Resource:
                    _refreshResource();
                    return;
                case WorldMapMenuResType.WorldCity:
                    _refreshWorldCity();
                    return;
            }

            GC2GS_WorldCityUserInfo _t_user;
            // Space, or a player city missing from UserDic, stops here and leaves the self, ally
            // and enemy sub-panels untouched.
            if (_m_eResType != WorldMapMenuResType.PlayerCity || !WorldMapResource.instance.UserDic.TryGetValue(_m_vCoordinate, out _t_user))
                return;
            //没有公会的玩家互为敌人
            bool _t_self = _t_user.getUid() == CharacterMgr.instance.PlayerId;
            // Exactly one of self, ally and enemy comes out true. Self is checked first, ally
            // needs a matching non-zero guild id, and everything else is enemy.
            bool _t_guildMember = !_t_self && _t_user.getGuildId() != 0 && _t_user.getGuildId() == CharacterMgr.instance.GuildId;
            ALUGUICommon.setGameObjEnable(wnd.goPlayerCitySelf, _t_self);
            ALUGUICommon.setGameObjEnable(wnd.goPlayerCityGuildMember, _t_guildMember);
            ALUGUICommon.setGameObjEnable(wnd.goPlayerCityEnemy, !_t_self && !_t_guildMember);
            ALUGUICommon.setLabelTxt(wnd.txtPlayerName, TransitionUtil.GetNameWithGuildCode(_t_user.getGuildCode(), _t_user.getName()));
        }

        /// <summary>
        /// 野怪：名字、等级、剩余队伍数、推荐战力与描述
        /// </summary>
        private void _refreshMonster()
        {
            MonsterInfo _t_info;
            // Nothing is written when the coordinate has no monster entry.
            if (!WorldMapResource.instance.MonsterDic.TryGetValue(_m_vCoordinate, out _t_info))
                return;
            ALUGUICommon.setLabelTxt(wnd.txtMobName, SLGLanguageSqlite.instance.GetLanguage(_t_info.MonsterRef.NameKey));
            ALUGUICommon.setLabelTxt(wnd.txtMobLv, SLGLanguageSqlite.instance.getLanguage("Level", _t_info.MonsterRef.Level));
            // Remaining count over the table's queue count; 2 left of 5 shows "2/5".
            ALUGUICommon.setLabelTxt(wnd.txtMobTimes, StringUtil.StringBuild(_t_info.RemainNum, "/", _t_info.MonsterRef.QueueNum));
            ALUGUICommon.setLabelTxt(wnd.txtMobPower, _t_info.MonsterRef.RecommendPower);
            ALUGUICommon.setLabelTxt(wnd.txtMobDes, SLGLanguageSqlite.instance.GetLanguage(_t_info.MonsterRef.Des));
        }

        /// <summary>
        /// 资源点：种类、等级与剩余储量
        /// </summary>
        private void _refreshResource()
        {
            ResourceInfo _t_info;
            if (!WorldMapResource.instance.ResourceDic.TryGetValue(_m_vCoordinate, out _t_info))
                return;
            // The live entry gives the store. The resource's kind and level come from the
            // ground-object table through RefId, and a missing ref stops here.
            GroundMapObjectRef _t_ref = WorldMapMgr.instance.GetGroundMapObjectRef(_t_info.RefId);
            if (null == _t_ref)
                return;
            ALUGUICommon.setLabelTxt(wnd.txtResourceName, GroundMapObjectRef.GetObjectElementName(_t_ref.mapObjectElement));
            ALUGUICommon.setLabelTxt(wnd.txtLevel, SLGLanguageSqlite.instance.getLanguage("Level", _t_ref.level));
            // Store is truncated to int for display.
            ALUGUICommon.setLabelTxt(wnd.txtResNum, (int)_t_info.Store);
        }

        /// <summary>
        /// 世界城市：名字、等级、坐标、所属公会与城墙耐久
        /// </summary>
        private void _refreshWorldCity()
        {
            // The city is found through the ground object at the coordinate and its relateId.
            WorldCityInfo _t_city = _getWorldCity();
            ALUGUICommon.setLabelTxt(wnd.txtWorldCityName, SLGLanguageSqlite.instance.GetLanguage(_t_city.refData.Name));
            ALUGUICommon.setLabelTxt(wnd.txtWorldCityLv, SLGLanguageSqlite.instance.getLanguage("Level", _t_city.level));
            ALUGUICommon.setLabelTxt(wnd.txtWorldCityPos, StringUtil.StringBuild(_t_city.refData.PosX, ",", _t_city.refData.PosY));
            ALUGUICommon.setLabelTxt(wnd.txtBelongGuild, WorldMapCityMgr.instance.GetBelongGuildString(_t_city));
            ALUGUICommon.setLabelTxt(wnd.txtPowerValue, _t_city.refData.PowerValue);
            int _t_hp = _t_city.refDataLevel.Hp;
            // A zero max HP gives an empty slider instead of dividing by zero. For example, 300 of
            // 1200 durability gives 0.25 and "300/1200".
            ALUGUICommon.setSliderScale(wnd.sliderSubWallDurable, _t_hp == 0 ? 0f : _t_city.wallRemainDurable / (float)_t_hp);
            ALUGUICommon.setLabelTxt(wnd.txtSubWallDurable, StringUtil.StringBuild(_t_city.wallRemainDurable, "/", _t_hp));
            //城市奖励由占领它的本公会分配（奖励只有主城有）
            ALUGUICommon.setGameObjEnable(wnd.btnWorldCityAward, _t_city.ownGuildId != 0 && _t_city.ownGuildId == CharacterMgr.instance.GuildId
                && WorldMapCityMgr.instance.awardList.ContainsKey(_t_city.sid));
            // Rank labels are drawn from cached data first. Then a fresh list is requested, whose
            // arrival the registered UPDATE_WORLDCITY_RANK handler redraws.
            _refreshWorldCityRank(null);
            WorldMapCityMgr.instance.ReqWorldCityRankList(_t_city.sid);
        }

        /// <summary>
        /// 世界城市的首伤公会、城墙伤害与击杀守军的第一名（05-40 回包后刷新）
        /// </summary>
        private void _refreshWorldCityRank(object _obj)
        {
            // The rank message can arrive after the view was unloaded or after another kind of
            // tile was selected; both cases return.
            if (null == wnd || _m_eResType != WorldMapMenuResType.WorldCity)
                return;
            WorldCityInfo _t_city = _getWorldCity();
            // Each label falls back to the Unbelone text: the guild when firstGuildId is 0, and
            // the two lists when empty.
            string _t_none = SLGLanguageSqlite.instance.getLanguage("Unbelone");
            ALUGUICommon.setLabelTxt(wnd.txtGuildTop, _t_city.firstGuildId != 0 ? TransitionUtil.GetNameWithGuildCode(_t_city.firstGuildCode, _t_city.firstGuildName) : _t_none);
            ALUGUICommon.setLabelTxt(wnd.txtWallTop, _t_city.wallTopList.Count > 0 ? _t_city.wallTopList[0].name : _t_none);
            ALUGUICommon.setLabelTxt(wnd.txtKillTop, _t_city.killTopList.Count > 0 ? _t_city.killTopList[0].name : _t_none);
        }

        /// <summary>
        /// 出征到选中的格子：关闭菜单，出征界面从第一支队伍开始
        /// </summary>
        private void _onClickExpedition(GameObject _go)
        {
            // Captured into a local so the lambda, which runs once the expedition window is shown,
            // targets this tile even if _m_vCoordinate changes in between.
            Vector2 _t_coordinate = _m_vCoordinate;
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
            GUIWndTeamExpedition.instance.showWnd(() => GUIWndTeamExpedition.instance.InitGroundMapInfo(ViewMarchingType.None, _t_coordinate, 0));
        }

        /// <summary>
        /// 自己主城的驻防：关闭菜单，取驻防列表；有盟友驻防时打开驻防队伍界面，否则提示（同城墙的驻防按钮）
        /// </summary>
        private void _onClickGarrisonInfo(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
            // The garrison list is fetched first, and the count is checked in the reply, so it
            // reflects the list just received.
            WorldMapMgr.instance.RequestGetGarrisonList(() =>
            {
                if (WorldMapMgr.instance.OtherPlayerGarrisonCount == 0)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("NotAllianceGarrison"));
                    return;
                }
                SLGBasicUIWnd<GUIWndTeamGarrisonManage, GUIMonoTeamGarrisonManage>.instance.showWnd();
            });
        }

        /// <summary>
        /// 迁城到选中的空地：关闭菜单，请服务器迁城（高级迁城道具）
        /// </summary>
        private void _onClickMove(GameObject _go)
        {
            // Captured before any check; the request below uses this copy.
            Vector2 _t_coordinate = _m_vCoordinate;
            //没有高级迁城道具时提示缺少道具（如出征缺少讨伐令时）
            int _t_itemId = ItemMgr.instance.GetItemID(SLGGame.RefData.EnumItemType.SeniorMoveRoll);
            // Fewer than one SeniorMoveRoll item shows LackOfItem with that item's name. In that
            // case nothing is sent and the menu stays open.
            if (ItemMgr.instance.GetItemCount(_t_itemId) < 1)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("LackOfItem",
                    SLGLanguageSqlite.instance.getLanguage(SLGGame.RefData.ItemTable.ItemsByKey(_t_itemId).NameKey)));
                return;
            }
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
            WorldMapMgr.instance.RequestMoveMyCity(_t_coordinate);
        }

        /// <summary>
        /// 侦查选中的玩家主城：关闭菜单，问服务器侦查的时间（InsightEyeMgr.RecSpyTarget 打开侦查确认界面）
        /// </summary>
        private void _onClickInvestigation(GameObject _go)
        {
            Vector2 _t_coordinate = _m_vCoordinate;
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
            InsightEyeMgr.instance.ReqSpyTarget(_t_coordinate);
        }

        /// <summary>
        /// 召回：在选中的格子上（采集、驻防盟友主城或王城地块）的自己的队伍返回主城
        /// </summary>
        private void _onClickCallBack(GameObject _go)
        {
            Vector2 _t_coordinate = _m_vCoordinate;
            SLGBasicUIWnd<GUIWndMain, GUIMonoMain>.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
            // Every own march whose server target equals this tile is cancelled, so several teams
            // on one tile are all recalled by one click. No match sends nothing.
            foreach (MyWorldMarchInfo _t_march in BattleTeamMgr.instance.GetGetMyMarchList())
            {
                if (_t_march.SeverTargetPos == _t_coordinate)
                    WorldMapMgr.instance.RequestMarchCancle(_t_march.SeverMarchInfo.getTeamId());
            }
        }

        private void _onClickPlayerView(GameObject _go)
        {
            GC2GS_WorldCityUserInfo _t_user;
            // Opens the player view only when UserDic has a city at the tile.
            if (WorldMapResource.instance.UserDic.TryGetValue(_m_vCoordinate, out _t_user))
                SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>.instance.OpenWindow(_t_user.getUid());
        }

        private void _onClickBookmark(GameObject _go)
        {
            // The bookmark uses the truncated tile and the player's own server id.
            GC2GS_PositionInfo _t_pos = new GC2GS_PositionInfo();
            _t_pos.setX((int)_m_vCoordinate.x);
            _t_pos.setY((int)_m_vCoordinate.y);
            _t_pos.setServerId(CharacterMgr.instance.ServerId);
            GC2GS_BookmarkInfo _t_info = new GC2GS_BookmarkInfo();
            _t_info.setPos(_t_pos);
            GUIWndBookmarks.instance.OpenBookmarksWnd(_t_info, false);
        }

        /// <summary>
        /// 选中的世界城市(格子上的城池物件所属的城池)
        /// </summary>
        private WorldCityInfo _getWorldCity()
        {
            return WorldMapCityMgr.instance.WorldCityDic[WorldMapMgr.instance.GetGroundMapObjectRef(_m_vCoordinate).relateId];
        }

		protected override void _onShowWnd()
		{
            // Paired with the same delegate in _onHideWnd, so rank replies are handled only while
            // the window is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_RANK, _refreshWorldCityRank);
		}

		protected override void _onHideWnd()
		{
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_RANK, _refreshWorldCityRank);
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
            // Only a cache this window built is torn down; the flag is cleared either way.
            if (_m_bGridCacheInited)
            {
                WorldMapGridCacheMgr.instance.discard();
            }
            _m_bGridCacheInited = false;
		}
	}
}
