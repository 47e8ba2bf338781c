/*
 * Displays one level reward inside a wrapped backpack item slot and shows a tip when the reward is
 * a first-time get. Clicking the item opens its detail view.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndLevelRewardItem : _ATALUGUIBasicGridItemWnd<GUIMonoLevelRewardItem>
    {
        private GUIWndBackpackItem _m_BackpackItem;

        public GUIWndLevelRewardItem(GUIMonoLevelRewardItem _wnd) : base(_wnd)
        {
            
        }

        protected override void _onWndInitDone()
        {
            // The wrapper is built at init, so SetItemData can be used only after initialization.
            _m_BackpackItem = new GUIWndBackpackItem(wnd.monobackpackItem);
        }


        protected override void _onShowWnd()
        {
            
        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {

        }

        public void SetItemData(LevelReward _data)
        {
            _m_BackpackItem.SetItemData(_data.Item,false , true, true);
            // Assigning with = replaces any earlier handler, so binding the same item again does
            // not stack click callbacks.
            _m_BackpackItem._m_dClickItemDelegate = OnClickItem;

            // The tip is visible only when IsFirstGet is true.
            ALUGUICommon.setGameObjEnable(wnd.txtTip, _data.IsFirstGet);
        }

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemDetail(_item);
        }
    }
}
