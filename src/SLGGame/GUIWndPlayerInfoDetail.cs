/*
 * Shows the player's profile window: it fills labels, a slider and sprites from singleton managers
 * and data tables, and sends its buttons to other windows. Init-done wraps the mono's images in
 * sprite wrappers and binds every button once. Each show re-reads all data through InitWnd and
 * subscribes five message handlers that refresh single fields; each hide unsubscribes the same
 * five. Reset drops the head and vip textures and resets the title icon, while discard releases
 * each wrapper and nulls its field.
 */
using System;
using UnityEngine;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndPlayerInfoDetail : SLGBasicUIWnd<GUIWndPlayerInfoDetail, GUIMonoPlayerInfoDetail>
    {
        public GUIWndPlayerInfoDetail()
            : base(GarvaFen.EALUIWndLayer.NORMAL)
        {

        }
        /// <summary>
        /// The asset path and object name both come from static members of GUIMonoPlayerInfoDetail,
        /// so the prefab's location is defined there rather than here.
        /// </summary>
        protected override string _monoAssetPath
        {
            get { return GUIMonoPlayerInfoDetail.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoPlayerInfoDetail.objName; }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        private WCGGuiWndSprite headIcon;
		private WCGGuiWndSprite vipIcon;
        private GUIWndSubTitleIcon titleIcon;
        /// <summary>
        /// The two military rank wrappers are released only in _onDiscard; _onReset leaves their
        /// textures in place.
        /// </summary>
        private WCGGuiWndSprite militaryRankIcon, militaryRankIconBg;
        protected override void _onWndInitDone()
        {
            // Returning here leaves every wrapper field null; the later hooks null-check headIcon,
            // vipIcon and titleIcon before use.
            if (null == wnd)
            {
                return;
            }

            // The title icon is optional on the mono, which is why each use of titleIcon is
            // guarded.
            if (null != wnd.monoTitleIcon)
            {
                titleIcon = new GUIWndSubTitleIcon(wnd.monoTitleIcon);
            }
            // These wrappers are built without checks, so playerInfoItem and both rank images must
            // exist on the mono.
            headIcon = new WCGGuiWndSprite(wnd.playerInfoItem.headIcon);
			vipIcon = new WCGGuiWndSprite(wnd.playerInfoItem.vipIcon);

            militaryRankIcon = new WCGGuiWndSprite(wnd.militaryRankIconImg);
            militaryRankIconBg = new WCGGuiWndSprite(wnd.militaryRankIconBgImg);

            // Buttons are bound once here rather than on each show, so the handlers stay attached
            // across hide and show cycles.
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.attributeLookBtn, _onClickAttributeLookBtn);
            ALUGUICommon.combineBtnClick(wnd.talentBtn, _onClickTalentBtn);

            ALUGUICommon.combineBtnClick(wnd.playerInfoItem.changeNameBtn, _onClickChangeNameBtn);
            ALUGUICommon.combineBtnClick(wnd.playerInfoItem.changeIconBtn, _onClickChangeIconBtn);
            ALUGUICommon.combineBtnClick(wnd.playerInfoItem.rankBtn, _onClickRankBtn);
            ALUGUICommon.combineBtnClick(wnd.playerInfoItem.settingBtn, _onClickSettingBtn);

            ALUGUICommon.combineBtnClick(wnd.militaryItem.militaryRankBtn, _onClickMilitaryRankBtn);

            ALUGUICommon.combineBtnClick(wnd.iteriorItem.strengthBtn, _onClickStrengthBtn);
            ALUGUICommon.combineBtnClick(wnd.helpBtn,OnClickHelpBtn);
        }

        protected override void _onShowWnd()
        {
            if (titleIcon != null)
            {
                titleIcon.showWnd();
                titleIcon.SetPointInfo(CharacterMgr.instance.PlayerId, true);
            }
            //打开UI的时候请求战力数据
            StrengthMgr.instance.ReqStrengthList();

            InitWnd();

            // These five registrations must stay paired with the five UnregisterMsg calls in
            // _onHideWnd, using the same delegates.
            SlgMsgSend.RegisterMsg(SlgMsgType.RECHANGE_HEADICON_CALLBACK, _onRechangeHeadIconCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_STRENGTH, _onUpdatePlayerStrength);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CREATE_NAME, _onUpdatePlayerName);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_BIND, UpdateBlind);
            // This handler writes TopPower into powerTxt, the same label InitMilitary fills with
            // Power.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_PLAYER_TOPPOWER, UpdateTopPower);

        }

        protected override void _onHideWnd()
        {
            if (titleIcon != null)
            {
                titleIcon.hideWnd();
            }
            SlgMsgSend.UnregisterMsg(SlgMsgType.RECHANGE_HEADICON_CALLBACK, _onRechangeHeadIconCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_STRENGTH, _onUpdatePlayerStrength);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CREATE_NAME, _onUpdatePlayerName);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_BIND, UpdateBlind);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_PLAYER_TOPPOWER, UpdateTopPower);
        }

        protected override void _onReset()
        {
            if (headIcon != null)
            {
                headIcon.discardTexture();
            }
            if (vipIcon != null)
            {
                vipIcon.discardTexture();
            }
            if (titleIcon != null)
            {
                titleIcon.resetWnd();
            }
        }

        /// <summary>
        /// Each wrapper is discarded and its field nulled, so a later reset or discard skips it
        /// through the null checks.
        /// </summary>
        protected override void _onDiscard()
        {
            if (headIcon != null)
                headIcon.discard();
            headIcon = null;
            if (vipIcon != null)
                vipIcon.discard();
            vipIcon = null;

            if (titleIcon != null)
            {
                titleIcon.discard();
                titleIcon = null;
            }

            if (null != militaryRankIconBg)
            {
                militaryRankIconBg.discard();
                militaryRankIconBg = null;
            }
            if (null != militaryRankIcon)
            {
                militaryRankIcon.discard();
                militaryRankIcon = null;
            }
        }

        //初始化界面
        private void InitWnd()
        {
            InitIterior();
            InitPlayerInfo();
            InitMilitary();
            InitRedPoint();

        }

        //内政的三个模块
        private void InitIterior()
        {
            // The castle building's level is shown as the city level.
            var CitydamageData = CityBuildModel.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle);
            //内政
            ALUGUICommon.setLabelTxt(wnd.iteriorItem.prosperityTxt, ProsperityModel.instance.CurrentProsperity);
            ALUGUICommon.setLabelTxt(wnd.iteriorItem.cityLevelTxt, CitydamageData.Level);
            ALUGUICommon.setLabelTxt(wnd.iteriorItem.strengthTxt, StrengthMgr.instance.GetTotalPoint());

        }

        //领主信息
        private void InitPlayerInfo()
        {
            //名称
            ALUGUICommon.setLabelTxt(wnd.playerInfoItem.nameTxt, CharacterMgr.instance.PlayerName);
            //等级
            ALUGUICommon.setLabelTxt(wnd.playerInfoItem.expLevelTxt, CharacterMgr.instance.PlayerLevel);
            //ID
            ALUGUICommon.setLabelTxt(wnd.playerInfoItem.txtPlayerID, CharacterMgr.instance.PlayerId);
            //经验
            int playerLevel = CharacterMgr.instance.PlayerLevel >= MasterLevelDocTable.Count ? MasterLevelDocTable.Count : CharacterMgr.instance.PlayerLevel;
            // playerLevel caps the player's level at MasterLevelDocTable.Count, so with a count of
            // 50 a level-55 player reads the level-50 row.
            PlayerExp exp = PlayerExpTable.PlayerExpsByKey(playerLevel);
            ALUGUICommon.setLabelTxt(wnd.playerInfoItem.expTxt, CharacterMgr.instance.PlayerExp + "/" + exp.Exp);
            // Multiplying by 1.0f makes the division floating point: 300 exp of 1200 gives 0.25
            // rather than integer 0. A row whose Exp is 0 yields Infinity, or NaN when PlayerExp
            // is also 0.
            ALUGUICommon.setSliderScale(wnd.playerInfoItem.expSlider, CharacterMgr.instance.PlayerExp * 1.0f / exp.Exp);
            //坐标
            ALUGUICommon.setLabelTxt(wnd.playerInfoItem.cityPositionTxt, CharacterMgr.instance.Pos.x + "," + CharacterMgr.instance.Pos.y);
            //同盟
            if (string.IsNullOrEmpty(CharacterMgr.instance.GuildName))
            {
                // With no guild name the label shows the localized "GuildNotJoin" text instead of
                // an empty string.
                ALUGUICommon.setLabelTxt(wnd.playerInfoItem.corpsNameTxt, SLGLanguageSqlite.instance.GetLanguage("GuildNotJoin"));
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.playerInfoItem.corpsNameTxt, CharacterMgr.instance.GuildName);
            }

            InitHeadIcon();

            // The talent red point is lit when either the interior or the military count is above
            // zero.
            ALUGUICommon.setGameObjEnable(wnd.talentRedPoint, LordModel.instance.IteriorNum > 0 || LordModel.instance.MilitaryNum > 0);

			//Vip信息
			var CurVipConfig = VipTable.VipsByKey(CharacterMgr.instance.VipLevel);
			// VipName is a language key, resolved through SLGLanguageSqlite before display.
			ALUGUICommon.setLabelTxt(wnd.playerInfoItem.vipTxt, SLGLanguageSqlite.instance.GetLanguage(CurVipConfig.VipName));

            if (vipIcon != null)
            {
                var vipLevel = CharacterMgr.instance.VipLevel;
                // Only the first entry of the VIP row's icon list is used.
                vipIcon.setTexture(CurVipConfig.Icon(0).Value.MainId, CurVipConfig.Icon(0).Value.SubId);
            }
        }
        /// <summary>
        /// Shared by InitPlayerInfo and the head icon change callback; it looks up the icon row by
        /// the player's current HeadId each time.
        /// </summary>
        private void InitHeadIcon()
        {
            var headConfig = MasterIconDocTable.MasterIconDocsByKey(CharacterMgr.instance.HeadId);
            headIcon.setTexture(headConfig.MasterIcon.Value.MainId, headConfig.MasterIcon.Value.SubId);
        }
        private void InitMilitary()
        {
            //战力
            ALUGUICommon.setLabelTxt(wnd.militaryItem.powerTxt, CharacterMgr.instance.Power);
            //功勋
            ALUGUICommon.setLabelTxt(wnd.militaryItem.featsTxt, CharacterMgr.instance.Perform);
            //军衔
            var militaryRankDoc = MilitaryRankDocTable.MilitaryRankDocsByKey(CharacterMgr.instance.ExploitId);
            // RankName is a language key for the rank row selected by ExploitId.
            ALUGUICommon.setLabelTxt(wnd.militaryItem.militaryRankTxt, SLGLanguageSqlite.instance.GetLanguage(militaryRankDoc.RankName));
            //iconPic
            militaryRankIcon.setTexture(militaryRankDoc.MilitaryRankIconNumber(0).Value.MainId, militaryRankDoc.MilitaryRankIconNumber(0).Value.SubId);
            // The rank's number image goes on militaryRankIcon and the first rank icon entry on
            // the background wrapper.
            militaryRankIconBg.setTexture(militaryRankDoc.MilitaryRankIcon(0).Value.MainId, militaryRankDoc.MilitaryRankIcon(0).Value.SubId);
        }

        private void InitRedPoint()
        {
            // The settings red point stays visible while FirstBlind is false; UpdateBlind applies
            // the same rule when UPDATE_PLAYER_BIND arrives.
            ALUGUICommon.setGameObjEnable(wnd.goSetUpRedPoint, !CharacterMgr.instance.FirstBlind);
        }

        /************************private functions******************************/

        //关闭按钮
        void _onClickCloseBtn(GameObject go)
        {
            // Closing hides this window and then shows the main window.
            hideWnd();
            GUIWndMain.instance.showWnd();
        }

        void _onClickStrengthBtn(GameObject _go)
        {
            GUIWndPlayerStrengthPoint.instance.showWnd();
        }

        //改名按钮
        void _onClickChangeNameBtn(GameObject go)
        {
            GUIWndGeneralTextInput.instance.OpenGeneralInput(CreateNameType.RoleName);
        }

        //换头像按钮
        void _onClickChangeIconBtn(GameObject go)
        {
            // The icon selection window is shown first and then initialized.
            GUIWndPlayerIconSelect.instance.showWnd();
            GUIWndPlayerIconSelect.instance.InitWnd();
        }

        //排行榜
        void _onClickRankBtn(GameObject go)
        {
            GUIWndLeaderBoard.instance.showWnd();
        }

        //设置
        void _onClickSettingBtn(GameObject go)
        {
            GUIWndSetUp.instance.showWnd();
        }

        //军衔
        void _onClickMilitaryRankBtn(GameObject go)
        {
            GUIWndMilitaryRank.instance.showWnd();
        }

        //属性详情
        void _onClickAttributeLookBtn(GameObject go)
        {
            GUIWndPlayerAttributeBonus.instance.showWnd();
        }

        //天赋
        void _onClickTalentBtn(GameObject go)
        {
            // The talent window is opened through OpenWnd rather than showWnd.
            GUIWndPlayerSKill.instance.OpenWnd();
        }


        //回调函数
        void _onRechangeHeadIconCallBack(System.Object _objs)
        {
            // The message payload is ignored; the icon is read again from CharacterMgr.
            InitHeadIcon();
        }
        /**
         * 初始化战力
         * */
        void _onUpdatePlayerStrength(System.Object _objs)
        {
            // Only the strength label is rewritten; the other interior fields keep the values from
            // InitIterior.
            ALUGUICommon.setLabelTxt(wnd.iteriorItem.strengthTxt, StrengthMgr.instance.GetTotalPoint());
        }
        //改名回调
        void _onUpdatePlayerName(System.Object _obj)
        {
            // The new name is read from CharacterMgr, not from the message payload.
            ALUGUICommon.setLabelTxt(wnd.playerInfoItem.nameTxt, CharacterMgr.instance.PlayerName);
        }
        void UpdateBlind(System.Object _obj)
        {
            ALUGUICommon.setGameObjEnable(wnd.goSetUpRedPoint, !CharacterMgr.instance.FirstBlind);
        }
        void UpdateTopPower(System.Object _obj)
        {
            // After this message the power label shows TopPower until the next show, when
            // InitMilitary writes Power again.
            ALUGUICommon.setLabelTxt(wnd.militaryItem.powerTxt, CharacterMgr.instance.TopPower);
        }

        void OnClickHelpBtn(GameObject _go)
        {
            // The help button hands off to AIHelpMgr without hiding this window.
            AIHelpMgr.instance.ShowElva();
        }
    }
}
