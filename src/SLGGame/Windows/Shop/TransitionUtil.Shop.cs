/*
 * Routes a shortfall of an item to where it can be obtained. Diamond is tested before the currency
 * check, so diamonds always open the recharge gift list even if they also count as a currency
 * type. _needNum is used only in the other two branches.
 */
using SLGGame.RefData;

namespace SLGGame
{
    public static partial class TransitionUtil
    {
        /// <summary>
        /// 去获取不够的道具：钻石打开充值礼包，资源打开资源包使用（所需数量），其它道具打开获取途径
        /// </summary>
        public static void GetTargetItem(Item _item, int _needNum)
        {
            if (_item.ItemType == EnumItemType.Diamond)
            {
                SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd();
            }
            else if (CurrencyMgr.instance.IsCurrencyType(_item.ItemType))
            {
                SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(_item.ItemType, _needNum);
            }
            else
            {
                GUIWndSource.instance.OpenWnd(new ItemReward(_item, _needNum));
            }
        }
    }
}
