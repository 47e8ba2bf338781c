/*
 * Shows a popup for using several of one backpack item at once. SetItemInfo fills the detail
 * sub-window and the description, works out the most that may be used, and resets the chosen count
 * to one. The slider and the reduce and add buttons all go through UpdateSlider, which turns a 0–1
 * rate into a whole count kept in curUseNum. The use button sends an item-use message with that
 * count and hides the window. SetItemInfo relies on the detail sub-window created in
 * _onWndInitDone.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;



namespace SLGGame
{
	public class GUIWndBatchUse : SLGBasicUIWnd<GUIWndBatchUse,GUIMonoBatchUse>
	{
         private GUIWndBackpackItem _m_wItemDetail;
        //物品信息
        private ItemInfo itemInfo;
        //当前使用数量
        private int curUseNum;
        /// <summary>
        /// Upper bound of the count, kept at least 1. It is a float so that curUseNum / maxUseNum
        /// divides as floats and gives a slider rate, not an integer quotient of 0 or 1.
        /// </summary>
        private float maxUseNum;

        /// <summary>
        /// Opens on the ADDITION layer and starts the count at 1, the smallest amount the window
        /// lets the user pick.
        /// </summary>
        public GUIWndBatchUse() : base (EALUIWndLayer.ADDITION)
		{
			curUseNum = 1;
		}

		protected override string _monoAssetPath {
			get{ return GUIMonoBatchUse.assetPath;}
		}
		protected override string _monoObjName{
			get{ return GUIMonoBatchUse.objName; }
		}
		protected override ALResourceCore _resourceCore {
			get{ 
				return SLGGameResModule.instance;
			}
		}

		protected override void _onWndInitDone()
		{
            //物品详细信息
            if (null != wnd.itemDetail)
            {
                _m_wItemDetail = new GUIWndBackpackItem(wnd.itemDetail);
            }

            // Each slider change goes back through UpdateSlider, so dragging snaps the count to a
            // whole number.
            wnd.sliderUse.onValueChanged.AddListener(UpdateSlider);

            // Reduce and add jump straight to the minimum and the maximum, not one step at a time.
            ALUGUICommon.combineBtnClick(wnd.btnReduce, _onReduce);
            ALUGUICommon.combineBtnClick(wnd.btnAdd, _onAdd);
            ALUGUICommon.combineBtnClick(wnd.btnUse, _onClickUse);
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
        }

		protected override void _onShowWnd()
		{
            //物品详细信息
            if (null != _m_wItemDetail)
            {
                _m_wItemDetail.showWnd();
            }
        }

		protected override void _onHideWnd()
		{
            //物品详细信息
            if (null != _m_wItemDetail)
            {
                _m_wItemDetail.hideWnd();
            }
        }
       
		protected override void _onReset()
		{
            //物品详细信息
            if (null != _m_wItemDetail)
            {
                _m_wItemDetail.resetWnd();
            }
        }

		protected override void _onDiscard()
		{
            //物品详细信息
            if (null != _m_wItemDetail)
            {
                _m_wItemDetail.discard();
            }
            // Cleared so that the other hooks, which all check for null, no longer reach the
            // discarded sub-window.
            _m_wItemDetail = null;
        }
        /// <summary>
        /// 使用
        /// </summary>
        /// <param name="_go"></param>
        private void _onClickUse(GameObject _go)
		{
            // When the whole stack is being used, the backpack view's selection is reset before
            // the use message is sent.
            if (curUseNum == itemInfo.count)
            {
                GUIWndBackpackView.instance.ResetSelectItem();
            }
            //发送物品使用
            WCGGSClientListener.instance.sendMesByLog(GCWriter_006_001_ItemUse.make_006_001_ItemUse(itemInfo.itemRef.Id, curUseNum));

            // Records on the backpack view whether the item being used is a resource bundle.
            GUIWndBackpackView.instance.isUseResBundle = itemInfo.itemRef.ItemType == RefData.EnumItemType.ResBundle;
            this.hideWnd();
		}
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="_go"></param>
		private void _onClickClose(GameObject _go)
		{           
            this.hideWnd();
		}

        /// <summary>
        /// 传递物品信息
        /// </summary>
        public void SetItemInfo(ItemInfo _item)
        {
            // A null item leaves the window showing its previous item.
            if (_item == null) return;
            itemInfo = _item;
            _m_wItemDetail.SetItemData(_item, true, true);
            ALUGUICommon.setLabelTxt(wnd.itemDesc,SLGLanguageSqlite.instance.GetLanguage(_item.itemRef.Des));
            curUseNum = 1;
            // Item types other than gift bundles and recover potions have no limit besides the
            // stack count.
            var useLimit = int.MaxValue;
            switch (_item.itemRef.ItemType)
            {
                case RefData.EnumItemType.GiftBundle://礼包
                    // A gift bundle missing from its table is logged, and the method returns
                    // before maxUseNum and the slider are updated, so both keep their previous
                    // values.
                    if (RefData.GiftBundleTable.ContainsKey(itemInfo.itemRef.Id))
                    {
                        var giftItem = RefData.GiftBundleTable.GiftBundlesByKey(itemInfo.itemRef.Id);
                        useLimit = giftItem.UseLimit;
                    }
                    else
                    {
                        Debug.LogError("礼品表不存在，ID：" + itemInfo.itemRef.Id);
                        return;
                    }
                    break;
                case RefData.EnumItemType.RecoverPotion://恢复药剂
                    var reGiftItem = RefData.RecoverPotionTable.RecoverPotionsByKey(itemInfo.itemRef.Id);
                    // A potion type outside the three cases leaves val at 0, so the limit becomes
                    // 0 and is later raised to 1.
                    float val = 0;
                    switch (reGiftItem.RecoverPotionType)
                    {
                        case RefData.EnumItemType.Energy://体力
                            val = RefData.GeneralTable.Instance.EnergyBundleUseLimit - CurrencyMgr.instance.GetItemAllValue(RefData.EnumItemType.Energy);
                            break;
                        case RefData.EnumItemType.WarToken://政令
                            val = RefData.GeneralTable.Instance.WarTokenBundleUseLimit - CurrencyMgr.instance.GetItemAllValue(RefData.EnumItemType.WarToken);
                            break;
                        case RefData.EnumItemType.HuntToken://狩猎令
                            val = RefData.GeneralTable.Instance.WarTokenBundleUseLimit - CurrencyMgr.instance.GetItemAllValue(RefData.EnumItemType.HuntToken);
                            break;
                    }
                    // This is the number of potions needed to reach the cap, rounded up. With a
                    // cap of 100, a current value of 70 and a potion value of 20, it gives 30 / 20
                    // = 1.5, so 2. A current value already at or above the cap gives zero or less.
                    useLimit = Mathf.CeilToInt(val / reGiftItem.RecoverPotionValue);
                    break;
                default:
                    break;
            }
            // The count can't exceed what is owned, and it is raised to at least 1 even when the
            // limit or the stack is 0 or less. With useLimit 2 and count 5, maxUseNum is 2.
            maxUseNum = Mathf.Min(useLimit, itemInfo.count);
            maxUseNum = Mathf.Max(1, maxUseNum);
            // Shows the reset count of 1 on the slider as the rate 1 / maxUseNum.
            UpdateSlider(curUseNum / maxUseNum);
        }

        /// <summary>
        /// 刷新UI数据
        /// </summary>
        /// <param name="_rate"></param>
        private void UpdateSlider(float _rate)
        {
            // Rounds to five decimals before the ceiling so float noise can't push a whole number
            // up. A rate of 1/3 with maxUseNum 3 may multiply to 1.0000001, which would ceil to 2,
            // but it formats as 1.00000 and stays 1.
            curUseNum = Mathf.CeilToInt(float.Parse((_rate * maxUseNum).ToString("F5")));
            // A rate of 0, as when the slider is dragged fully left, still yields a count of 1.
            if (curUseNum == 0)
            {
                curUseNum = 1;
            }
            // Clamps to the maximum. The cast is exact because maxUseNum is only ever set from
            // integer values.
            if (curUseNum >= maxUseNum)
            {
                curUseNum = (int)maxUseNum;
            }
            // Writes the snapped rate back to the slider so that its position matches the whole
            // count.
            ALUGUICommon.setSliderScale(wnd.sliderUse, curUseNum / maxUseNum);
            ALUGUICommon.setLabelTxt(wnd.txtCurNum, curUseNum);
            ALUGUICommon.setLabelTxt(wnd.txtMaxNum, maxUseNum.ToString());
        }

        private void _onReduce(GameObject go)
        {
            curUseNum = 1;
            UpdateSlider(curUseNum / maxUseNum);
        }

        private void _onAdd(GameObject go)
        {
            curUseNum = (int)maxUseNum;
            UpdateSlider(curUseNum / maxUseNum);
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        private void Clear()
        {
            _m_wItemDetail.resetWnd();
            ALUGUICommon.setLabelTxt(wnd.itemDesc,string.Empty);
        }
	}
}
