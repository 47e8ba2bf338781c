/*
 * Wires the remaining main-screen buttons and keeps three live readouts: the incoming count, the
 * buff-shop mark with its countdown, and the online-reward button. _initMainBtns only binds
 * clicks. _registerMainBtns(true) subscribes to the per-second timer and the invade and spied
 * messages and draws once right away; it must be paired with _registerMainBtns(false) to drop
 * those handlers. Most buttons just open a singleton window. The online-reward button also hands
 * the reward window a callback that claims the current stage from the server.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 主界面的其余按钮：资源补充、建筑商店、出征(来袭数)、世界地图、收藏、建筑列表、军事建筑、国王、回城、
    /// 增益商店(护盾/战争狂热的标记与倒计时)、新手引导、主线、累计在线奖励(倒计时与可领取)、七日签到
    /// </summary>
    public partial class GUIWndMain
    {
        partial void _initMainBtns()
        {
            ALUGUICommon.combineBtnClick(wnd.btnGold, _go => _openResBundle(EnumItemType.Gold));
            ALUGUICommon.combineBtnClick(wnd.btnGrain, _go => _openResBundle(EnumItemType.Grain));
            ALUGUICommon.combineBtnClick(wnd.btnWood, _go => _openResBundle(EnumItemType.Wood));
            ALUGUICommon.combineBtnClick(wnd.btnStone, _go => _openResBundle(EnumItemType.Stone));
            ALUGUICommon.combineBtnClick(wnd.btnIron, _go => _openResBundle(EnumItemType.Iron));
            // This button and the next one open the same building shop window.
            ALUGUICommon.combineBtnClick(wnd.btnBuidlingShopBtn, _go => SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance.showWnd());
            ALUGUICommon.combineBtnClick(wnd.btnBuildingShop, _go => SLGBasicUIWnd<CityBuildGuiWndBuildingShop, CityBuildGuiMonoBuildingShop>.instance.showWnd());
            ALUGUICommon.combineBtnClick(wnd.btnInvade, _go => SLGBasicUIWnd<GUIWndInvade, GUIMonoInvade>.instance.OpenWindow());
            ALUGUICommon.combineBtnClick(wnd.btnWorldServer, _onClickWorldMap);
            ALUGUICommon.combineBtnClick(wnd.btnCollection, _go => SLGBasicUIWnd<GUIWndBookmarksView, GUIMonoBookmarksView>.instance.OpenBookmarksViewWnd());
            // 建筑列表，选中第一座
            ALUGUICommon.combineBtnClick(wnd.btnBuidling, _go => QuickSkipUi.OpenBulidingList(-1));
            // 兵营与医院等军事建筑的管理
            ALUGUICommon.combineBtnClick(wnd.btnArmyBuilding, _go => SLGBasicUIWnd<GuiWndSoliderManage, GuiMonoSoliderManage>.instance.OpenWnd());
            ALUGUICommon.combineBtnClick(wnd.btnCapital, _go => GUIWndKing.instance.showWnd());
            ALUGUICommon.combineBtnClick(wnd.btnGoto, _onClickHome);
            // 领主增益(任务跳转 EudallordBuff 打开的界面)
            ALUGUICommon.combineBtnClick(wnd.btnBuffShop, _go => SLGBasicUIWnd<GUIWndPlayerBuff, GUIMonoPlayerBuff>.instance.showWnd(null));
            ALUGUICommon.combineBtnClick(wnd.btnTutorial, _go => SLGBasicUIWnd<GUIWndNoviceGuideChapter, GUIMonoNoviceGuideChapter>.instance.showWnd());
            ALUGUICommon.combineBtnClick(wnd.btnMainLine, _onClickMainLine);
            ALUGUICommon.combineBtnClick(wnd.onlineRewardBtn, _onClickOnlineReward);
            ALUGUICommon.combineBtnClick(wnd.sevenDayRewardBtn, _go => GuiWndDailyCheckin.instance.showWnd());
        }

        partial void _registerMainBtns(bool _register)
        {
            if (_register)
            {
                SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _refreshBtnTimes);
                SlgMsgSend.RegisterMsg(SlgMsgType.GET_MARCH_INVADE, _refreshInvadeNum);
                SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_SPIEDON, _refreshInvadeNum);
                // Drawn immediately on registering, so the readouts are correct before the first
                // message arrives.
                _refreshBtnTimes(null);
                _refreshInvadeNum(null);
            }
            else
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _refreshBtnTimes);
                SlgMsgSend.UnregisterMsg(SlgMsgType.GET_MARCH_INVADE, _refreshInvadeNum);
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_SPIEDON, _refreshInvadeNum);
            }
        }

        /// <summary>
        /// Shared by the five resource buttons; only the item type varies, and the second argument
        /// is always 0.
        /// </summary>
        private static void _openResBundle(EnumItemType _type)
        {
            SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(_type, 0);
        }

        /// <summary>
        /// 来袭数：出征界面列出的行军与监视
        /// </summary>
        private void _refreshInvadeNum(object _obj)
        {
            if (null == wnd)
                return;
            // The count is the invade list plus the spied list, and a null spied list counts as
            // zero. For example, 2 marches and 1 spy show 3.
            int _t_num = PlayerInvadeMgr.instance.playerInvadeList.Count;
            if (null != InsightEyeMgr.instance.SpiedInfoList)
                _t_num += InsightEyeMgr.instance.SpiedInfoList.Count;
            ALUGUICommon.setLabelTxt(wnd.txtInvadeNum, _t_num);
        }

        /// <summary>
        /// 每秒：增益商店的护盾(免战保护)/战争狂热标记与剩余时间，在线奖励的倒计时或可领取
        /// </summary>
        private void _refreshBtnTimes(object _obj)
        {
            if (null == wnd)
                return;
            // Protection takes the larger of the two protection buffs and wins over war fever, so
            // only one mark and one countdown show at a time. For example, protection 0 with war
            // fever 90 shows the shadow mark and 90 seconds. Protection 30 with war fever 90 shows
            // only the safe mark and 30 seconds.
            int _t_safe = Mathf.Max(CharacterMgr.instance.GetBuffTime((int)EnumPassiveEffectType.Protection), CharacterMgr.instance.GetBuffTime((int)EnumPassiveEffectType.Protection_DontAttack));
            int _t_shadow = CharacterMgr.instance.GetBuffTime((int)EnumPassiveEffectType.WarFever);
            int _t_buffTime = _t_safe > 0 ? _t_safe : _t_shadow;
            ALUGUICommon.setGameObjEnable(wnd.buffShopSafeGo, _t_safe > 0);
            ALUGUICommon.setGameObjEnable(wnd.buffShopShadowGo, _t_safe <= 0 && _t_shadow > 0);
            // The plain icon shows only when neither buff is running.
            ALUGUICommon.setGameObjEnable(wnd.buffShopNormalGo, _t_buffTime <= 0);
            ALUGUICommon.setGameObjEnable(wnd.goBuffTime, _t_buffTime > 0);
            if (_t_buffTime > 0)
                ALUGUICommon.setLabelTxt(wnd.buffShopCountDownTxt, TimeUtil.ConvertSecondsToFormatStringHMS(_t_buffTime));

            // 在线奖励领完后隐藏
            RechargeGiftMgr _t_gift = RechargeGiftMgr.instance;
            // The state is used as the index of the next stage to claim, so the button shows only
            // while that index is below the number of configured stages.
            ALUGUICommon.setGameObjEnable(wnd.onlineRewardBtn, _t_gift.GetOnlineRewardState() < GeneralTable.Instance.OnlineRewardNormalRewardIDLength);
            int _t_countDown = _t_gift.GetOnlineRewardCountDown();
            // A countdown of 0 means the current stage can be claimed, so the can-get mark
            // replaces the timer.
            ALUGUICommon.setGameObjEnable(wnd.onlineRewardCanGetGo, _t_countDown == 0);
            ALUGUICommon.setGameObjEnable(wnd.onlineRewardTimeGo, _t_countDown != 0);
            if (_t_countDown != 0)
                ALUGUICommon.setLabelTxt(wnd.onlineRewardTxt, TimeUtil.ConvertSecondsToStringByActivity(_t_countDown));
        }

        /// <summary>
        /// 任务界面的主线页签(任务按钮打开的是活跃页签)
        /// </summary>
        private void _onClickMainLine(GameObject _go)
        {
            GUIWndTaskListNew _t_wnd = SLGBasicUIWnd<GUIWndTaskListNew, GUIMonoTaskListNew>.instance;
            // The main-line tab is switched in the show callback, once the view exists.
            _t_wnd.showWnd(() => _t_wnd.wnd.togMainLine.isOn = true);
        }

        /// <summary>
        /// 累计在线奖励：打开当前阶段的奖励，领取时向服务器领取这一阶段
        /// </summary>
        private void _onClickOnlineReward(GameObject _go)
        {
            int _t_stage = RechargeGiftMgr.instance.GetOnlineRewardState();
            // Nothing opens once every stage is claimed, which matches the hidden button.
            if (_t_stage >= GeneralTable.Instance.OnlineRewardNormalRewardIDLength)
                return;
            GUIWndOnlineGift _t_wnd = SLGBasicUIWnd<GUIWndOnlineGift, GUIMonoOnlineGift>.instance;
            // The stage is captured now, so the claim sent by the callback is for the stage shown,
            // even if the state changes before the callback runs.
            _t_wnd.reachItemDelegate = () => WCGGSClientListener.instance.sendMesByLog(GCWriter_028_012_ActicityOnlineTotalReward.make_028_012_ActicityOnlineTotalReward(_t_stage));
            _t_wnd.OpenWnd(NormalRewardTable.NormalRewardsByKey(GeneralTable.Instance.OnlineRewardNormalRewardID(_t_stage)));
        }
    }
}
