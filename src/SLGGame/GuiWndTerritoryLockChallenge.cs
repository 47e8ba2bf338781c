/*
 * Boss-challenge panel for a city-map territory. OpenWnd stores the map's reference record and
 * shows the window; the show hook then zooms and pans the city camera onto the boss and fills the
 * labels. The record must be set through OpenWnd before showing, because the show hook, the labels
 * and the attack button all read it. An attack is allowed only when the previous map is unlocked
 * (checked for ids above 2), and power below the boss's first asks for confirmation. Hiding zooms
 * the camera back and turns the camera rect back on; CameraSizeTask carries out both zooms frame
 * by frame.
 */
namespace SLGGame
{
    using GarvaFen;
    using DG.Tweening;
    using UnityEngine;
    using UnityEngine.UI;
    using Google.FlatBuffers;

    /// <summary>
    /// 战役领土攻击BOSS界面
    /// </summary>
    public class GuiWndTerritoryLockChallenge : SLGBasicUIWnd<GuiWndTerritoryLockChallenge, GuiMonoTerritoryLockChallenge>
    {

        public GuiWndTerritoryLockChallenge() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get
            {
                return GuiMonoTerritoryLockChallenge.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GuiMonoTerritoryLockChallenge.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        private RefData.CityMap refdata;
        /// <summary>
        /// Camera size to return to on hide, recorded on show.
        /// </summary>
        private float oldCameraSize;


        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.atkBtn, OnClickAtk);
        }

        protected override void _onShowWnd()
        {
            // The camera rect stays off while the panel is open; _onHideWnd turns it back on.
            Singleton<CityBuildCameraControl>.instance.CloseEnableRect();

            oldCameraSize = WCGCameraController.instance.controlCamera.orthographicSize;
            // Sizes below 6 are not restored as they were; 8.5 is used instead.
            if(oldCameraSize < 6)
            {
                oldCameraSize = 8.5f;
            }
            // Zooms from the current size to 4.5 over 0.5 s.
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new CameraSizeTask(4.5f, WCGCameraController.instance.controlCamera.orthographicSize, 0.5f));

            // The horizontal offset scales with the screen aspect and is capped at 4.2: 1920x1080
            // gives 4.2 * 1.778 / 1.815 ≈ 4.11, while 2400x1080 gives about 5.14, which is cut to
            // 4.2.
            var _xDis = 4.2f * Screen.width / Screen.height / 1.815f;
            if (_xDis > 4.2f)
            {
                _xDis = 4.2f;
            }
            // BossPos is read through .Value, so the record must carry a boss position; the target
            // point is raised by 2 on Y.
            var _x = refdata.BossPos.Value.X;
            var _y = refdata.BossPos.Value.Y + 2;
            var _z = refdata.BossPos.Value.Z;

            Singleton<CityBuildCameraControl>.instance.addDragOpSerialize();
            // The camera focuses on the raised boss point shifted right by the offset, reached
            // over 0.5 s, the same time as the zoom.
            Singleton<CityBuildCameraControl>.instance.MoveFocusToBuilding(new Vector3(_x, _y, _z) + new Vector3(_xDis, 0, 0), 0.5f);

            SetUiInfo();
        }

        protected override void _onHideWnd()
        {
            // The camera rect is restored through a queued task given a 0.3 argument, next to the
            // 0.3 s zoom back to the saved size.
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
            {
                Singleton<CityBuildCameraControl>.instance.OpenEnableRect();
            }), 0.3f);
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new CameraSizeTask(oldCameraSize, WCGCameraController.instance.controlCamera.orthographicSize, 0.3f));
          
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        #region 按钮相关

        private void OnClickClose(GameObject _go)
        {
            OnReturn();
        }

        private void OnClickAtk(GameObject _go)
        {
            // From map id 3 on, the previous map (id - 1) must be unlocked. If its info exists and
            // it is still locked, the click does nothing, matching the gray button set in
            // SetUiInfo.
            if (refdata.Id > 2)
            {
                var _mapInfo = Singleton<CityMapModel>.instance.GetMapInfoByMapId(refdata.Id - 1);
                if (_mapInfo != null && _mapInfo.UnLockState != CityMapUnlockState.Unlock)
                {
                    return;
                }
            }

            // Power below the boss's opens a confirm dialog that calls DoAtk on confirm; otherwise
            // the attack starts at once.
            if (Singleton<CharacterMgr>.instance.Power < refdata.MonsterPower)
            {
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("CombatPowerToLowForFightBoss"), DoAtk, null, true);
                return;
            }

            DoAtk();
            
        }

        private void DoAtk()
        {
            // Hands the map record to the team expedition window, with 0 as the first argument.
            SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>.instance.InitToFightSeignior(0, refdata);
        }

        #endregion

        public void OpenWnd(RefData.CityMap _refdata)
        {
            // refdata must be assigned before showWnd, which triggers the show hook that reads it.
            refdata = _refdata;
            showWnd();
        }

        private void SetUiInfo()
        {
            ALUGUICommon.setLabelTxt(wnd.talkTxt, SLGLanguageSqlite.instance.GetLanguage(refdata.Talk));
            ALUGUICommon.setLabelTxt(wnd.nameTxt, SLGLanguageSqlite.instance.GetLanguage(refdata.Name));
            ALUGUICommon.setLabelTxt(wnd.titleTxt, SLGLanguageSqlite.instance.GetLanguage(refdata.Title));
            ALUGUICommon.setLabelTxt(wnd.powerTxt, refdata.MonsterPower);
            // The power text is white when the player's power reaches MonsterPower and red below
            // it.
            if (Singleton<CharacterMgr>.instance.Power >= refdata.MonsterPower)
            {
                wnd.powerTxt.color = Color.white;
            }
            else
            {
                wnd.powerTxt.color = Color.red;
            }

            if (refdata.Id > 2)
            {
                var _mapInfo = Singleton<CityMapModel>.instance.GetMapInfoByMapId(refdata.Id - 1);
                if (_mapInfo != null && _mapInfo.UnLockState != CityMapUnlockState.Unlock)
                {
                    // In the locked case the tip names the previous map and the attack button is
                    // grayed. The early return skips the ungray step and the default tip.
                    ALUGUICommon.setLabelTxt(wnd.describeTxt, SLGLanguageSqlite.instance.getLanguage("$CityMonster_Tip2", SLGLanguageSqlite.instance.getLanguage(_mapInfo.RefData.Name)));
                    SLGGameCommonInfo.grayImage(wnd.atkBtn.GetComponent<Image>());                    
                    return;
                }
            }
            SLGGameCommonInfo.disgrayImage(wnd.atkBtn.GetComponent<Image>());

            ALUGUICommon.setLabelTxt(wnd.describeTxt, SLGLanguageSqlite.instance.GetLanguage("$CityMonster_Tip"));
        }

        protected class CameraSizeTask : _IALBaseMonoTask
        {
            private float processTime;
            private float totalTime = 0.5f;
            private float curSize;
            private float distance;

            /// <summary>
            /// The start size is fixed at construction, and the animation runs from that value.
            /// totalTime replaces the 0.5 default.
            /// </summary>
            public CameraSizeTask(float _tarSize,float _curSize,float _totalTime)
            {
                curSize = _curSize;
                distance = _tarSize - curSize;
                totalTime = _totalTime;
            }

            public void deal()
            {
                // Unscaled delta time keeps the zoom running regardless of Time.timeScale.
                processTime += UnityEngine.Time.unscaledDeltaTime;

                // Progress is clamped to 1 so the final frame lands exactly on the target; zooming
                // from 8 to 4.5 over 0.5 s gives 6.25 at 0.25 s.
                var _processNum = processTime / totalTime;
                if(_processNum > 1)
                {
                    _processNum = 1;
                }
                WCGCameraController.instance.controlCamera.orthographicSize = curSize + distance * _processNum;

                // The task re-queues itself each frame until the elapsed time reaches totalTime.
                if(processTime < totalTime)
                {
                    GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
                }
            }
        }
    }
}
