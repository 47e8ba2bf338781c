/*
 * Keeps the main window's status display in step with game state: the resource bar, player info,
 * the running-task queue, the shortcut list, the guild push strip, the mail count and the red
 * dots. Initialisation builds one list that pairs each message type with the refresh method it
 * should trigger. Showing the window walks that list to register every pair, subscribes to
 * team-member changes and runs each refresh once. Hiding walks the same list to unregister the
 * same pairs. Each refresh reads its managers directly and rewrites its widgets, so refreshes can
 * run repeatedly and in any order. The queue refresh shares a slot counter with its helpers, and
 * that counter must be reset before filling.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 主界面的显示部分：资源栏(持有量；木石铁粮另有相对仓库容量的进度与满仓标记)、玩家信息(头像、等级、ID、战力)、
    /// 队列(建筑升级、研究、武备、占星、侦察、行军、招募与治疗、城墙修复，每秒刷新剩余时间)、打开着的快捷方式列表(每秒刷新)、联盟推送、邮件未读数与各功能的红点。
    /// 显示时全部刷新，之后随各管理器发出的消息刷新
    /// </summary>
    public partial class GUIWndMain
    {
        /// <summary>
        /// Wraps the head icon image so the player's HeadId can be set as its texture.
        /// </summary>
        private WCGGuiWndSprite _m_wHeadIcon;
        /// <summary>
        /// Null when the window prefab has no guild push component; the push refresh then does
        /// nothing.
        /// </summary>
        private GUIWndSubPushGuild _m_wPushGuild;
        //显示时注册的消息与其刷新
        private List<KeyValuePair<SlgMsgType, MsgCallBack>> _m_lViewMsgs;
        //本次刷新已填入的队列项数
        private int _m_iQueueCount;

        /// <summary>
        /// Runs once during window initialisation, before any show. It only builds widget wrappers
        /// and the message list, registers nothing yet, and starts with the new-mail hint hidden.
        /// </summary>
        partial void _initMainView()
        {
            _m_wHeadIcon = new WCGGuiWndSprite(wnd.headIcon);
            if (null != wnd.monoPushGuild)
                _m_wPushGuild = new GUIWndSubPushGuild(wnd.monoPushGuild);

            // A refresh tied to several messages gets one pair per message, so _refreshQueue
            // appears under many types and TimerInSecond appears twice (queue and shortcut list).
            _m_lViewMsgs = new List<KeyValuePair<SlgMsgType, MsgCallBack>>();
            //仓库容量在资源建筑收到建筑升级消息时更新(它们先于主界面注册)
            _addViewMsgs(_refreshResources, SlgMsgType.UPDATE_CURRENCY_GOLD, SlgMsgType.UPDATE_CURRENCY_GOLD_S, SlgMsgType.UPDATE_CURRENCY_WOOD, SlgMsgType.UPDATE_CURRENCY_WOOD_S,
                SlgMsgType.UPDATE_CURRENCY_STONE, SlgMsgType.UPDATE_CURRENCY_STONE_S, SlgMsgType.UPDATE_CURRENCY_IRON, SlgMsgType.UPDATE_CURRENCY_IRON_S,
                SlgMsgType.UPDATE_CURRENCY_GRAIN, SlgMsgType.UPDATE_CURRENCY_GRAIN_S, SlgMsgType.UPGRADE_BUILDING_CALLBACK);
            _addViewMsgs(_refreshPlayerInfo, SlgMsgType.UPDATE_PLAYER_LEVELUP, SlgMsgType.UPDATE_CREATE_NAME, SlgMsgType.RECHANGE_HEADICON_CALLBACK, SlgMsgType.UPDATE_PLAYER_POWER);
            // TimerInSecond re-runs the queue every second so remaining times count down. The
            // other messages cover starting, cancelling or speeding up each queue kind, so the
            // list changes at once instead of on the next tick.
            _addViewMsgs(_refreshQueue, SlgMsgType.TimerInSecond, SlgMsgType.UPGRADE_BUILDING_CALLBACK, SlgMsgType.CANCEL_UPGRADEBUILDING_CALLBACK, SlgMsgType.SPEED_BUILDING_CALLBACK,
                SlgMsgType.UPGRADE_SCIENCE_CALLABCK, SlgMsgType.CANCEL_SCIENCE_CALLBACK, SlgMsgType.UPGRADE_APPARATUS_CALLBACK, SlgMsgType.CANCEL_APPARATUS_CALLBACK,
                SlgMsgType.UPGRADE_ASTROLOGY_CALLABCK, SlgMsgType.CANCEL_ASTROLOGY_CALLABCK, SlgMsgType.UPDATE_ARMYQUEUE_CALLBACK, SlgMsgType.SPEED_RECRUITORCURE_CALLBACK, SlgMsgType.UPDATE_SPYON,
                SlgMsgType.UPDATE_MARCH_START, SlgMsgType.UPDATE_MARCH_MYSTAGECHG, SlgMsgType.UPDATE_MARCH_MYSPEEDCHG, SlgMsgType.SPEED_WALLHP_CALLBACK, SlgMsgType.UPGRADE_WALLINFO_CALLBACK);
            _addViewMsgs(_refreshShortcutEntry, SlgMsgType.TimerInSecond);
            _addViewMsgs(_refreshMail, SlgMsgType.UPDATE_MAIL_UNREADNUM);
            _addViewMsgs(_onAddMail, SlgMsgType.ON_ADD_MAIL);
            _addViewMsgs(_refreshPushGuild, SlgMsgType.GUILD_UPDATE_PUSH);
            _addViewMsgs(_refreshRedIcons, SlgMsgType.UPDATE_TASK, SlgMsgType.UPDATE_MAINLINE_TASK, SlgMsgType.UPDATE_ACTIVITY_TASK, SlgMsgType.UPDATE_TASK_BOX,
                SlgMsgType.GUILD_UPDATE_RED, SlgMsgType.UPDATE_GUILD_APPLY_MEMBER_LIST, SlgMsgType.UPDATE_GUILD_HELP_LIST, SlgMsgType.GUILD_INVITE, SlgMsgType.UPDATE_PLAYER_GUILD_CHANGE,
                SlgMsgType.ACTIVITY_ADD, SlgMsgType.ACTIVITY_DEL, SlgMsgType.ACTIVITY_CLICK_RED, SlgMsgType.UPDATE_WORLDCITY_HEGEMONY, SlgMsgType.UPDATE_WORLDCITY_HEGEMONY_REWARD);
            // Gold changes also re-evaluate the hero red dot, alongside hero level, star, rune,
            // equipment and notice updates. Team membership changes arrive through a separate
            // event that is hooked at registration.
            _addViewMsgs(_refreshHeroRed, SlgMsgType.UPDATE_HERO_LEVEL, SlgMsgType.UPDATE_HERO_STARLEVEL, SlgMsgType.UPDATE_HERO_RUNELIST,
                SlgMsgType.UPDATE_EQUIP_INFO, SlgMsgType.UPDATE_NOTICE, SlgMsgType.UPDATE_CURRENCY_GOLD, SlgMsgType.UPDATE_CURRENCY_GOLD_S);
            // The new-mail hint and its effect start hidden and are turned on only by an incoming
            // unread mail.
            ALUGUICommon.setGameObjEnable(wnd.goNewMailUI, false);
            ALUGUICommon.setGameObjEnable(wnd.goNewMailSfx, false);
        }

        /// <summary>
        /// Appends one pair per listed type, in the order given, with no duplicate check.
        /// </summary>
        private void _addViewMsgs(MsgCallBack _callBack, params SlgMsgType[] _types)
        {
            for (int i = 0; i < _types.Length; i++)
                _m_lViewMsgs.Add(new KeyValuePair<SlgMsgType, MsgCallBack>(_types[i], _callBack));
        }

        /// <summary>
        /// Uses the same list in both directions, so every pair is removed with the identical key
        /// and callback it was added with. True also subscribes the team event and refreshes
        /// everything; false only unsubscribes.
        /// </summary>
        partial void _registerMainView(bool _register)
        {
            for (int i = 0; i < _m_lViewMsgs.Count; i++)
            {
                if (_register)
                    SlgMsgSend.RegisterMsg(_m_lViewMsgs[i].Key, _m_lViewMsgs[i].Value);
                else
                    SlgMsgSend.UnregisterMsg(_m_lViewMsgs[i].Key, _m_lViewMsgs[i].Value);
            }
            // Unsubscribing returns early, so hiding triggers no refresh.
            if (!_register)
            {
                Singleton<BattleTeamMgr>.instance.onTeamMemberChg -= _onTeamMemberChg;
                return;
            }
            // Added on each show and removed on each hide, so shows and hides must alternate or
            // the handler would be attached twice.
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg += _onTeamMemberChg;
            // Initial fill on show. Null is passed because these refreshes ignore their argument,
            // just as they do for message-driven calls.
            _refreshHeroRed(null);
            _refreshResources(null);
            _refreshPlayerInfo(null);
            _refreshQueue(null);
            _refreshMail(null);
            _refreshPushGuild(null);
            _refreshRedIcons(null);
        }

        #region 资源栏
        /// <summary>
        /// Gold has no slider or full marker, so only its amount is shown. Wood, stone, iron and
        /// grain also get capacity progress from their resource building.
        /// </summary>
        private void _refreshResources(object _obj)
        {
            if (null == wnd)
                return;
            _setResource(EnumItemType.Gold, wnd.txtGold, null, null, EnumBuildingType.GoldMine);
            _setResource(EnumItemType.Wood, wnd.txtWood, wnd.sliderWood, wnd.goMaxWood, EnumBuildingType.Sawmill);
            _setResource(EnumItemType.Stone, wnd.txtStone, wnd.sliderStone, wnd.goMaxStone, EnumBuildingType.Quarry);
            _setResource(EnumItemType.Iron, wnd.txtIron, wnd.sliderIron, wnd.goMaxIron, EnumBuildingType.Smelt);
            _setResource(EnumItemType.Grain, wnd.txtGrain, wnd.sliderGrain, wnd.goMaxGrain, EnumBuildingType.Farm);
        }

        /// <summary>
        /// 持有量(普通与保护的合计)；进度为持有量对仓库容量(资源建筑共用的容量，没有该资源的建筑或容量为0时不显示)
        /// </summary>
        private void _setResource(EnumItemType _type, Text _txt, Slider _slider, GameObject _maxGo, EnumBuildingType _buildingType)
        {
            int _t_value = Singleton<CurrencyMgr>.instance.GetItemAllValue(_type);
            ALUGUICommon.setLabelTxt(_txt, StringUtil.UintConversion(_t_value));
            // When _slider is null, as for gold, the method stops after writing the text.
            if (null == _slider)
                return;
            // The cast yields null if the building is missing or is not a ResourcesBuildingModel,
            // and that case counts as capacity 0.
            ResourcesBuildingModel _t_building = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(_buildingType) as ResourcesBuildingModel;
            int _t_capacity = null == _t_building ? 0 : _t_building.GetMaxCapacity();
            // Capacity 0 hides both the slider and the full marker, and the check below also
            // avoids dividing by zero.
            ALUGUICommon.setGameObjEnable(_slider, _t_capacity > 0);
            // Example: 12000 held against capacity 10000 shows the full marker and a slider
            // clamped to 1. 5000 of 10000 gives 0.5 and no marker.
            ALUGUICommon.setGameObjEnable(_maxGo, _t_capacity > 0 && _t_value >= _t_capacity);
            if (_t_capacity > 0)
                ALUGUICommon.setSliderScale(_slider, Mathf.Clamp01((float)_t_value / _t_capacity));
        }
        #endregion

        #region 玩家信息
        /// <summary>
        /// The head icon is set even when the info block is missing; level, ID and power need
        /// wnd.gUIMonoPlayerInfo.
        /// </summary>
        private void _refreshPlayerInfo(object _obj)
        {
            if (null == wnd)
                return;
            CharacterMgr _t_player = Singleton<CharacterMgr>.instance;
            _m_wHeadIcon.setTexture(_t_player.HeadId);
            GUIMonoPlayerInfo _t_info = wnd.gUIMonoPlayerInfo;
            if (null == _t_info)
                return;
            ALUGUICommon.setLabelTxt(_t_info.txtPlayerLevel, _t_player.PlayerLevel);
            ALUGUICommon.setLabelTxt(_t_info.txtPlayerUID, _t_player.PlayerId);
            ALUGUICommon.setLabelTxt(_t_info.txtPower, _t_player.Power);
        }
        #endregion

        #region 队列
        /// <summary>
        /// 进行中的队列依次填入队列项(项数为其上限)，其余隐藏；建筑队列显示 使用数/队列数
        /// </summary>
        private void _refreshQueue(object _obj)
        {
            // Without the slot array there is nothing to fill, so the count and the upgrade text
            // are left as they were.
            if (null == wnd || null == wnd.queueItemList)
                return;
            // Reset on every call because _setQueueItem advances this counter. The order of the
            // loops below is the display order, and once the slots are full, later kinds are
            // dropped.
            _m_iQueueCount = 0;
            CityBuildModel _t_city = Singleton<CityBuildModel>.instance;
            // Buildings use their uid as the item id, science and astrology use their reference
            // data Id, and apparatus uses its own Id.
            foreach (BaseBuildingModel _t_building in _t_city.upgradeQueue)
                _setQueueItem(_t_building.BuildingUid, QueueType.Building, _t_building.UpgradeTime, _t_building.GetUpgradeProgress());
            foreach (ScienceItemModel _t_science in Singleton<ScienceModel>.instance.upgradeQueue)
                _setQueueItem(_t_science.RefData.Id, QueueType.Science, _t_science.UpgradeTime, _t_science.GetUpgradeProgress());
            foreach (ApparatusItemModel _t_apparatus in Singleton<ApparatusModel>.instance.upgradeQueue)
                _setQueueItem(_t_apparatus.Id, QueueType.Apparatus, _t_apparatus.UpgradeTime, _t_apparatus.GetUpgradeProgress());
            foreach (AstrologyItemModel _t_astrology in Singleton<AstrologyModel>.instance.upgradeQueue)
                _setQueueItem(_t_astrology.RefData.Id, QueueType.Astrology, _t_astrology.UpgradeTime, _t_astrology.GetUpgradeProgress());
            foreach (SpyOnInfo _t_spy in Singleton<InsightEyeMgr>.instance.SpyInfoList.Values)
                _setQueueItem(_t_spy.id, QueueType.Investigation, _t_spy.GetRemainTime(), _t_spy.GetProgress());
            // Marches go through _setMarchQueueItem, which skips any stage other than outbound or
            // returning.
            foreach (MyWorldMarchInfo _t_march in Singleton<BattleTeamMgr>.instance.GetGetMyMarchList())
                _setMarchQueueItem(_t_march.SeverMarchInfo);
            // Every building is scanned, but only army buildings with ManageTime above 0 take a
            // slot.
            foreach (BaseBuildingModel _t_building in _t_city.GetBuildingInfo())
            {
                ArmyBuildingModel _t_army = _t_building as ArmyBuildingModel;
                if (null == _t_army || _t_army.ManageTime <= 0f)
                    continue;
                // A hospital with entries in cureingList shows as curing. Otherwise, any building
                // with a recruiting entry shows as recruiting, and MagicBarracks uses its own
                // type. A hospital with time left but an empty cure list falls through to the
                // recruiting check.
                if (_t_army.RefData.BuildingType == EnumBuildingType.Hospital && _t_army.cureingList.Count > 0)
                    _setQueueItem(_t_army.BuildingUid, QueueType.Curing, _t_army.ManageTime, _t_army.GetManageProgress());
                else if (null != _t_army.recruiting)
                    _setQueueItem(_t_army.BuildingUid, _t_army.RefData.BuildingType == EnumBuildingType.MagicBarracks ? QueueType.MagicRecruiting : QueueType.Recruiting,
                        _t_army.ManageTime, _t_army.GetManageProgress());
            }
            // The wall takes a slot only while IsRecover is set.
            WallBuidlingModel _t_wall = _t_city.GetBuildingInfoByBuildingType(EnumBuildingType.CityWall) as WallBuidlingModel;
            if (null != _t_wall && _t_wall.IsRecover)
                _setQueueItem(_t_wall.BuildingUid, QueueType.WallHp, _t_wall.RecoverTime, _t_wall.GetRecoverProgress());
            // Hides slots left over from an earlier, longer refresh; the filled slots were enabled
            // by _setQueueItem.
            for (int i = _m_iQueueCount; i < wnd.queueItemList.Length; i++)
                ALUGUICommon.setGameObjEnable(wnd.queueItemList[i], false);

            // The badge shows the number of filled slots, which is capped by the slot array
            // length, and is hidden at zero.
            ALUGUICommon.setLabelTxt(wnd.queueCountTxt, _m_iQueueCount);
            ALUGUICommon.setGameObjEnable(wnd.queueCountGo, _m_iQueueCount > 0);
            // Shows upgrades in progress over HoldUpgradeNum, for example 1/2. It counts the whole
            // upgrade queue, even entries that did not get a slot.
            ALUGUICommon.setLabelTxt(wnd.txtUpgradeQueue, StringUtil.StringBuild(_t_city.upgradeQueue.Count, "/", Singleton<CharacterMgr>.instance.HoldUpgradeNum));
        }

        /// <summary>
        /// 在路上(出征或返回)的队伍：本阶段的剩余时间与进度(队伍 id 为队列项的 id)
        /// </summary>
        private void _setMarchQueueItem(GC2GS.GC2GS_MyWorldMarchInfo _server)
        {
            // Only Marching and BackCity stages are shown; a null argument or any other stage adds
            // nothing.
            if (null == _server || (_server.getStageType() != (int)MarchingStatus.Marching && _server.getStageType() != (int)MarchingStatus.BackCity))
                return;
            // Time passed is the seconds since the stage start, clamped to 0..need. Example: need
            // 120 with a start 30 s ago gives 90 s remaining and progress 0.25. A start in the
            // future counts as 0 passed.
            int _t_need = new MarchInfo(_server).GetNeetTime();
            float _t_passed = Mathf.Clamp((float)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(_server.getStageStartTm())), 0f, _t_need);
            // A zero-length stage reports full progress instead of dividing by zero. The team id
            // becomes the item id.
            _setQueueItem(_server.getTeamId(), QueueType.Marching, _t_need - _t_passed, _t_need == 0 ? 1f : _t_passed / _t_need);
        }

        /// <summary>
        /// Fills the next free slot and advances _m_iQueueCount. When every slot is taken the item
        /// is dropped silently. The time is truncated to whole seconds.
        /// </summary>
        private void _setQueueItem(long _id, QueueType _type, float _time, float _progress)
        {
            if (_m_iQueueCount >= wnd.queueItemList.Length)
                return;
            GuiMonoQueueItem _t_item = wnd.queueItemList[_m_iQueueCount++];
            ALUGUICommon.setGameObjEnable(_t_item, true);
            _t_item.SetInfo(_id, _type, (int)_time, _progress);
        }

        /// <summary>
        /// 快捷方式列表打开时刷新其各项(关闭时 DoUpdate 即返回)
        /// </summary>
        private void _refreshShortcutEntry(object _obj)
        {
            // Runs on every TimerInSecond and stops when either the window or the entry component
            // is absent.
            if (null == wnd || null == wnd.ShortcutEntry)
                return;
            wnd.ShortcutEntry.DoUpdate();
        }
        #endregion

        #region 联盟推送
        /// <summary>
        /// 有推荐加入的公会时显示推送条(关闭或加入后推送清除)
        /// </summary>
        private void _refreshPushGuild(object _obj)
        {
            if (null == wnd || null == _m_wPushGuild)
                return;
            GuildMgr _t_guild = Singleton<GuildMgr>.instance;
            // The strip shows only when both the push flag and the push info are present;
            // otherwise it is hidden.
            if (_t_guild.isPushGuild && null != _t_guild.pushGuildInfo)
            {
                _m_wPushGuild.showWnd();
                _m_wPushGuild.SetData(_t_guild.pushGuildInfo);
            }
            else
                _m_wPushGuild.hideWnd();
        }
        #endregion

        #region 邮件与红点
        private void _refreshMail(object _obj)
        {
            if (null == wnd)
                return;
            // The badge number is written even when it is zero; only its visibility depends on the
            // count.
            int _t_unread = Singleton<MailMgr>.instance.GetUnReadCount();
            ALUGUICommon.setGameObjEnable(wnd.goMailRedDot, _t_unread > 0);
            ALUGUICommon.setLabelTxt(wnd.txtMailRedDotNum, _t_unread);
            //新邮件提示在邮件都读过后消失
            if (_t_unread == 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.goNewMailUI, false);
                ALUGUICommon.setGameObjEnable(wnd.goNewMailSfx, false);
            }
        }

        /// <summary>
        /// Receives the new MailInfo as the message argument. A null, non-mail or already-read
        /// argument leaves the hint unchanged. Once shown, the hint stays on until _refreshMail
        /// sees zero unread.
        /// </summary>
        private void _onAddMail(object _obj)
        {
            MailInfo _t_mail = _obj as MailInfo;
            if (null == wnd || null == _t_mail || _t_mail.isRead)
                return;
            ALUGUICommon.setGameObjEnable(wnd.goNewMailUI, true);
            ALUGUICommon.setGameObjEnable(wnd.goNewMailSfx, true);
        }

        /// <summary>
        /// Every dot is recomputed from its owner on any task, guild, activity or hegemony message,
        /// so one handler serves all of them.
        /// </summary>
        private void _refreshRedIcons(object _obj)
        {
            if (null == wnd)
                return;
            ALUGUICommon.setGameObjEnable(wnd.goTaskRedIcon, Singleton<TaskNewMgr>.instance.IsHaveTaskRed());
            ALUGUICommon.setGameObjEnable(wnd.goGuildRedIcon, SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.GetGuildRedCount() > 0);
            ALUGUICommon.setGameObjEnable(wnd.goActivityRedIcon, Singleton<ActivityMgr>.instance.HasUnclickedActivity(false));
            ALUGUICommon.setGameObjEnable(wnd.goActivityDailyRedIcon, Singleton<ActivityMgr>.instance.HasUnclickedActivity(true));
            ALUGUICommon.setGameObjEnable(wnd.goHegemonyRedIcon, Singleton<WorldMapCityMgr>.instance.GetHegemonyRed());
            // The recharge gift dot shows while the daily reward has not been taken.
            ALUGUICommon.setGameObjEnable(wnd.rechargeGiftRedIconGo, !Singleton<RechargeGiftMgr>.instance.IsGetRechargeDailyReward);
        }

        /// <summary>
        /// The team id is ignored; any member change re-evaluates the whole hero dot.
        /// </summary>
        private void _onTeamMemberChg(int _teamId)
        {
            _refreshHeroRed(null);
        }

        /// <summary>
        /// 英雄红点：队伍里的英雄有事可做时（同英雄列表卡片的红点：可装符文或升阶、可一键穿戴、可升星、有推荐宝物）
        /// </summary>
        private void _refreshHeroRed(object _obj)
        {
            if (null == wnd)
                return;
            // The per-hero check methods are read from the hero info window's instance.
            GUIWndHeroInfoNEW _t_info = SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance;
            bool _t_red = false;
            foreach (HeroModule.DataHero _t_hero in HeroModule.BizHero.GetDataHeroList())
            {
                int _t_id = _t_hero.hero_id;
                // IsHeroInBattleTeam returns -1 for heroes outside every team, so only team
                // members count. The loop stops at the first hero with something to do, and an
                // empty hero list leaves the dot hidden.
                if (Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_t_id) != -1
                    && (_t_info.CanRuneUp(_t_id) || _t_info.IsCanAutoWear(_t_id) || _t_info.CanUpgradeStar(_t_id, -1) || _t_info.IsRecArtifact(_t_id)))
                {
                    _t_red = true;
                    break;
                }
            }
            ALUGUICommon.setGameObjEnable(wnd.goHeroRedIcon, _t_red);
        }
        #endregion
    }
}
