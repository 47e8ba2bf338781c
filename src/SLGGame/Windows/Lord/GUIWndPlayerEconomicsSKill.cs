/*
 * Shows the economics talent tree as a sub-window: one GUIWndLordItem per non-null item slot,
 * built once at window init, plus the talent point count and a reset button. Each show runs
 * InitWnd, which refreshes every item and totals their levels, and that total decides whether
 * reset is offered. While the window is shown, reset and talent-upgrade replies both rerun
 * InitWnd. Confirming a reset checks the diamond cost and sends the reset request for the
 * economics tree (type 1).
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    //内政（经济）天赋
    public class GUIWndPlayerEconomicsSKill : _ATALBasicUISubWnd<GUIMonoPlayerEconomicsSKill>
    {
        List<GUIWndLordItem> winItemList;
        WCGGuiWndSprite icon;
        /// <summary>
        /// True when every talent in the tree is at level 0, so there is nothing to reset; the
        /// click handler then ignores the button.
        /// </summary>
        bool isGray = false;//重置按钮是否可用
        int totalLevel = 0;

        public GUIWndPlayerEconomicsSKill(GUIMonoPlayerEconomicsSKill _wnd):base(_wnd)
        {
            winItemList = new List<GUIWndLordItem>();
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            icon = new WCGGuiWndSprite(wnd.lordIcon);
            // Null slots are skipped, so winItemList can be shorter than monoItemlist.
            for (int i = 0; i < wnd.monoItemlist.Count; i++)
            {
                var mono = wnd.monoItemlist[i];
                if (null != mono)
                {
                    GUIWndLordItem wnd = new GUIWndLordItem(mono, true);
                    winItemList.Add(wnd);
                }
            }
            ALUGUICommon.combineBtnClick(wnd.resetBtn, _onClickResetBtn);
        }

        protected override void _onShowWnd()
        {
            InitWnd();
            // Registered here and removed in _onHideWnd, so both replies refresh only while the
            // window is shown.
            SlgMsgSend.RegisterMsg(SlgMsgType.RESET_PLAYERECONOMICSSKILL_CALLBACK, _onResetCallBack);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_TALENT_CALLBACK, _onResetCallBack);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.RESET_PLAYERECONOMICSSKILL_CALLBACK, _onResetCallBack);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_TALENT_CALLBACK, _onResetCallBack);
        }

        /// <summary>
        /// Frees only the icon's texture; the icon object stays until _onDiscard, and the next
        /// InitWnd sets the texture again.
        /// </summary>
        protected override void _onReset()
        {
            if (icon != null)
            {
                icon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < winItemList.Count; i++)
            {
                var wnd = winItemList[i];
                wnd.discard();
            }
            if (icon != null)
            {
                icon.discard();
                icon = null;
            }
            winItemList.Clear();
        }

        void InitWnd()
        {
            totalLevel = 0;
            for (int i = 0; i < winItemList.Count; i++)
            {
                var wnd = winItemList[i];
                wnd.showWnd();
                // Init returns the item's level. For example, levels 2, 0 and 3 give totalLevel 5,
                // which enables reset; all zeros gray it out.
                totalLevel += wnd.Init();
            }
            ALUGUICommon.setLabelTxt(wnd.lordNumTxt, Singleton<LordModel>.instance.IteriorNum);
            isGray = (totalLevel == 0) ? true : false;
            if (isGray == false)
            {
                SLGGameCommonInfo.disgrayImage(wnd.resetEffect);
            }
            else
            {
                SLGGameCommonInfo.grayImage(wnd.resetEffect);
            }
            var treeItem = ItemTable.ItemsByKey(50);
            // Uses the first icon of item 50's entry in ItemTable.
            icon.setTexture(treeItem.Icon(0).Value.MainId, treeItem.Icon(0).Value.SubId);

        }

        void _onClickResetBtn(UnityEngine.GameObject go)
        {
            if (isGray == false)
            {
                string tips = SLGLanguageSqlite.instance.getLanguage("BuyCrystalTips", RefData.GeneralTable.Instance.CostReset);
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(tips, () =>
                {
                    // The balance is checked again at confirm time, so the amount held when the
                    // player confirms decides, not the amount held when the dialog opened.
                    if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) >= RefData.GeneralTable.Instance.CostReset)
                    {
                        // Only the request is sent here. The screen refreshes when
                        // RESET_PLAYERECONOMICSSKILL_CALLBACK arrives.
                        WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_004_ResetTalent((int)EnumTalentType.Economics));
                    }
                    else
                    {
                        // Without enough diamonds, a second dialog leads to the recharge gift bag
                        // list.
                        tips = SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond");
                        SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(tips, () => {
                            SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd(null);
                        }, null, true);
                    }

                }, null, Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond) >= RefData.GeneralTable.Instance.CostReset);
            }
        }

        /// <summary>
        /// Ignores the message payload and rebuilds the screen from current data.
        /// </summary>
        void _onResetCallBack(object _objs)
        {
            InitWnd();
        }
    }
}
