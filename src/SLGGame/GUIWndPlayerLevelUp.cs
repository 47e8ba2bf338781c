/*
 * Shows the level-up popup. It compares the player-exp table rows for the old and new player level
 * and lists the level's upgrade rewards in an item grid. While the popup is up, an open
 * item-receive window is turned off and the tutorial window is hidden. On close, that window is
 * turned back on and a level-up-closed message is sent. After that the tutorial window and unlock
 * display are shown again, and a tutorial check is requested.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndPlayerLevelUp : SLGBasicUIWnd<GUIWndPlayerLevelUp, GUIMonoPlayerLevelUp>
    {

        /// <summary>
        /// Created in _onWndInitDone only when the view has an item grid, so every later use checks
        /// for null.
        /// </summary>
        GUIWndItemReceiveGrid _m_vItemReceiveGrid;
        #region Property

        protected override string _monoAssetPath
        {
            get { return GUIMonoPlayerLevelUp.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoPlayerLevelUp.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        #endregion

        #region LifeCycle

        public GUIWndPlayerLevelUp() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
        }

        protected override void _onShowWnd()
        {
            // Fills the labels before the window shows. At player level 1 InitInfo returns early,
            // so the labels keep whatever text they already had.
            InitInfo();
            Singleton<TutorialMgr>.instance.HideTutorialWnd(false);
            if(GUIWndItemReceive.instance.isShow){
                // Disables only the item-receive window's game object and does not hide that
                // window, so its state survives. _onHideWnd turns it back on.
                GUIWndItemReceive.instance.wnd.setGameObjEnable(false);
            }
        }

        protected override void _onHideWnd()
        {
            if (GUIWndItemReceive.instance.isShow)
            {
                GUIWndItemReceive.instance.wnd.setGameObjEnable(true);
            }
            // The closed message is sent before the tutorial and unlock calls that follow.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_LEVELUPWIN_CLOSED, null);
            Singleton<TutorialMgr>.instance.ShowTutorialWnd(false, false);
            Singleton<UnlockFunctionMgr>.instance.ShowUnlock(false);
            Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
        }

        protected override void _onReset()
        {
            if (_m_vItemReceiveGrid != null)
            {
                _m_vItemReceiveGrid.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_vItemReceiveGrid != null)
            {
                _m_vItemReceiveGrid.discard();
                _m_vItemReceiveGrid = null;
            }
        }

        protected override void _onWndInitDone()
        {
            // The grid wrapper is built here, once the view exists. _onReset clears it and
            // _onDiscard releases it.
            if (null != wnd.monoItemReceiveGrid)
            {
                _m_vItemReceiveGrid = new GUIWndItemReceiveGrid(wnd.monoItemReceiveGrid);
            }
            wnd.BtnClosed.combineBtnClick(BtnClosedOnClick);
        }
        #endregion

        #region Method
        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }

        void InitInfo()
        {
            if (Singleton<CharacterMgr>.instance.PlayerLevel == 1)
            {
                return;
            }
            // The "pre" column comes from the row for OldPlayerLevel, and the "aft" column from
            // the row for the current PlayerLevel.
            RefData.PlayerExp preExp = PlayerExpTable.PlayerExpsByKey(Singleton<CharacterMgr>.instance.OldPlayerLevel);
            RefData.PlayerExp aftExp = PlayerExpTable.PlayerExpsByKey(Singleton<CharacterMgr>.instance.PlayerLevel);

            int energy = 0;
            int huntToken = 0;
            List<ItemReward> rewards = new List<ItemReward>();
            // Sorts the new level's upgrade rewards by item type. Energy and hunt token amounts
            // are added into the two counters and kept out of the grid list. For example, rewards
            // of Gold 100 and Energy 20 give a grid with only Gold, and energy becomes 20.
            for (int i = 0; i < aftExp.PlayerUpgradeRewardLength; i++)
            {
                ItemReward itemReward = new ItemReward(aftExp.PlayerUpgradeReward(i).Value.RewardItem, aftExp.PlayerUpgradeReward(i).Value.RewardNum);
                if (itemReward.itemType == EnumItemType.Energy)
                {
                    energy += itemReward.count;
                }
                else if (itemReward.itemType == EnumItemType.HuntToken)
                {
                    huntToken += itemReward.count;
                }
                else
                {
                    rewards.Add(itemReward);
                }

            }

            if (_m_vItemReceiveGrid != null)
            {
                _m_vItemReceiveGrid.SetItemList(rewards, true, true);
            }

            // The current energy and hunt token values fill the "after" labels. The "before"
            // labels use CurrencyMgr's lastEnergy and lastHunter.
            int nowEnergy = Singleton<CurrencyMgr>.instance.GetItemValue(EnumItemType.Energy);
            int nowHunter = Singleton<CurrencyMgr>.instance.GetItemValue(EnumItemType.HuntToken);

            wnd.txtPreEquip.setLabelTxt(preExp.EquipMax);
            wnd.txtPrePlayerLevel.setLabelTxt(preExp.HeroLv);
            wnd.txtPreHeroLevel.setLabelTxt(Singleton<CharacterMgr>.instance.OldPlayerLevel);
            wnd.txtPreEnergy.setLabelTxt(Singleton<CurrencyMgr>.instance.lastEnergy);
            wnd.txtPreHuntToken.setLabelTxt(Singleton<CurrencyMgr>.instance.lastHunter);

            wnd.txtAftEquip.setLabelTxt(aftExp.EquipMax);
            wnd.txtAftPlayerLevel.setLabelTxt(aftExp.HeroLv);
            wnd.txtAftHeroLevel.setLabelTxt(Singleton<CharacterMgr>.instance.PlayerLevel);
            wnd.txtAftEnergy.setLabelTxt(nowEnergy);
            wnd.txtAftHuntToken.setLabelTxt(nowHunter);
            
            // The headline level label shows the new player level.
            wnd.txtLevel.setLabelTxt(Singleton<CharacterMgr>.instance.PlayerLevel);
        }
        #endregion
    }
}
