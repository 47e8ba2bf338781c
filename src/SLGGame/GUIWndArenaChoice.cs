using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// Opponent choice window: the opponents ArenaMgr holds, one per item of the prefab's fixed
    /// array (items past the list are hidden), the player's power, and the skip-battle toggle.
    /// Refresh asks the server for a new opponent list; ArenaMgr refreshes the window when it
    /// arrives.
    /// </summary>
    public class GUIWndArenaChoice : SLGBasicUIWnd<GUIWndArenaChoice, GUIMonoArenaChoice>
    {
        public GUIWndArenaChoice() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoArenaChoice.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoArenaChoice.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.refreshBtn, OnClickRefresh);
            if (wnd.jumpTog != null)
            {
                wnd.jumpTog.onValueChanged.AddListener(OnJumpChanged);
            }
        }

        protected override void _onShowWnd()
        {
            RefreshUI();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (wnd != null && wnd.jumpTog != null)
            {
                wnd.jumpTog.onValueChanged.RemoveListener(OnJumpChanged);
            }
        }

        public void OpenWnd()
        {
            showWnd();
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_001_GetOpponentList());
        }

        public void RefreshUI()
        {
            ArenaMgr arena = Singleton<ArenaMgr>.instance;
            ALUGUICommon.setLabelTxt(wnd.powerTxt, CharacterMgr.instance.Power);
            if (wnd.jumpTog != null && wnd.jumpTog.isOn != arena.SkipBattle)
            {
                wnd.jumpTog.isOn = arena.SkipBattle;
            }
            if (wnd.opponentItemArray == null)
            {
                return;
            }
            for (int i = 0; i < wnd.opponentItemArray.Length; i++)
            {
                if (i < arena.OpponentList.Count)
                {
                    wnd.opponentItemArray[i].gameObject.SetActive(true);
                    wnd.opponentItemArray[i].SetInfo(arena.OpponentList[i]);
                }
                else
                {
                    wnd.opponentItemArray[i].SetInfo(null);
                }
            }
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickRefresh(GameObject _go)
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_001_GetOpponentList());
        }

        /// <summary>
        /// Only a change by the player is sent; RefreshUI setting the toggle to the stored value
        /// changes nothing.
        /// </summary>
        private void OnJumpChanged(bool _isOn)
        {
            if (_isOn == Singleton<ArenaMgr>.instance.SkipBattle)
            {
                return;
            }
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_003_SetSkipBattleProcess(_isOn));
        }
    }
}
