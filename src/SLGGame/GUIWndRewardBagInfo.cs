/*
 * Popup on the ADDITION layer that lists the rewards of one activity task box. OpenWnd stores the
 * box item and shows the window. SetData, run from _onShowWnd, fills a reused pool of backpack
 * item views from the box's reward rows and toggles the three state buttons. Pressing the
 * can-receive button hides the popup and sends a GainActivityBox request with the box refId.
 * Clicking a reward opens its item tooltip.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;


namespace SLGGame
{
    public class GUIWndRewardBagInfo : SLGBasicUIWnd<GUIWndRewardBagInfo, GUIMonoRewardBagInfo>
    {
        /// <summary>
        /// The box entry passed to OpenWnd; SetData and OnCanReceive both read its box.
        /// </summary>
        private GUIWndTaskBoxItem item;

        /// <summary>
        /// Pool of reward views that grows on demand; it is cleared and set to null on discard.
        /// </summary>
        List<GUIWndBackpackItem> rewardItemList;

        public GUIWndRewardBagInfo()
            : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoRewardBagInfo.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoRewardBagInfo.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            rewardItemList = new List<GUIWndBackpackItem>();

            ALUGUICommon.combineBtnClick(wnd.btnClose,(x)=>OnClickClose(x));

            ALUGUICommon.combineBtnClick(wnd.btnCanReceive, x => OnCanReceive(x));

        }

        protected override void _onShowWnd()
        {
            SetData();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            rewardItemList.Clear();

            rewardItemList = null;
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnCanReceive(UnityEngine.GameObject _go)
        {
            // The popup closes before the request is sent; the buttons only reflect the new box
            // state on the next SetData.
            hideWnd();

            WCGGSClientListener.instance.sendMesByLog(GCWriter_024_003_GainActivityBox.make_024_003_GainActivityBox(item.box.refId));
        }

        public void OpenWnd(GUIWndTaskBoxItem _item)
        {
            // A null item leaves the stored item unchanged and the window is not shown.
            if (_item == null)
            {
                return;
            }

            // This is stored before showWnd because SetData, run from _onShowWnd, reads it.
            item = _item;

            showWnd();
        }

        private void SetData()
        {
            if (item == null)
            {
                return;
            }

            if (item.box == null)
            {
                return;
            }

            GUIWndBackpackItem m_Item = null;

            ItemInfo itemInfo;

            //刷新道具
            for (int i = 0; i < item.box.refData.RewardItemLength; i++)
            {
                if (i >= rewardItemList.Count)
                {
                    m_Item = addItemWnd();
                    if (m_Item == null)
                    {
                        continue;
                    }
                    rewardItemList.Add(m_Item);
                }
                m_Item = rewardItemList[i];

                //获取表里的物品
                var RewardItem = item.box.refData.RewardItem(i);
                var GiftItem=RewardItem.Value;
                // Each reward row's item id and count are wrapped as an ItemInfo for the backpack
                // view.
                itemInfo =new ItemInfo(GiftItem.ItemId, GiftItem.ItemNum);
                m_Item.SetItemData(itemInfo, true, true);

                m_Item.showWnd();
            }

            //隐藏multi里没用到的
            for (int i = item.box.refData.RewardItemLength; i < rewardItemList.Count; i++)
            {
                rewardItemList[i].hideWnd();
            }

            // Each button is shown only for its own state, so at most one is visible; among these
            // three, only btnCanReceive has a click handler.
            ALUGUICommon.setGameObjEnable(wnd.btnUnReached, item.box.state == TaskStatusType.UnReach);
            ALUGUICommon.setGameObjEnable(wnd.btnCanReceive, item.box.state == TaskStatusType.Reach);
            ALUGUICommon.setGameObjEnable(wnd.btnReceived, item.box.state == TaskStatusType.Recieved);
        }

        private GUIWndBackpackItem addItemWnd()
        {
            // Clones the template reward mono and parents it under goParent.
            GUIMonoBackpackItem _itemMono = GameObject.Instantiate(wnd.monoItem);

            Vector3 scale = _itemMono.transform.localScale;

            GUIWndBackpackItem item = new GUIWndBackpackItem(_itemMono);
            // SetParent keeps the world transform by default, so the local position and the saved
            // template scale are set again afterward.
            item.wnd.transform.SetParent(wnd.goParent.transform);
            item.wnd.transform.localPosition = Vector3.zero;
            item.wnd.transform.localScale = scale;
            item.showWnd();

            item._m_dClickItemDelegate = OnClickItem;

            return item;
        }

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            // Shows the detail tooltip for the clicked reward.
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }
    }
}
