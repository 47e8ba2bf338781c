/*
 * Keeps the month card's hero card and hero picker in step with the hero chosen in the gift
 * manager. Init wraps the given icon and frame images, keeps the other controls and wires the card
 * and confirm buttons. Refresh draws the chosen hero or an empty slot. The card button opens the
 * picker, and confirm sends a select request. Init must run before any other call, since the
 * picker and sprite wrappers are created there.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 英雄月卡选中的英雄（月卡界面 GuiWndMonthlyCard 与充值界面的月卡页 GuiWndSubMonthCard 共用）：英雄卡的图标、
    /// 边框与名字（没有选时显示空位）；点英雄卡打开英雄选择，确认时选了与当前不同的英雄才发请求。
    /// 两个界面的 mono 各有一套同名的控件，由界面以 Init 交来。
    /// </summary>
    public class MonthlyCardHeroPanel
    {
        private GUIWndMonthlyCardHeroSelectGrid heroSelectGrid;
        private WCGGuiWndSprite heroCardIcon;
        private WCGGuiWndSprite heroCardFrame;
        /// <summary>
        /// The raw images are kept beside the sprite wrappers so Refresh can toggle their objects
        /// while the wrappers set their textures.
        /// </summary>
        private Image heroCardIconImg;
        private Image heroCardFrameImg;
        private Text heroCardNameTxt;
        private GameObject heroCardNullGo;
        private GameObject selectHeroGo;

        public void Init(GUIMonoMonthlyCardHeroSelectGrid _selectGrid, Image _iconImg, Image _frameImg, Text _nameTxt,
            GameObject _nullGo, GameObject _selectHeroGo, GameObject _heroCardBtn, GameObject _selectHeroBtn)
        {
            heroSelectGrid = new GUIWndMonthlyCardHeroSelectGrid(_selectGrid);
            heroCardIcon = new WCGGuiWndSprite(_iconImg);
            heroCardFrame = new WCGGuiWndSprite(_frameImg);
            heroCardIconImg = _iconImg;
            heroCardFrameImg = _frameImg;
            heroCardNameTxt = _nameTxt;
            heroCardNullGo = _nullGo;
            selectHeroGo = _selectHeroGo;
            ALUGUICommon.combineBtnClick(_heroCardBtn, OnClickHeroCardBtn);
            ALUGUICommon.combineBtnClick(_selectHeroBtn, OnClickSelectHeroBtn);
        }

        /// <summary>关上英雄选择</summary>
        public void HideSelect()
        {
            ALUGUICommon.setGameObjEnable(selectHeroGo, false);
        }

        /// <summary>
        /// Discards only the wrappers built in Init; the images, text and objects passed in stay
        /// referenced and are not discarded here.
        /// </summary>
        public void Discard()
        {
            if (heroSelectGrid != null)
            {
                heroSelectGrid.discard();
                heroSelectGrid = null;
            }
            if (heroCardIcon != null)
            {
                heroCardIcon.discard();
                heroCardIcon = null;
            }
            if (heroCardFrame != null)
            {
                heroCardFrame.discard();
                heroCardFrame = null;
            }
        }

        /// <summary>打开英雄选择（选中当前的月卡英雄）</summary>
        private void OnClickHeroCardBtn(GameObject _go)
        {
            ALUGUICommon.setGameObjEnable(selectHeroGo, true);
            heroSelectGrid.showWnd();
            // The picker list is refreshed on every open, not once at Init.
            heroSelectGrid.RefreshListData();
        }

        /// <summary>确认选择：选了与当前不同的英雄才发请求</summary>
        private void OnClickSelectHeroBtn(GameObject _go)
        {
            int _t_heroId = heroSelectGrid.selectActorId;
            // 0 means nothing was picked, and picking the hero already chosen sends nothing; the
            // picker closes either way. The card is not redrawn here, only by Refresh.
            if (_t_heroId != 0 && _t_heroId != Singleton<RechargeGiftMgr>.instance.MonthlyCardHeroCardId)
            {
                WCGGSClientListener.instance.sendMesByLog(Writer_030_GiftOp.make_003_SelectHeroCard(_t_heroId));
            }
            ALUGUICommon.setGameObjEnable(selectHeroGo, false);
        }

        /// <summary>
        /// 英雄月卡选中的英雄：没有选时显示空位
        /// </summary>
        public void Refresh()
        {
            // 0 means no hero is chosen: the empty slot shows, the icon and frame hide and the
            // name is cleared.
            int _t_heroId = Singleton<RechargeGiftMgr>.instance.MonthlyCardHeroCardId;
            ALUGUICommon.setGameObjEnable(heroCardNullGo, _t_heroId == 0);
            ALUGUICommon.setGameObjEnable(heroCardIconImg, _t_heroId != 0);
            ALUGUICommon.setGameObjEnable(heroCardFrameImg, _t_heroId != 0);
            if (_t_heroId == 0)
            {
                ALUGUICommon.setLabelTxt(heroCardNameTxt, string.Empty);
                return;
            }
            Actor _actorRef = ActorTable.ActorsByKey(_t_heroId);
            heroCardIcon.setTexture(_actorRef.Icon.Value.MainId, _actorRef.Icon.Value.SubId);
            // The hero id is also used as an item table key, and that item's quality picks the
            // frame texture.
            Item _itemRef = ItemTable.ItemsByKey(_t_heroId);
            heroCardFrame.setTexture(Singleton<ItemMgr>.instance.GetItemFragmentTexture(_itemRef.Quality).MainId,
                Singleton<ItemMgr>.instance.GetItemFragmentTexture(_itemRef.Quality).SubId);
            ALUGUICommon.setLabelTxt(heroCardNameTxt, SLGLanguageSqlite.instance.GetLanguage(_actorRef.Name));
        }
    }
}
