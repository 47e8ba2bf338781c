/*
 * Shows a window listing the main world cities from DmConstant.WorldCityMainList, with each city's
 * name, occupying guild and icon, plus one countdown and progress slider for the current
 * contention or armistice period. OpenWindow subscribes to the world-city state-type message and
 * requests the common city info. The first such message shows the window, and later ones refresh
 * it in place. While a countdown runs, a per-second timer message ticks it down, and when it runs
 * out the info is requested again. Hiding the window drops both subscriptions, so OpenWindow must
 * be called again before it reacts to state changes.
 */
using UnityEngine;
using GarvaFen;
using System.Collections.Generic;

using SLGGame.RefData;

namespace SLGGame {
    public class GUIWndWangchengContentionWar : SLGBasicUIWnd<GUIWndWangchengContentionWar, GUIMonoWangchengContentionWar> {
        public GUIWndWangchengContentionWar()
            : base(GarvaFen.EALUIWndLayer.ADDITION) {

        }
        protected override string _monoAssetPath { get { return GUIMonoWangchengContentionWar.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoWangchengContentionWar.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }
        protected override void _onWndInitDone() {
            // imgList is built in step with wnd.cityList, so imgList[i] wraps the icon of
            // cityList[i]; RefreshWindow relies on that shared index.
            imgList = new List<WCGGuiWndSprite>();
            if (wnd.cityList != null) {
                for (int i = 0; i < wnd.cityList.Count; i++) {
                    imgList.Add(new WCGGuiWndSprite(wnd.cityList[i].imgIcon));
                }
            }
            // Goto button N jumps to the city at index N-1 of WorldCityMainList.
            ALUGUICommon.combineBtnClick(wnd.btnGoto1, OnClickBtnGoto1);
            ALUGUICommon.combineBtnClick(wnd.btnGoto2, OnClickBtnGoto2);
            ALUGUICommon.combineBtnClick(wnd.btnGoto3, OnClickBtnGoto3);
            ALUGUICommon.combineBtnClick(wnd.btnGoto4, OnClickBtnGoto4);
            ALUGUICommon.combineBtnClick(wnd.btnGoto5, OnClickBtnGoto5);
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        /// <summary>
        /// Every show rebuilds the labels, icons and countdown from the current city data.
        /// </summary>
        protected override void _onShowWnd() {
            RefreshWindow();
        }
        protected override void _onHideWnd() {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATETYPE, OnUpdateWorldCityState);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshBattleTime);
        }

        /// <summary>
        /// Reset only releases the loaded textures and keeps the sprite wrappers for reuse; discard
        /// destroys the wrappers and drops the list.
        /// </summary>
        protected override void _onReset() {
            if (imgList != null) {
                for (int i = 0; i < imgList.Count; i++) {
                    imgList[i].discardShowTexture();
                }
            }
        }
        protected override void _onDiscard() {
            if (imgList != null) {
                for (int i = 0; i < imgList.Count; i++) {
                    imgList[i].discard();
                }
                imgList.Clear();
                imgList = null;
            }
        }

        private List<WCGGuiWndSprite> imgList;

        /// <summary>
        /// Seconds left in the current period; RefreshWindow sets it and RefreshBattleTime counts
        /// it down.
        /// </summary>
        private int remainTime = 0;
        /// <summary>
        /// Runs once per TimerInSecond message. For example, remainTime 2 ticks to 1 and shows the
        /// formatted time, then to 0 and shows an empty label with a full slider, then to -1, which
        /// stops the timer and re-requests city info.
        /// </summary>
        void RefreshBattleTime(object _objs) {
            remainTime--;
            if (remainTime < 0) {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshBattleTime);
                // This is the same request OpenWindow makes, so the next state message can reload
                // the new period's time.
                Singleton<WorldMapCityMgr>.instance.ReqWorldCityCommonInfo();
            }
            else {
                ALUGUICommon.setLabelTxt(wnd.txtRemain, remainTime == 0 ? string.Empty : TimeUtil.ConvertSecondsToStringRemain(remainTime));
                // The fill is elapsed over total: with totalTime 3600 and remainTime 900 it is
                // 0.75. A non-positive totalTime gives a full slider instead of dividing by zero.
                double _scale = totalTime > 0 ? (totalTime - remainTime) * 1.0 / totalTime : 1;
                ALUGUICommon.setSliderScale(wnd.sldRemain, _scale);
            }
        }
        /// <summary>
        /// If the window is hidden, showWnd triggers _onShowWnd, which performs the refresh.
        /// </summary>
        void OnUpdateWorldCityState(object _objs) {
            if (this.isShow) {
                RefreshWindow();
            }
            else {
                showWnd();
            }
        }
        
        /// <summary>
        /// Expects WorldCityMainList[0] to have an entry in WorldCityDic. It moves the map to that
        /// city's PosX/PosY, passing its Occupy value, then closes the window.
        /// </summary>
        void OnClickBtnGoto1(GameObject _go) {
            int _index = 0;
            if (DmConstant.WorldCityMainList != null && DmConstant.WorldCityMainList.Count > _index) {
                int _cityId = DmConstant.WorldCityMainList[_index];
                WorldCityInfo _info = Singleton<WorldMapCityMgr>.instance.WorldCityDic[_cityId];
                Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(_info.refData.PosX, _info.refData.PosY), false, false, false, _info.refData.Occupy);
                hideWnd();
            }
        }
        /// <summary>
        /// Same as OnClickBtnGoto1, for list index 1.
        /// </summary>
        void OnClickBtnGoto2(GameObject _go) {
            int _index = 1;
            if (DmConstant.WorldCityMainList != null && DmConstant.WorldCityMainList.Count > _index) {
                int _cityId = DmConstant.WorldCityMainList[_index];
                WorldCityInfo _info = Singleton<WorldMapCityMgr>.instance.WorldCityDic[_cityId];
                Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(_info.refData.PosX, _info.refData.PosY), false, false, false, _info.refData.Occupy);
                hideWnd();
            }
        }
        /// <summary>
        /// Same as OnClickBtnGoto1, for list index 2.
        /// </summary>
        void OnClickBtnGoto3(GameObject _go) {
            int _index = 2;
            if (DmConstant.WorldCityMainList != null && DmConstant.WorldCityMainList.Count > _index) {
                int _cityId = DmConstant.WorldCityMainList[_index];
                WorldCityInfo _info = Singleton<WorldMapCityMgr>.instance.WorldCityDic[_cityId];
                Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(_info.refData.PosX, _info.refData.PosY), false, false, false, _info.refData.Occupy);
                hideWnd();
            }
        }
        /// <summary>
        /// Same as OnClickBtnGoto1, for list index 3.
        /// </summary>
        void OnClickBtnGoto4(GameObject _go) {
            int _index = 3;
            if (DmConstant.WorldCityMainList != null && DmConstant.WorldCityMainList.Count > _index) {
                int _cityId = DmConstant.WorldCityMainList[_index];
                WorldCityInfo _info = Singleton<WorldMapCityMgr>.instance.WorldCityDic[_cityId];
                Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(_info.refData.PosX, _info.refData.PosY), false, false, false, _info.refData.Occupy);
                hideWnd();
            }
        }
        /// <summary>
        /// Same as OnClickBtnGoto1, for list index 4.
        /// </summary>
        void OnClickBtnGoto5(GameObject _go) {
            int _index = 4;
            if (DmConstant.WorldCityMainList != null && DmConstant.WorldCityMainList.Count > _index) {
                int _cityId = DmConstant.WorldCityMainList[_index];
                WorldCityInfo _info = Singleton<WorldMapCityMgr>.instance.WorldCityDic[_cityId];
                Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2(_info.refData.PosX, _info.refData.PosY), false, false, false, _info.refData.Occupy);
                hideWnd();
            }
        }
        void OnClickClose(GameObject _go) {
            hideWnd();
        }

        /// <summary>
        /// Cities missing from WorldCityDic are skipped. Labels are written only where cityList has
        /// a slot for index i, and the icon texture id is offset by i (i = 2 gives 652).
        /// </summary>
        void RefreshWindow() {
            // Only the first city found in WorldCityDic sets the tip, countdown and slider,
            // because the period is shared by all cities. If none is found, these stay as they
            // were.
            bool _initTime = false;
            for (int i = 0; i < DmConstant.WorldCityMainList.Count; i++) {
                int _cityId = DmConstant.WorldCityMainList[i];
                if (Singleton<WorldMapCityMgr>.instance.WorldCityDic.ContainsKey(_cityId)) {
                    WorldCityInfo _info = Singleton<WorldMapCityMgr>.instance.WorldCityDic[_cityId];
                    if (wnd.cityList.Count > i) {
                        ALUGUICommon.setLabelTxt(wnd.cityList[i].txtName, SLGLanguageSqlite.instance.GetLanguage(_info.refData.Name));
                        ALUGUICommon.setLabelTxt(wnd.cityList[i].txtGuildName,
                            SLGLanguageSqlite.instance.getLanguage("TheOccupyingGuild", _info.ownGuildId != 0L ? TransitionUtil.GetNameWithGuildCode(_info.guildCode, _info.guildName) : SLGLanguageSqlite.instance.GetLanguage("MilitaryRankAmountNot")));
                    }

                    if (imgList != null && imgList.Count > i && imgList[i] != null) {
                        imgList[i].setTexture(40000, 650 + i);
                    }
                    if (!_initTime) {
                        _initTime = true;
                        ALUGUICommon.setLabelTxt(wnd.txtTip, SLGLanguageSqlite.instance.GetLanguage(Singleton<WorldMapCityMgr>.instance.battleType == WorldCityBattleType.Fight ? "ContentionPeriod" : "ArmisticePeriod"));
                        remainTime = Singleton<WorldMapCityMgr>.instance.GetStateRemainTime();
                        // The timer is registered only when time remains; at 0 the label is left
                        // empty.
                        if (remainTime > 0) {
                            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshBattleTime);
                        }
                        ALUGUICommon.setLabelTxt(wnd.txtRemain, remainTime == 0 ? string.Empty : TimeUtil.ConvertSecondsToStringRemain(remainTime));
                        // The full length of the period is RaidAttackCd while fighting and
                        // RaidSafeCd otherwise. It is the denominator of the slider fill here and
                        // in RefreshBattleTime.
                        totalTime = Singleton<WorldMapCityMgr>.instance.battleType == WorldCityBattleType.Fight ? SLGGame.RefData.GeneralTable.Instance.RaidAttackCd : SLGGame.RefData.GeneralTable.Instance.RaidSafeCd;
                        double _scale = totalTime > 0 ? (totalTime - remainTime) * 1.0 / totalTime : 1;
                        ALUGUICommon.setSliderScale(wnd.sldRemain, _scale);
                    }
                }
            }

        }

        private int totalTime;
        /// <summary>
        /// Entry point: the window appears when the requested info arrives as
        /// UPDATE_WORLDCITY_STATETYPE.
        /// </summary>
        public void OpenWindow() {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATETYPE, OnUpdateWorldCityState);
            Singleton<WorldMapCityMgr>.instance.ReqWorldCityCommonInfo();
        }
    }
}
