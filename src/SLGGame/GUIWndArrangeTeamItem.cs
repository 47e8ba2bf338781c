/*
 * Drives one team row of the team-arrangement list: it shows whether the team is locked by player
 * level, whether it is selected, and what the team is doing right now. InitInfoShow stores the
 * team index, works out the lock and subscribes to the selection and march-speed broadcasts, then
 * calls StageChange. StageChange clears the row and fills it from either the client's simulated
 * march or the server march record. It also starts one of two per-second handlers: CountDownTime
 * for travel and visit timers, or ShowCollectTime for gathering progress. The private fields carry
 * the timer and gathering state between those ticks, and _onHideWnd drops every subscription.
 */
using GarvaFen;
using SLGGame.RefData;
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// Hotfix and LuaCallCSharp are XLua attributes, so Lua scripts can patch this class and call
    /// its members.
    /// </summary>
    [Hotfix]
    [XLua.LuaCallCSharp]
    public class GUIWndArrangeTeamItem : GarvaFen._ATALBasicUISubWnd<GUIMonoArrangeTeamItem>
    {
        /// <summary>
        /// The team slot this row shows. Selection broadcasts and march-speed messages are compared
        /// against it, and it is the key for every BattleTeamMgr lookup in StageChange.
        /// </summary>
        private int _teamIndex = 0; 

		/// <summary>
		/// 倒计时多少秒
		/// </summary>		
		private int _countDown = 0;
        /// <summary>
        /// 总共时间
        /// </summary>
        private int _needTime = 0;

        /// <summary>
        /// 总共采集时间
        /// </summary>
        private int _needGatherTime = 0;

        /// <summary>
        /// 已经采集时间
        /// </summary>
        private int _spendGatherTime = 0;

        /// <summary>
        /// 采集速度
        /// </summary>
        private float _gatherSpeed = 0f;

        /// <summary>
        /// 采集权重
        /// </summary>
        private float _m_GatherWeight;

        /// <summary>
        /// 是否解锁队伍
        /// </summary>
        private bool _m_IsLock;
        /// <summary>
        /// 解锁等级
        /// </summary>
        private int _m_LimitLevel;


        /// <summary>
        /// Sprite wrapper around wnd.imgResource, built in _onWndInitDone. The gathering branches
        /// set its texture to the icon of the resource item. _onReset releases only that texture,
        /// while _onDiscard disposes of the whole wrapper.
        /// </summary>
        private WCGGuiWndSprite _m_ImgResource;

        /// <summary>
        /// The base class takes the mono view, and every member below reaches its widgets through
        /// wnd.
        /// </summary>
        public GUIWndArrangeTeamItem(GUIMonoArrangeTeamItem _wnd) : base(_wnd)
        {

        }

        #region implemented abstract members of _ATALBasicUISubWnd

        /// <summary>
        /// Runs once the view is ready. It wraps the resource image and routes clicks on the select
        /// button to BtnSelectedOnClick.
        /// </summary>
        protected override void _onWndInitDone()
        {
            _m_ImgResource = new WCGGuiWndSprite(wnd.imgResource);
            ALUGUICommon.combineBtnClick(wnd.btnSelected, BtnSelectedOnClick);
        }

        /// <summary>
        /// Nothing is drawn on show; InitInfoShow and StageChange fill the row.
        /// </summary>
        protected override void _onShowWnd()
        {

        }
        #endregion

        #region Event Function
        /// <summary>
        /// Handler for the team-selection broadcast that every row receives. The payload must be a
        /// boxed int, or the cast throws InvalidCastException. Only the row whose _teamIndex equals
        /// the payload turns its selected marker on, and all other rows turn theirs off.
        /// </summary>
        private void UpdateTeamArrangeselect(object _objs)
		{
			int index1    = (int)_objs;

            ALUGUICommon.setGameObjEnable(wnd.goSelected, index1 == _teamIndex);
		}

		/// <summary>
		/// A locked row only shows a tip with the unlock level and sends nothing. An unlocked row
		/// broadcasts its own index, which comes back through UpdateTeamArrangeselect to this row
		/// and all the others.
		/// </summary>
		private void BtnSelectedOnClick( GameObject _go)
		{
            if (_m_IsLock)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ArrayUnlockTips", _m_LimitLevel));
                return;
            }

            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT, _teamIndex);
		}

		#endregion

		/// <summary>
		/// Must be called before the row is used, because StageChange and both message handlers
		/// read _teamIndex. The index is stored first for that reason.
		/// </summary>
		public void InitInfoShow(int _index)
		{
            _teamIndex = _index;

            // The lock follows the player's level against the table's unlock level for this slot.
            // For example, with an unlock level of 10 and a player at level 9, _m_IsLock is true
            // and the lock overlay shows; at level 10 the row is unlocked.
            _m_LimitLevel = GeneralTable.Instance.ArrayUnlockLevel(_index);
            _m_IsLock = Singleton<CharacterMgr>.instance.PlayerLevel < _m_LimitLevel;
            ALUGUICommon.setGameObjEnable(wnd.goLock, _m_IsLock);

            // Each handler is unregistered and then registered again, so calling InitInfoShow a
            // second time on the same row leaves one registration, not two.
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT, UpdateTeamArrangeselect);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT, UpdateTeamArrangeselect);

            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE, UpdateMarchSpeed);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE, UpdateMarchSpeed);

            StageChange();
        }

        /// <summary>
        /// Clears the row's subscriptions by reusing the hide logic, so nothing keeps calling into
        /// this row afterwards.
        /// </summary>
        public void ResetInfo()
        {
            _onHideWnd();
        }

        /// <summary>
        /// 行军速度发生变化
        /// </summary>
        /// <param name="_objs"></param>
        private void UpdateMarchSpeed(object _objs)
        {
            // The payload must be a SlgMsgMarchMySpeedManageChg. Messages for other teams are
            // ignored.
            SlgMsgMarchMySpeedManageChg objs = (SlgMsgMarchMySpeedManageChg)_objs;

            if (_teamIndex == objs.teamID)
            {
                // Only the remaining seconds are replaced; _needTime keeps the value from the last
                // StageChange, so the slider is measured against that total.
                _countDown = objs.overTime;
                TimeExhibition();
            }
        }

        /// <summary>
        /// Rebuilds the status part of the row from the current march state, and it can be called
        /// again whenever that state changes. It first hides the optional groups and stops both
        /// timers, and then the chosen branch turns back on only what it fills. A state change
        /// therefore leaves no timer or label group from the previous state.
        /// </summary>
        public void StageChange()
		{
			// The server march info can be null. Each branch that reads it checks for that
			// before use.
			GC2GS.GC2GS_MyWorldMarchInfo severMarchInfo = Singleton<BattleTeamMgr>.instance.GetMyMarchInfo(_teamIndex).SeverMarchInfo;

			//驻防。行进，待命等功能,暂时与index相同
			BattleTeamInfo battleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_teamIndex);
			// The hero count chooses the idle text below, and isFree decides whether any march
			// details are shown.
			int battleTeamHeroCount       = battleTeamInfo.GetBattleTeamHeroCount();
			bool isFree                   = battleTeamInfo.IsMarchingFreeExceptGarrison();

            // The idle label exists only for unlocked rows. A team with at least one hero gets the
            // standing text, and an empty team gets the other key.
            ALUGUICommon.setGameObjEnable(wnd.txtIdle, !_m_IsLock);
			if (!_m_IsLock) //锁定的时候不用赋值，没有这个节点
			{
				string languageKey = battleTeamHeroCount > 0 ? "$TeamStanding" : "$Win_TeamEdit_09";
				ALUGUICommon.setLabelTxt(wnd.txtIdle, SLGLanguageSqlite.instance.GetLanguage(languageKey));
			}

            // Both per-second handlers are removed before any branch can register one, so exactly
            // the handler for the new state ticks, or none.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
            
			_countDown = 0;
            ALUGUICommon.setGameObjEnable(wnd.goTargetName, false);
            ALUGUICommon.setGameObjEnable(wnd.goTime, false);
            ALUGUICommon.setGameObjEnable(wnd.goSetAuto, false);
            ALUGUICommon.setGameObjEnable(wnd.goPosition, false);
            ALUGUICommon.setGameObjEnable(wnd.sldGatherer, false);
			// Free teams stop here with every optional group hidden. Busy teams get the status
			// string and a state-specific layout.
			if (!isFree)
			{

                ALUGUICommon.setLabelTxt(wnd.txtStatus, battleTeamInfo.GetMarchingStatusString());
                switch (battleTeamInfo.MarchingStatu)
                {
                    // Gathering shows the target, its position and a progress slider. The source
                    // is the client's simulated march when it belongs to this team and is itself
                    // in the Collection state; otherwise the server record is used.
                    case MarchingStatus.Collection:
                        ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTargetName, true);                        
                        ALUGUICommon.setGameObjEnable(wnd.sldGatherer, true);

                        if (Singleton<WorldMapResource>.instance.simulateMarch != null 
                            && Singleton<WorldMapResource>.instance.simulateMarch.teamId == _teamIndex
                            && Singleton<WorldMapResource>.instance.simulateStatus == MarchingStatus.Collection)
                        {
                            Vector2 _target1 = Singleton<WorldMapResource>.instance.simulateResourceVec;
                            GroundMapObjectRef _refTarget1 = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(Singleton<WorldMapResource>.instance.simulateResource.RefId, true);
                            if (_refTarget1 != null)
                            {
                                GrandMapResource grandMapResource = GrandMapResourceTable.GrandMapResourcesByKey(_refTarget1.relateId);
                                Item iconItem = ItemTable.ItemsByKey(grandMapResource.ResouceType);
                                // The icon is the first icon of the item that matches the resource
                                // type of the ground object being gathered.
                                _m_ImgResource.setTexture(iconItem.Icon(0).Value.MainId, iconItem.Icon(0).Value.SubId);

                                ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(_refTarget1.name));
                                ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _refTarget1.level));

                                ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", _target1.x, ",", _target1.y, ")"));

                                _gatherSpeed = Singleton<WorldMapResource>.instance.simulateResource.speed;
                                // Elapsed gathering time is the whole number of seconds between
                                // the simulated start time and the client's current time.
                                _spendGatherTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), Singleton<WorldMapResource>.instance.simulateTime);
                                // The simulated total time is a float, and it is rounded up, so
                                // 399.2 becomes 400 seconds.
                                _needGatherTime = Mathf.CeilToInt(Singleton<WorldMapResource>.instance.simulateResourceTime);
                                _m_GatherWeight = Singleton<WorldMapResource>.instance.simulateResource.Store;

                                // Progress is elapsed over total; 100 of 400 seconds gives 0.25.
                                ALUGUICommon.setSliderScale(wnd.sldGatherer, (float)_spendGatherTime / (float)_needGatherTime);
                                // The amount gathered so far is speed times elapsed seconds,
                                // rounded down: 2.5 per second over 101 seconds shows 252 over the
                                // total weight.
                                ALUGUICommon.setLabelTxt(wnd.txtGathererProgressCount, StringUtil.StringBuild(Mathf.FloorToInt(_gatherSpeed * _spendGatherTime), "/", _m_GatherWeight));
                                ALUGUICommon.setLabelTxt(wnd.txtGathererProgressTime, TimeUtil.ConvertSecondsToFormatStringHMS(_needGatherTime - _spendGatherTime));

                                // ShowCollectTime then advances the elapsed time by one each
                                // second, starting from the value computed here.
                                SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
                            }

                        }
                        else
                        {
                            // With no server record this branch returns and leaves the gathering
                            // groups switched on but unfilled.
                            if (severMarchInfo == null)
                                return;

                            Vector2 _target = new Vector2(severMarchInfo.getTargetX(), severMarchInfo.getTargetY());
                            // The ground object is looked up by the target's type id, and its
                            // relateId leads to the resource type and its item icon.
                            GroundMapObjectRef _refTarget = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(severMarchInfo.getTargetTypeId(), true);
                            if (_refTarget != null)
                            {
                                GrandMapResource grandMapResource = GrandMapResourceTable.GrandMapResourcesByKey(_refTarget.relateId);
                                Item iconItem = ItemTable.ItemsByKey(grandMapResource.ResouceType);
                                _m_ImgResource.setTexture(iconItem.Icon(0).Value.MainId, iconItem.Icon(0).Value.SubId);

                                ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(_refTarget.name));
                                ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _refTarget.level));

                                ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", _target.x, ",", _target.y, ")"));


                                // The second extra-data string holds the gathering speed and
                                // amount separated by a semicolon. With fewer than two parts, the
                                // speed and weight keep whatever values the fields held before.
                                string[] data = severMarchInfo.getExtraData2().Split(';');
                                if (data.Length >= 2)
                                {
                                    // Invariant culture makes "2.5" parse with a dot whatever the
                                    // device's locale is.
                                    _gatherSpeed = float.Parse(data[0], CultureInfo.InvariantCulture);
                                    // The amount is capped at what the team can carry: "2.5;1500"
                                    // with a TotalWeight of 1000 gives a weight of 1000.
                                    _m_GatherWeight = Math.Min(battleTeamInfo.TotalWeight, float.Parse(data[1], CultureInfo.InvariantCulture));
                                }

                                // Elapsed seconds are counted from the server's stage start time
                                // to the client's current time.
                                _spendGatherTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(severMarchInfo.getStageStartTm()));
                                // The total gather time is the capped gather amount divided
                                // by the speed. For example, an amount of 1000 at 2.5 per second
                                // gives 400 s.
                                _needGatherTime = (int)(_m_GatherWeight / _gatherSpeed);//采集总时间			

                                ALUGUICommon.setSliderScale(wnd.sldGatherer, (float)_spendGatherTime / (float)_needGatherTime);
                                ALUGUICommon.setLabelTxt(wnd.txtGathererProgressCount, StringUtil.StringBuild(Mathf.FloorToInt(_gatherSpeed * _spendGatherTime), "/", _m_GatherWeight));
                                ALUGUICommon.setLabelTxt(wnd.txtGathererProgressTime, TimeUtil.ConvertSecondsToFormatStringHMS(_needGatherTime - _spendGatherTime));

                                SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
                            }
                        }
                        break;
                    // Defending a city shows the city plus a grid slot name. Without a server
                    // record the branch breaks, and all groups stay hidden.
                    case MarchingStatus.DefendCity:
                        if (severMarchInfo == null)
                            break;
                        ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTargetName, true);
                        Vector2 _defendCity = new Vector2(severMarchInfo.getTargetX(), severMarchInfo.getTargetY());

                        // The target id packs a city key and a grid slot: the hundreds and above
                        // form the key for WorldCityDic, and the last two digits form the slot.
                        // For example, 1203 gives city 12 and grid 3.
                        int occupy = (int)(severMarchInfo.getTargetId() * 0.01f);
                        int grid = (int)(severMarchInfo.getTargetId() % 100);

                        WorldCityInfo defendCword;
                        // When the city key is not in WorldCityDic, only the position label is
                        // filled.
                        Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(occupy, out defendCword);
                        if (defendCword != null)
                        {
                            // The grid label comes from the key "GridName_{Occupy}_{grid}" and is
                            // appended straight after the city's translated name.
                            string gridName = SLGLanguageSqlite.instance.getLanguage(StringUtil.StringBuild("GridName_", defendCword.refData.Occupy, "_", grid));
                            ALUGUICommon.setLabelTxt(wnd.txtTargetName, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(defendCword.refData.Name), gridName));
                            ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), severMarchInfo.getExtraData()));
                        }
                        ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", _defendCity.x, ",", _defendCity.y, ")"));
                        break;
                    // Defending a friend shows the friend's name, prefixed with the guild code in
                    // brackets when there is one, for example "[ABC]Name", with the level taken
                    // from the extra data.
                    case MarchingStatus.DefendFriend:
                        if (severMarchInfo == null)
                            break;
                        Vector2 _defendFriend = new Vector2(severMarchInfo.getTargetX(), severMarchInfo.getTargetY());
                        ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                        ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTargetName, true);
                        string gurildCode = string.IsNullOrEmpty(severMarchInfo.getGuildCode()) ? string.Empty : StringUtil.StringBuild("[", severMarchInfo.getGuildCode(), "]");
                        ALUGUICommon.setLabelTxt(wnd.txtTargetName, StringUtil.StringBuild(gurildCode, severMarchInfo.getName()));
                        ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), severMarchInfo.getExtraData()));
                        ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", _defendFriend.x, ",", _defendFriend.y, ")"));
                        break;
                    // A garrisoned team shows only the auto-battle marker, and only when the team
                    // has auto battle set. It needs no server data.
                    case MarchingStatus.Garrison:
                        ALUGUICommon.setGameObjEnable(wnd.goSetAuto, (battleTeamInfo.IsAutoBattleArmy));
                        break;
                    // Visiting runs a fixed-length countdown from the general table, measured from
                    // the server stage start.
                    case MarchingStatus.Visiting:
                        if (severMarchInfo == null)
                            break;
                        ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTargetName, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTime, true);
                        WorldCityInfo visitWord;
                        Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue((int)severMarchInfo.getTargetId(), out visitWord);
                        if (visitWord != null)
                        {
                            ALUGUICommon.setLabelTxt(wnd.txtTargetName, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(visitWord.refData.Name)));
                            ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), severMarchInfo.getExtraData()));
                        }
                        ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", severMarchInfo.getTargetX(), ",", severMarchInfo.getTargetY(), ")"));

                        int alreadyVisitTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(severMarchInfo.getStageStartTm()));
                        // For example, a total of 600 seconds with 150 already spent leaves 450.
                        // TimeExhibition then shows 450 seconds and sets the slider to 0.25.
                        _countDown = GeneralTable.Instance.VisitTotalTime - alreadyVisitTime;
                        _needTime = GeneralTable.Instance.VisitTotalTime;
                        TimeExhibition();

                        // CountDownTime ticks the remaining time down each second and stops itself
                        // at zero.
                        SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
                        break;
                    // Marching and returning home share one layout: target, position and a travel
                    // countdown. A simulated march for this team takes priority over the server
                    // record.
                    case MarchingStatus.Marching:
                    case MarchingStatus.BackCity:
                        ALUGUICommon.setGameObjEnable(wnd.goPosition, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTime, true);
                        ALUGUICommon.setGameObjEnable(wnd.goTargetName, true);
                        if (Singleton<WorldMapResource>.instance.simulateMarch != null 
                            && Singleton<WorldMapResource>.instance.simulateMarch.teamId == _teamIndex)
                        {
                            if (Singleton<WorldMapResource>.instance.simulateMarch != null)
                            {
                                MarchInfo simulateMarch = Singleton<WorldMapResource>.instance.simulateMarch;
                                Vector2 mouseEnterGround = new Vector2(simulateMarch.targetX, simulateMarch.targetY);
                                Vector2 stageStart = new Vector2(simulateMarch.stageStartX, simulateMarch.stageStartY);
                                Vector2 city = new Vector2(simulateMarch.cityX, simulateMarch.cityY);
                                // Simulated travel time is the distance between the target and the
                                // city divided by the stage speed, rounded up to whole seconds.
                                _needTime = (int)Math.Ceiling(Singleton<WorldMapResource>.instance.GetDistance(mouseEnterGround, city) / Singleton<WorldMapResource>.instance.simulateMarch.stageSpeed);
                                int alreadyNeedTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), Singleton<WorldMapResource>.instance.simulateTime);
                                // The remaining time is total minus elapsed, counted from
                                // simulateTime.
                                _countDown = _needTime - alreadyNeedTime;
                                // The name and level come from the simulated resource or monster.
                                // Any other simulate type leaves those labels as they are.
                                switch (Singleton<WorldMapResource>.instance.realSimulateType)
                                {
                                    case RealSimulateType.Resource:
                                        GroundMapObjectRef refTarget1 = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(Singleton<WorldMapResource>.instance.simulateResource.RefId, true);
                                        if (refTarget1 != null)
                                        {
                                            ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(refTarget1.name));
                                            ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), refTarget1.level));
                                        }
                                        break;
                                    case RealSimulateType.Monster:
                                        ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(Singleton<WorldMapResource>.instance.simulateMonster.MonsterRef.NameKey));
                                        ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), Singleton<WorldMapResource>.instance.simulateMonster.MonsterRef.Level));
                                        break;
                                }
                                // The position label shows the city coordinates of the simulated
                                // march, not the target's.
                                ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", city.x, ",", city.y, ")"));
                                TimeExhibition();

                                SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
                            }
                        }
                        else
                        {
                            // Without a server record the method returns, and the travel groups
                            // stay on but unfilled.
                            if (severMarchInfo == null)
                                return;

                            Vector2 currentPoint = new Vector2(severMarchInfo.getCityX(), severMarchInfo.getCityY());
                            Vector2 stageStart = new Vector2(severMarchInfo.getStageStartX(), severMarchInfo.getStageStartY());
                            // A marching team heads for its target, while a returning team heads
                            // for the city point in the server record. That point is both the
                            // destination and the position shown.
                            Vector2 _target = battleTeamInfo.MarchingStatu == MarchingStatus.Marching ?
                                new Vector2(severMarchInfo.getTargetX(), severMarchInfo.getTargetY()) : currentPoint;

                            // The server speed is divided by 1000 to get units per second. For
                            // example, a distance of 30 at a speed of 500 is 0.5 per second, which
                            // gives 60 seconds.
                            _needTime = Mathf.CeilToInt((_target - stageStart).magnitude / (severMarchInfo.getStageSpeed() / 1000f));
                            int alreadyNeedTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(severMarchInfo.getStageStartTm()));
                            _countDown = _needTime - alreadyNeedTime;

                            // The march type decides where the target's name and level come from.
                            // Types not listed leave those labels untouched.
                            switch ((MarchTypeEnum)severMarchInfo.getMarchType())
                            {
                                case MarchTypeEnum.VisitCity:
                                    WorldCityInfo marchCity;
                                    Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue((int)severMarchInfo.getTargetId(), out marchCity);
                                    if (marchCity != null)
                                    {
                                        ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(marchCity.refData.Name));
                                        ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), severMarchInfo.getExtraData()));
                                    }
                                    break;
                                // Both gathering march types look the ground object up by the
                                // target's type id.
                                case MarchTypeEnum.Collection:
                                case MarchTypeEnum.WorldGoldMineCollection:                     
                                    GroundMapObjectRef refTarget = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(severMarchInfo.getTargetTypeId(), true);
                                    if (refTarget != null)
                                    {
                                        ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(refTarget.name));
                                        ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), refTarget.level));
                                    }
                                    break;
                                case MarchTypeEnum.Monster:
                                    // The monster row is fetched by the target's type id, and its
                                    // name key and level are shown.
                                    var monster = GrandMapMonsterTable.GrandMapMonstersByKey(severMarchInfo.getTargetTypeId());
                                    ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.GetLanguage(monster.NameKey));
                                    ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), monster.Level));
                                    break;
                                case MarchTypeEnum.Garrison:
                                case MarchTypeEnum.OtherCastles:
                                    // Marches towards other players' castles or garrisons show the
                                    // guild-code prefix and the player's name, the same way
                                    // DefendFriend does.
                                    string targetGuildCode = string.IsNullOrEmpty(severMarchInfo.getGuildCode()) ? string.Empty : StringUtil.StringBuild("[", severMarchInfo.getGuildCode(), "]");
                                    ALUGUICommon.setLabelTxt(wnd.txtTargetName, StringUtil.StringBuild(targetGuildCode, severMarchInfo.getName()));
                                    ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), severMarchInfo.getExtraData()));
                                    break;
                                case MarchTypeEnum.OtherCity:
                                case MarchTypeEnum.GarrisonCity:
                                    WorldCityInfo visitCity;
									// Same packing as DefendCity: the city key is the target id
									// divided by 100, and the grid slot is the last two digits.
									int occupy1 = (int)(severMarchInfo.getTargetId() * 0.01f);
									int grid1 = (int)(severMarchInfo.getTargetId() % 100);
                                    Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue((int)occupy1, out visitCity);
                                    if (visitCity != null)
                                    {
										string gridName = SLGLanguageSqlite.instance.getLanguage(StringUtil.StringBuild("GridName_", visitCity.refData.Occupy, "_", grid1));
										ALUGUICommon.setLabelTxt(wnd.txtTargetName, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(visitCity.refData.Name), gridName));
                                        ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), severMarchInfo.getExtraData()));
                                    }
                                    break;
                            }
                            ALUGUICommon.setLabelTxt(wnd.txtPosition, StringUtil.StringBuild("(", _target.x, ",", _target.y, ")"));
                            TimeExhibition();

                            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
                        }                        
                        break;
                }
            }
        }

		/// <summary>
		/// 时间倒计时
		/// </summary>
		private void TimeExhibition()
		{
            // Writes _countDown as hours, minutes and seconds, and moves the optional slider to
            // the elapsed fraction.
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(_countDown));
            if (wnd.sliderTime != null)
            {
                // The fraction is elapsed over total: a total of 60 with 15 remaining gives 0.75.
                // A total of zero shows 0 instead of dividing.
                wnd.sliderTime.value = _needTime == 0 ? 0f : (_needTime - _countDown) / (float) _needTime;
            }
		}

		/// <summary>
		/// 倒计时
		/// </summary>
		/// <param name="_objs">Objects.</param>
		private void CountDownTime(object _objs)
		{			
			// Runs once per TimerInSecond message. While time remains it takes off one second and
			// redraws. The tick after the countdown reaches zero removes the handler, and the
			// label then keeps showing zero.
			if (_countDown > 0)
			{
				_countDown -= 1;
				TimeExhibition();
			}
            else
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
            }
		}

		/// <summary>
		/// Each tick adds one elapsed second and redraws the amount, the remaining time and the
		/// slider. With a total of 400 the display reaches 0 remaining at 400 elapsed, and the tick
		/// after that, at 401, unregisters the handler without redrawing.
		/// </summary>
		private void ShowCollectTime(object _objs)
		{
            _spendGatherTime++;
            int spendTime = _needGatherTime - _spendGatherTime;
            if (spendTime >= 0)
            {                
                ALUGUICommon.setLabelTxt(wnd.txtGathererProgressCount, StringUtil.StringBuild(Mathf.FloorToInt(_gatherSpeed * _spendGatherTime), "/", _m_GatherWeight));
                ALUGUICommon.setLabelTxt(wnd.txtGathererProgressTime, TimeUtil.ConvertSecondsToFormatStringHMS(spendTime));                
                ALUGUICommon.setSliderScale(wnd.sldGatherer, (float)_spendGatherTime / (float)_needGatherTime);
            }
            else
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
            }
		}

		#region implemented abstract members of _ATALBasicSubWnd

		/// <summary>
		/// Removes all four handlers this row registers, both timers and both broadcasts, so a
		/// hidden row receives no further ticks or selection and speed messages until InitInfoShow
		/// runs again.
		/// </summary>
		protected override void _onHideWnd()
		{
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT, UpdateTeamArrangeselect);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHGTOTEAMMANAGE, UpdateMarchSpeed);
		}

		/// <summary>
		/// Disposes of the sprite wrapper and sets it to null, so a later discard or reset skips
		/// it.
		/// </summary>
		protected override void _onDiscard()
		{
            if (_m_ImgResource != null)
            {
                _m_ImgResource.discard();
                _m_ImgResource = null;
            }
		}

		/// <summary>
		/// Releases only the loaded texture and keeps the wrapper, so a later StageChange can set a
		/// new icon on it.
		/// </summary>
		protected override void _onReset()
		{
            if( _m_ImgResource != null)
            {
                _m_ImgResource.discardTexture();
            }
		}
		#endregion

	}
}
