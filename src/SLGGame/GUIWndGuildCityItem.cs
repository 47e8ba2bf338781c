/*
 * Shows one guild city row: name, level, type, power, coordinates, a "new" marker, science icons
 * and a state countdown. SetData fills the labels, rebuilds the science id list and maps it onto
 * the fixed icon slots. SetCityStateTime decrements info.stateRemain on each call and writes the
 * state text with the time left. OnUpdateTime drives it once per second while time remains. For
 * the guild president, the upgrade button opens a popup owned by GUIWndGuild and records this
 * row's city as the one being acted on.
 */
namespace SLGGame
{
    using System;
    using System.Collections.Generic;
    using GarvaFen;
    using UnityEngine;

    public class GUIWndGuildCityItem : _ATALBasicUISubWnd<GUIMonoGuildCityItem>
    {
        private GuildCityInfo info;
        private List<GUIWndSubSkillIcon> citySkillList;
        /// <summary>
        /// Rebuilt on every SetData from the city record's science ids.
        /// </summary>
        private List<int> scienceList = new List<int>();

        public GUIWndGuildCityItem(GUIMonoGuildCityItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            // One icon wrapper per slot in the mono; the slot count limits how many sciences can
            // be shown.
            this.citySkillList = new List<GUIWndSubSkillIcon>();
            if (wnd.monoCitySkillList != null)
            {
                for (int i = 0; i < wnd.monoCitySkillList.Count; i++)
                {
                    this.citySkillList.Add(new GUIWndSubSkillIcon(wnd.monoCitySkillList[i]));
                }
            }
            ALUGUICommon.combineBtnClick(wnd.btnGoCity, new Action<GameObject>(this.OnGoCity));
            ALUGUICommon.combineBtnClick(wnd.btnGoUpgrade, new Action<GameObject>(this.OnGoUpgrade));
            ALUGUICommon.setLabelTxt(wnd.txtCityStatus, string.Empty);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
            // Hiding stops the per-second countdown and hides both the guild window's
            // upgrade/give-up popup and the "new" marker.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(this.OnUpdateTime));
            ALUGUICommon.setGameObjDisable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp);
            ALUGUICommon.setGameObjDisable(wnd.goNew);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        private void OnGoCity(GameObject _go)
        {
            Debug.LogError("TODO:前往不同服务器城市判断");
            // Same confirm-then-travel flow as the buff list row, using this row's city record for
            // the name and coordinates.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmGotoWorldCity", new object[] { SLGLanguageSqlite.instance.GetLanguage(this.info.refData.Name) }), delegate ()
            {
                SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.hideWnd(null);
                Singleton<WorldMapMgr>.instance.GoToCoordinate(new Vector2((float)this.info.refData.PosX, (float)this.info.refData.PosY), false, true, false, 1);
            }, null, true);
        }

        private void OnGoUpgrade(GameObject _go)
        {
            // Non-presidents get no response from this button.
            if (Singleton<GuildMgr>.instance.IsPresident())
            {
                // Tells the guild city panel which city the popup's actions apply to.
                SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.WndSubGuildCity.clickCityInfo = this.info;
                // The popup is shown at the image inside goUpgradeOrGiveUp, beneath this row's
                // rect.
                Singleton<ItemToolTips>.instance.ShowPopupWnd(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp.GetComponentInChildren<UnityEngine.UI.Image>().GetComponent<RectTransform>(), wnd.transform.GetComponent<RectTransform>(), UGUISide.Bottom, false);
                // GuildMgr holds the teardown for the raycaster set up on the next line.
                Singleton<GuildMgr>.instance.cityRaycastAction = new Action(this.DelSLGGraphicRaycaster);
                this.SetSLGGraphicRaycaster(new List<GameObject> { SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp.GetComponentInChildren<UnityEngine.UI.Image>().gameObject }, SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp);
                // Exactly one of give-up or cancel-give-up is enabled, depending on whether this
                // city is already being abandoned.
                ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goGiveUp, !this.info.isAbandoning);
                ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goCancelGiveUp, this.info.isAbandoning);
                ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndGuild, GUIMonoGuild>.instance.goUpgradeOrGiveUp);
            }
        }

        public void SetData(GuildCityInfo _info, List<long> _newCityList)
        {
            if (_info != null)
            {
                this.info = _info;
                ALUGUICommon.setLabelTxt(wnd.txtCityName, SLGLanguageSqlite.instance.GetLanguage(_info.refData.Name));
                // Label helper given raw values (level here, PowerValue below) as well as strings.
                ALUGUICommon.setLabelTxt(wnd.txtCityLevel, _info.level);
                ALUGUICommon.setLabelTxt(wnd.txtCityType, SLGLanguageSqlite.instance.GetLanguage(StringUtil.StringBuild(new object[] { "CityType_", _info.refData.CityType.ToString() })));
                ALUGUICommon.setLabelTxt(wnd.txtCityPower, _info.refData.PowerValue);
                // Server prefix only when showServer is set; e.g. server 12 at (300, 450) reads
                // "k:12,x:300,y:450".
                string str = !Singleton<SettingMgr>.instance.showServer ? string.Empty : StringUtil.StringBuild(new object[] { "k:", _info.serverId, "," });
                ALUGUICommon.setLabelTxt(wnd.txtCityPos, StringUtil.StringBuild(new object[] { str, "x:", _info.refData.PosX, ",y:", _info.refData.PosY }));
                // This first call already takes one second off stateRemain. The timer is
                // registered only if time is still left after that decrement.
                this.SetCityStateTime();
                if (info.stateRemain > 0)
                {
                    SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(this.OnUpdateTime));
                }
                // _newCityList must not be null here, and is matched against the city's sid.
                ALUGUICommon.setGameObjEnable(wnd.goNew, _newCityList.Contains(_info.sid));
                this.scienceList.Clear();
                for (int i = 0; i < info.refData.CityScienceLength; i++)
                {
                    scienceList.Add(info.refData.CityScience(i));
                }
                if (this.citySkillList != null)
                {
                    // Sciences beyond the slot count are skipped; e.g. 2 sciences with 3 slots
                    // shows slots 0 and 1 and hides slot 2.
                    for (int j = 0; j < this.scienceList.Count; j++)
                    {
                        if (this.citySkillList.Count > j)
                        {
                            this.citySkillList[j].RefreshIcon(this.scienceList[j], _info.level, false);
                            this.citySkillList[j].showWnd();
                        }
                    }
                    for (int k = this.scienceList.Count; k < this.citySkillList.Count; k++)
                    {
                        this.citySkillList[k].hideWnd();
                    }
                }
            }
        }

        private void OnUpdateTime(object _obj)
        {
            // Trace with stateRemain 3: SetData shows 2, then ticks show 1 and 0. The next tick
            // sees 0, unregisters, and SetCityStateTime clears the label.
            if (info.stateRemain <= 0)
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, new MsgCallBack(this.OnUpdateTime));
            }
            this.SetCityStateTime();
        }

        private void SetCityStateTime()
        {
            if (info.stateRemain > 0)
            {
                // The value is decremented before display, so the text shows the time after this
                // second.
                info.stateRemain--;
                // The abandoning text takes precedence; otherwise the key is "GuildCity_" plus the
                // state's name.
                if (this.info.isAbandoning)
                {
                    ALUGUICommon.setLabelTxt(wnd.txtCityStatus, StringUtil.StringBuild(new object[] { SLGLanguageSqlite.instance.GetLanguage("GuildCity_Abandoning"), "(", TimeUtil.ConvertSecondsToFormatStringHMS(info.stateRemain), ")" }));
                }
                else
                {
                    ALUGUICommon.setLabelTxt(wnd.txtCityStatus, StringUtil.StringBuild(new object[] { SLGLanguageSqlite.instance.GetLanguage("GuildCity_" + info.state.ToString()), "(", TimeUtil.ConvertSecondsToFormatStringHMS(info.stateRemain), ")" }));
                }
            }
            else
            {
                // No time left means an empty status line.
                ALUGUICommon.setLabelTxt(wnd.txtCityStatus, string.Empty);
            }
        }
    }
}
