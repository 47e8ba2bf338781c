/*
 * Shows a popup with the details of one march: owner name, power, guild code, head icon, start and
 * target coordinates, and a countdown with a progress slider. OpenWnd stores the data and shows
 * the window. _onShowWnd then fills it through InitInfo and subscribes to the per-second timer and
 * to speed, cancel and stage messages. _onHideWnd removes these subscriptions and clears the march
 * shown on the map. The window hides itself when the countdown runs out, on any cancel message,
 * and on a stage change for the same march. Buttons recall or speed up the march through confirm
 * and item windows, open the owner's profile, or move the camera to either end.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndMarchInformation : SLGBasicUIWnd<GUIWndMarchInformation, GUIMonoMarchInformation>
    {
        /// <summary>
        /// Set by OpenWnd before showing, and replaced by speed-change messages for the same team.
        /// </summary>
        private MarchInfo _m_MarchInfo;
        /// <summary>
        /// Seconds left in the stage; the countdown hides the window once it goes below zero.
        /// </summary>
        private int _m_RemainTime;
        /// <summary>
        /// Total seconds of the stage, used as the slider's denominator.
        /// </summary>
        private int _m_NeedTime;
        private WCGGuiWndSprite _m_PlayerIcon;
        private string _m_PlayerName;
        private string _m_GuildCode;
        private long _m_Power;
        private int _m_HeadId;

        public GUIWndMarchInformation()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoMarchInformation.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoMarchInformation.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            _m_PlayerIcon = new WCGGuiWndSprite(wnd.imgPlayerIcon);
            ALUGUICommon.combineBtnClick(wnd.btnRecall, BtnRecallOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnSpeedUp, BtnSpeedUpOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnView, BtnViewOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnStartPos, BtnStartPosOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnTargetPos, BtnTargetPosOnClick);
        }

        protected override void _onShowWnd()
        {
            // Uses the march stored by OpenWnd, so OpenWnd must have run before the window is
            // shown.
            InitInfo(_m_MarchInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_MYCANCELCHG, MarchCancleChg);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, MarchStageChg);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHG, UpdateMarchSpeed);
        }

        protected override void _onHideWnd()
        {
            // Clears the march highlighted on the world map along with the message subscriptions.
            Singleton<WorldMapMgr>.instance.CleanShowMarching();
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_MYSPEEDCHG, UpdateMarchSpeed);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, CountDownTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_MYCANCELCHG, MarchCancleChg);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_STAGECHG, MarchStageChg);
        }

        private void UpdateMarchSpeed(object _objs)
        {
            var msg = (SlgMsgMarchMySpeedChg) _objs;
            var marchInfo = msg.marchInfo;
            // Messages about other teams are ignored.
            if (marchInfo.teamId != _m_MarchInfo.teamId)
            {
                return;
            }
            var overTime = msg.overTime;
            _m_MarchInfo = marchInfo;
            // Only the remaining time is replaced; _m_NeedTime stays, so after a speed-up the
            // slider jumps forward against the original stage length.
            _m_RemainTime = overTime;
        }

        /// <summary>
        /// Stores the owner data that InitInfo reads, then shows the window, which runs _onShowWnd.
        /// </summary>
        public void OpenWnd(MarchInfo _info, string _name, int _headId, string _guildCode, long _power)
        {
            _m_PlayerName = _name;
            _m_GuildCode = _guildCode;
            _m_HeadId = _headId;
            _m_MarchInfo = _info;
            _m_Power = _power;
            showWnd();
        }

        public void InitInfo(MarchInfo _info)
        {
            // Own marches show the team marker; other players' marches show the view-profile
            // button instead.
            ALUGUICommon.setGameObjEnable(wnd.goResPointMyTeam, Singleton<CharacterMgr>.instance.PlayerId == _m_MarchInfo.uid);
            ALUGUICommon.setGameObjEnable(wnd.btnView, !(Singleton<CharacterMgr>.instance.PlayerId == _m_MarchInfo.uid));
            // Recall is offered only for stage type 1.
            ALUGUICommon.setGameObjEnable(wnd.btnRecall, _m_MarchInfo.stageType == 1);
            ALUGUICommon.setLabelTxt(wnd.txtName, _m_PlayerName);
            ALUGUICommon.setLabelTxt(wnd.txtPower, _m_Power);
            ALUGUICommon.setLabelTxt(wnd.txtStartPos, _info.cityX + "," + _info.cityY);
            ALUGUICommon.setLabelTxt(wnd.txtTargetPos, _info.targetX + "," + _info.targetY);
            ALUGUICommon.setLabelTxt(wnd.txtPlayerPos, _info.targetX + "," + _info.targetY);

            var hasGuild = !string.IsNullOrEmpty(_m_GuildCode);
            ALUGUICommon.setGameObjEnable(wnd.goGuildInfo, hasGuild);
            if (hasGuild)
                ALUGUICommon.setLabelTxt(wnd.txtGuildName, StringUtil.StringBuild("[", _m_GuildCode, "]"));

            // The head id selects a MasterIconDocTable row whose MasterIcon main and sub ids pick
            // the texture.
            var struCommonResource = MasterIconDocTable.MasterIconDocsByKey(_m_HeadId);
            _m_PlayerIcon.setTexture(struCommonResource.MasterIcon.Value.MainId, struCommonResource.MasterIcon.Value.SubId);

            var alreadyTime = 0;
            // A simulated march takes its timing from WorldMapResource; for any status other than
            // BackCity or Marching, neither value is set here, so alreadyTime stays 0 and
            // _m_NeedTime keeps its earlier value.
            if (_info.isSimulate)
            {
                // 试验行军
                if (Singleton<WorldMapResource>.instance.simulateStatus == MarchingStatus.BackCity
                    || Singleton<WorldMapResource>.instance.simulateStatus == MarchingStatus.Marching)
                {
                    var distance = Singleton<WorldMapResource>.instance.GetDistance(new Vector2(_info.targetX, _info.targetY), new Vector2(_info.cityX, _info.cityY));
                    // Need time is distance over the simulated speed, rounded up, e.g. distance 25
                    // at speed 10 gives 3 seconds.
                    _m_NeedTime = (int) Math.Ceiling(distance / Singleton<WorldMapResource>.instance.simulateMarch.stageSpeed);
                    alreadyTime = (int) TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), Singleton<WorldMapResource>.instance.simulateTime);
                }
            }
            else
            {
                _m_NeedTime = _info.GetNeetTime();
                // Elapsed seconds since the stage start timestamp, measured on the client clock.
                alreadyTime = (int) TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(), TimeUtil.GetDataTime(_info.stageStartTm));
            }
            // E.g. need 120 s and 30 s already passed gives 90 s left and a slider at 0.25.
            _m_RemainTime = _m_NeedTime - alreadyTime;
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(_m_RemainTime));
            // A zero need time shows a full slider instead of dividing by zero.
            wnd.sldTime.value = _m_NeedTime == 0 ? 1 : alreadyTime / (float) _m_NeedTime;
        }

        private void CountDownTime(object _objs)
        {
            // When the time goes below zero, the window hides, which also removes this handler.
            _m_RemainTime--;
            if (_m_RemainTime >= 0)
            {
                ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(_m_RemainTime));
                wnd.sldTime.value = _m_NeedTime == 0 ? 1 : (_m_NeedTime - _m_RemainTime) / (float) _m_NeedTime;
            }
            else
            {
                hideWnd();
            }
        }

        private void BtnRecallOnClick(GameObject _go)
        {
            var teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_m_MarchInfo.teamId);
            // Recall acts only while the team is marching out; otherwise the click does nothing.
            if (teamInfo.MarchingStatu == MarchingStatus.Marching)
            {
                // Recall needs at least one of item 37, whose table name appears in either dialog.
                var num = Singleton<ItemMgr>.instance.GetItemCount(37);
                var item = ItemTable.ItemsByKey(37);
                if (num < 1)
                {
                    var content = SLGLanguageSqlite.instance.getLanguage("CanceMarchFail", SLGLanguageSqlite.instance.getLanguage(item.NameKey));
                    // Without the item, confirming opens the purchase-and-use window for the
                    // recall token goods.
                    Action okCallback = () =>
                    {
                        var goods = new GoodsInfo();
                        goods.goodsId = GeneralTable.Instance.RecallTokenGoodId;
                        goods.SetGoods(GeneralTable.Instance.RecallTokenGoodId);
                        SLGBasicUIWnd<GUIWndRechargeShopItemUse, GUIMonoRechargeShopItemUse>.instance.OpenWindow(goods, false);

                    };
                    SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(content, okCallback, null, true);
                }
                else
                {
                    var content = SLGLanguageSqlite.instance.getLanguage("ConfirmCanceMarch", SLGLanguageSqlite.instance.getLanguage(item.NameKey), num);
                    Action okCallback = () =>
                    {
                        // Status is checked again when the player confirms, since the march may
                        // have changed while the dialog was open.
                        if (teamInfo.MarchingStatu == MarchingStatus.Marching)
                        {
                            Singleton<WorldMapMgr>.instance.RequestMarchCancle(teamInfo.index);
                        }
                    };
                    SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(content, okCallback, null, true);
                }
            }
        }

        private void MarchCancleChg(object _objs)
        {
            // Any cancel message closes the window, without checking which march it concerns.
            hideWnd();
        }

        private void MarchStageChg(object _objs)
        {
            var _info = _objs as MarchInfo;
            // Only a stage change for this owner and team closes the window.
            if (_info.uid != _m_MarchInfo.uid || _info.teamId != _m_MarchInfo.teamId)
            {
                return;
            }
            hideWnd();
        }

        private void BtnSpeedUpOnClick(GameObject _go)
        {
            var teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_m_MarchInfo.teamId);
            // Speed-up is allowed both while marching out and while returning to the city.
            if (teamInfo.MarchingStatu == MarchingStatus.Marching || teamInfo.MarchingStatu == MarchingStatus.BackCity)
            {
                var vip = VipTable.VipsByKey(Singleton<CharacterMgr>.instance.VipLevel);
                // When acceleCount has reached the VIP level's speed-up allowance, the dialog
                // offers the VIP window instead of an item.
                if (vip.VipMarchSpeedUpTimes <= _m_MarchInfo.acceleCount)
                {
                    var content = SLGLanguageSqlite.instance.GetLanguage("SpeedupMarchFail02");
                    var okCallback = new Action(() =>
                    {
                        SLGBasicUIWnd<GUIWndVip, GUIMonoVip>.instance.showWnd();
                    });
                    SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(content, okCallback, null, true);
                }
                else
                {
                    // Otherwise the item-use window opens for march speed-up items, bound to this
                    // march.
                    SLGBasicUIWnd<GUIWndItemUse, GUIMonoItemUse>.instance.OpenWindow(EnumItemType.MarchSpeedUp, _m_MarchInfo);
                }
            }
        }

        private void MarchAccelerateCallBack()
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("MarchSpeedUpOk"));
        }

        /// <summary>
        /// 刷新道具信息
        /// </summary>
        /// <param name="_obj"></param>
        private void RefreshGoods(object _obj)
        {
            // Builds one reward from the bought goods with count = goods count × ShopMgr.buyCount,
            // e.g. 5 per goods bought 3 times gives 15, and shows it in the item receive scene.
            var msg = (SlgMsgBuyGoods) _obj;
            var goodsInfo = new GoodsInfo();
            goodsInfo.goodsId = msg.goodsId;
            goodsInfo.SetGoods(msg.goodsId);
            var reward = new ItemReward(goodsInfo);
            reward.count = goodsInfo.count * Singleton<ShopMgr>.instance.buyCount;
            var _addScene = _ATWCGBasicAdditionUIScene<GUIAddSceneItemReceive>.instance;
            _addScene.EnterScene(new List<ItemReward>() {reward});
        }

        private void BtnViewOnClick(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndPlayerInfoView, GUIMonoPlayerInfoView>.instance.OpenWindow(_m_MarchInfo.uid);
        }

        private void BtnStartPosOnClick(GameObject _go)
        {
            // Hides first, which also clears the map's shown march, then moves the camera to the
            // march's city coordinates.
            hideWnd();
            var pos = new Vector2(_m_MarchInfo.cityX, _m_MarchInfo.cityY);
            Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true, false, true);
        }

        private void BtnTargetPosOnClick(GameObject _go)
        {
            // Same as the start button, but goes to the target coordinates.
            hideWnd();
            var pos = new Vector2(_m_MarchInfo.targetX, _m_MarchInfo.targetY);
            Singleton<WorldMapMgr>.instance.GoToCoordinate(pos, true, false, true);
        }

        // protect---------------------------------------------------
        protected override void _onReset()
        {
            // Releases only the shown texture; the sprite is kept for the next opening.
            if (_m_PlayerIcon != null)
                _m_PlayerIcon.discardShowTexture();
        }

        protected override void _onDiscard()
        {
            // Destroys the icon sprite; the null check lets this run safely more than once.
            if (_m_PlayerIcon != null)
            {
                _m_PlayerIcon.discard();
                _m_PlayerIcon = null;
            }
        }
    }
}
