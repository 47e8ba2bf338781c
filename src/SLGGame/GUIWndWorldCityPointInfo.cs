/*
 * Drives the info panel attached to a world-city point on the map. It shows the name with a
 * bracketed guild-code prefix, the level, and, during battle, a countdown and wall durability. It
 * also manages two effects played through ManekiMgr: a shield for Close, Safe or Truce cities, and
 * fireworks when a watched city turns Safe. Effects load asynchronously, so each one keeps a flag
 * marking that no load is in flight, plus a deferred action that discards the effect when its load
 * finishes if a hide arrived meanwhile. Each effect's last requested visibility is recorded, so
 * RefreshShield can hide both and later restore them. StartInfo and ResetInfo bracket the
 * subscription to city-state messages.
 */
using UnityEngine;
using GarvaFen;

using SLGGame.RefData;

namespace SLGGame {
    public class GUIWndWorldCityPointInfo : _ATALBasicUISubWnd<GUIMonoWorldCityPointInfo> {
        private WorldCityInfo cityInfo;
        private Vector2 worldCityPos;

        public GUIWndWorldCityPointInfo(GUIMonoWorldCityPointInfo _wnd)
            : base(_wnd) {
            // Both flags start true, meaning no effect load is pending, so the first show request
            // may start one.
            isFireEnd = true;
            isEnd = true;
        }

        protected override void _onWndInitDone() {
            if (null == wnd) {
                return;
            }
        }

        /// <summary>
        /// Restarts the countdown from the city's current remaining time when the panel is shown
        /// again.
        /// </summary>
        protected override void _onShowWnd() {
            if (cityInfo != null) {
                remainTime = cityInfo.GetRemainTime();
                if (remainTime > 0) {
                    SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshBattleTime);
                }
            }
        }

        protected override void _onHideWnd() {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshBattleTime);
        }

        protected override void _onReset() {
        }

        protected override void _onDiscard() {
        }


        public void ResetInfo() {
            RefreshOpenShield(false);
            RefreshFire(false);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATE, ShowCitySucceedHold);
        }

        public void StartInfo() {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_STATE, ShowCitySucceedHold);
        }

        /// <summary>
        /// The message carries a city id, and other cities are ignored. The info is re-read from
        /// WorldCityDic so its state is current, and fireworks start only if that state is Safe.
        /// </summary>
        public void ShowCitySucceedHold(object _objs) {
            SlgMsgInt _msg = (SlgMsgInt)_objs;
            if (cityInfo != null && _msg.value == cityInfo.sid) {
                cityInfo = Singleton<WorldMapCityMgr>.instance.WorldCityDic[cityInfo.sid];
                if (cityInfo.state == WorldCityState.Safe) {
                    RefreshFire(true);
                }
            }
        }

        public void ShowGoWar() {
            // Uses showWar as set by the last RefreshWorldCityState.
            ALUGUICommon.setGameObjEnable(wnd.goBattle, showWar);
        }

        /// <summary>
        /// Overload for a plain point: it stores the position and writes only the level and name.
        /// </summary>
        public void SetPointInfo(int _lv, string _name, Vector2 _pos) {
            worldCityPos = _pos;
            ALUGUICommon.setLabelTxt(wnd.lblLv, _lv);
            ALUGUICommon.setLabelTxt(wnd.lblName, StringUtil.StringBuild(_name));
        }

        /// <summary>
        /// With _isInit false the name block is skipped; RefreshWorldCityState then stores the city
        /// and updates the state-dependent parts.
        /// </summary>
        public void SetPointInfo(WorldCityInfo _worldCityInfo, bool _isInit = true) {
            if (_isInit) {
                string _guildCode = string.Empty;
                if (_worldCityInfo.ownGuildId != 0) {
                    _guildCode = StringUtil.StringBuild("[", _worldCityInfo.guildCode, "]");
                }
                ALUGUICommon.setLabelTxt(wnd.lblName, StringUtil.StringBuild(_guildCode, SLGLanguageSqlite.instance.getLanguage(_worldCityInfo.refData.Name)));
            }
            ALUGUICommon.setLabelTxt(wnd.lblLv, _worldCityInfo.level);

            RefreshWorldCityState(_worldCityInfo);
        }

        /// <summary>
        /// Fireworks state: the loaded effect, the last recorded visibility request, whether no
        /// load is in flight, and a discard queued to run when the load finishes.
        /// </summary>
        private ManekiObj sfxFireObj;
        private bool showFireSfx;
        private bool isFireEnd;
        private System.Action sfxFireAction;
        /// <summary>
        /// With _record false (from RefreshShield) a show is ignored unless the last recorded
        /// request was a show, so a restore cannot bring back fireworks that were turned off.
        /// </summary>
        void RefreshFire(bool _isShow, bool _record = true) {
            if (null == wnd || null == wnd.goShield) {
                return;
            }
            if (_record) {
                showFireSfx = _isShow;
            }
            else {
                if (_isShow && !showFireSfx) {
                    return;
                }
            }
            // Clearing the queued discard means a later show cancels an earlier hide that was
            // still waiting on a load.
            sfxFireAction = null;
            if (!_isShow) {
                if (sfxFireObj != null && sfxFireObj.sfxMono != null) {
                    sfxFireObj.forceDiscard();
                    sfxFireObj = null;
                }
                else {
                    // The effect is still loading, so its discard is queued for the load callback
                    // instead.
                    if (!isFireEnd) {
                        sfxFireAction = () => {
                            if (sfxFireObj != null) {
                                sfxFireObj.forceDiscard();
                                sfxFireObj = null;
                            }
                        };
                    }
                }
            }
            else {
                if (sfxFireObj == null || sfxFireObj.sfxMono == null) {
                    // Only a recorded request starts a load, so a restore through RefreshShield
                    // only repositions fireworks that already exist.
                    if (isFireEnd && _record) {
                        isFireEnd = false;
                        Singleton<ManekiMgr>.instance.PlaySfx(wnd.goShield.transform.position, DmConstant.WorldCityFireworksMainId, DmConstant.WorldCityFireworksSubId, (ManekiObj _obj) => {
                            sfxFireObj = _obj;
                            isFireEnd = true;
                            if (sfxFireAction != null) {
                                sfxFireAction();
                            }
                        }, null, 0, 3.0f, () => {
                            sfxFireObj = null;
                            showFireSfx = false;
                        });
                    }
                }
                else {
                    sfxFireObj.setPosition(wnd.goShield.transform.position);
                }
            }
        }

        /// <summary>
        /// Shield state, kept with the same pattern as the fireworks fields above.
        /// </summary>
        private ManekiObj sfxObj;
        private bool showSfx;
        private bool isEnd;
        private System.Action sfxAction;
        /// <summary>
        /// Works like RefreshFire, but a show is also skipped unless WorldMapMgr.isEnter is set,
        /// and restores may start a load.
        /// </summary>
        void RefreshOpenShield(bool _isShow, bool _record = true) {
            if (_record) {
                showSfx = _isShow;
            }
            else {
                if (_isShow && !showSfx) {
                    return;
                }
            }
            // This return comes after the request has been recorded, so RefreshShield can still
            // restore the shield later.
            if (_isShow && !Singleton<WorldMapMgr>.instance.isEnter) {
                return;
            }
            sfxAction = null;
            if (!_isShow) {
                if (sfxObj != null && sfxObj.sfxMono != null) {
                    sfxObj.forceDiscard();
                    sfxObj = null;
                }
                else {
                    if (!isEnd) {
                        sfxAction = () => {
                            if (sfxObj != null) {
                                sfxObj.forceDiscard();
                                sfxObj = null;
                            }
                        };
                    }
                }
            }
            else {
                if (sfxObj == null || sfxObj.sfxMono == null) {
                    if (isEnd) {
                        isEnd = false;
                        float _y = -250;
                        // cityInfo is set here, because only RefreshWorldCityState records a show
                        // and it assigns cityInfo first. Occupy 4 puts the anchor at y -300,
                        // Occupy 5 at -500, and any other value at -250; the effect sub id is the
                        // base id plus Occupy.
                        if (cityInfo.refData.Occupy == 4) {
                            _y = -300;
                        }
                        else if (cityInfo.refData.Occupy == 5) {
                            _y = -500;
                        }
                        wnd.goShield.transform.localPosition = new Vector3(0, _y, 0);
                        Singleton<ManekiMgr>.instance.PlaySfx(wnd.goShield.transform.position, DmConstant.WorldCityShieldMainId, DmConstant.WorldCityShieldSubId + cityInfo.refData.Occupy, (ManekiObj _obj) => {
                            sfxObj = _obj;
                            isEnd = true;
                            // Moves the effect to the anchor's position at the moment the load
                            // completes.
                            sfxObj.setPosition(wnd.goShield.transform.position);
                            if (sfxAction != null) {
                                sfxAction();
                            }
                        });
                    }
                }
                else {
                    sfxObj.setPosition(wnd.goShield.transform.position);
                }
            }
        }


        /// <summary>
        /// showWar is true only in Battle state; remainTime is the countdown in seconds, also used
        /// by the tutorial.
        /// </summary>
        private bool showWar;
        private int remainTime;
        /// <summary>
        /// Stores the city and reloads its remaining time. The timer is unregistered first so that
        /// only the Battle state turns it back on. The shield is requested for Close, Safe or Truce
        /// and hidden for any other state.
        /// </summary>
        public void RefreshWorldCityState(WorldCityInfo _worldCityInfo) {
            cityInfo = _worldCityInfo;

            showWar = false;

            remainTime = cityInfo.GetRemainTime();

            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshBattleTime);
            RefreshOpenShield(_worldCityInfo.state == WorldCityState.Close || _worldCityInfo.state == WorldCityState.Safe || _worldCityInfo.state == WorldCityState.Truce);
            switch (_worldCityInfo.state) {
                case WorldCityState.Normal:
                    break;
                case WorldCityState.Battle:
                    showWar = true;
                    if (remainTime > 0) {
                        SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshBattleTime);
                    }
                    RefreshWallDurable(_worldCityInfo);
                    ALUGUICommon.setLabelTxt(wnd.txtRemainTime, TimeUtil.ConvertSecondsToFormatStringMS(remainTime));
                    break;
                case WorldCityState.Safe:
                    break;

            }
            ALUGUICommon.setGameObjEnable(wnd.goBattle, showWar);
            string _guildCode = string.Empty;
            if (_worldCityInfo.ownGuildId != 0) {
                _guildCode = StringUtil.StringBuild("[", _worldCityInfo.guildCode, "]");
            }
            ALUGUICommon.setLabelTxt(wnd.lblName, StringUtil.StringBuild(_guildCode, SLGLanguageSqlite.instance.getLanguage(_worldCityInfo.refData.Name)));
        }

        /// <summary>
        /// Drives the panel from table data for the given city id instead of live info. The
        /// countdown is set here but only ticks after BeginTutorial; a non-battle call stops it,
        /// and the shield is always hidden.
        /// </summary>
        public void RefreshTutorial(int _cityId, int _time, bool _battle) {
            ALUGUICommon.setGameObjEnable(wnd.goBattle, _battle);
            GrandMapCity _city = GrandMapCityTable.GrandMapCitysByKey(_cityId);
            ALUGUICommon.setLabelTxt(wnd.lblName, SLGLanguageSqlite.instance.GetLanguage(_city.Name));
            if (_battle) {
                remainTime = _time;
                ALUGUICommon.setLabelTxt(wnd.txtRemainTime, TimeUtil.ConvertSecondsToFormatStringMS(remainTime));
            }
            else {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshBattleTime);
            }
            RefreshOpenShield(false);
        }

        public void BeginTutorial() {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshBattleTime);
        }

        /// <summary>
        /// Shows remaining durability over the level's Hp, with the slider at their ratio: 300 of
        /// 1200 gives 0.25.
        /// </summary>
        public void RefreshWallDurable(WorldCityInfo _worldCityInfo) {
            ALUGUICommon.setLabelTxt(wnd.txtWallDurable, StringUtil.StringBuild(_worldCityInfo.wallRemainDurable, "/", _worldCityInfo.refDataLevel.Hp));
            ALUGUICommon.setSliderScale(wnd.sliderWallDurable, _worldCityInfo.wallRemainDurable * 1.0 / _worldCityInfo.refDataLevel.Hp);
        }

        public void SetBaseInfo(bool _show) {
            ALUGUICommon.setGameObjEnable(wnd.goBaseInfo, _show);
        }

        /// <summary>
        /// From 1 the label shows zero; the next tick reaches -1 and unregisters the timer.
        /// </summary>
        private void RefreshBattleTime(object _objs) {
            remainTime--;
            if (remainTime < 0) {
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshBattleTime);
            }
            else {
                ALUGUICommon.setLabelTxt(wnd.txtRemainTime, TimeUtil.ConvertSecondsToFormatStringMS(remainTime));
            }
        }

        /// <summary>
        /// false hides both effects without changing the recorded requests. true restores each
        /// effect to its recorded request: a recorded hide stays hidden, and a recorded show is
        /// shown again.
        /// </summary>
        public void RefreshShield(bool _isShow) {
            bool _showSfx = _isShow;
            if (_showSfx) {
                _showSfx = showSfx;
            }
            RefreshOpenShield(_showSfx, false);
            _showSfx = _isShow;
            if (_showSfx) {
                _showSfx = showFireSfx;
            }
            RefreshFire(_showSfx, false);
        }

        /// <summary>
        /// Only effects whose load has completed are scaled; an effect still loading keeps its
        /// default scale.
        /// </summary>
        public void RefreshScale(float _scale) {
            if (sfxObj != null) {
                sfxObj.setScale(_scale);
            }
            if (sfxFireObj != null) {
                sfxFireObj.setScale(_scale);
            }
        }
    }
}
