/*
 * Shows the reward popup for a dungeon chapter, in either a chest-reward mode or a chapter-clear
 * mode. OpenWnd stores the chapter, dungeon type and mode, then calls showWnd. _onShowWnd reads
 * those fields to pick which buttons and tips are visible, loads the hero display, fills the item
 * slots and subscribes to the chapter-reward update message. _onHideWnd clears the hero display
 * and unsubscribes. Both buttons lead to OnClickClose, which in chapter-clear mode also records
 * the chapter as current and can reopen the dungeon main view.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndDungeonReward : SLGBasicUIWnd<GUIWndDungeonReward, GUIMonoDungeonReward>
    {
        public GUIWndDungeonReward()
            : base(EALUIWndLayer.NORMAL)
        {

        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoDungeonReward.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoDungeonReward.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        private ChapterDoc chapterRef;
        private List<GUIWndBackpackItem> _m_lItemList;

        private int heroId;
        private EnumDungeonsType adventureType;
        private bool isChestRewardShow;

        protected override void _onWndInitDone()
        {
            // One wrapper is built per mono slot, in the same order, so _m_lItemList[i] always
            // matches wnd.monoItemList[i]; SetReward relies on this by indexing both lists with
            // the same i.
            _m_lItemList = new List<GUIWndBackpackItem>();
            for (int i = 0; i < wnd.monoItemList.Count; i++)
            {
                GUIWndBackpackItem item = new GUIWndBackpackItem(wnd.monoItemList[i]);
                _m_lItemList.Add(item);
                _m_lItemList[i]._m_dClickItemDelegate += OnClickItem;
            }

            // Both buttons share one handler, and its result depends on isChestRewardShow;
            // _onShowWnd makes only one of the two buttons visible.
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickClose);
        }

        protected override void _onShowWnd()
        {
            // Chest mode shows the close button and the chapter tips; chapter-clear mode shows the
            // confirm button and the clear tips instead.
            ALUGUICommon.setGameObjEnable(wnd.btnClose, isChestRewardShow);
            ALUGUICommon.setGameObjEnable(wnd.goChapterTips, isChestRewardShow);

            ALUGUICommon.setGameObjEnable(wnd.btnSure, !isChestRewardShow);
            ALUGUICommon.setGameObjEnable(wnd.goChapterClearTips, !isChestRewardShow);

            SetHeroShow();
            SetReward();

            // This is paired with the UnregisterMsg call in _onHideWnd, so OnUpdateGetReward is
            // subscribed only while the window is shown.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_GET_CHAPTER_REWARDS, OnUpdateGetReward);
        }

        protected override void _onHideWnd()
        {
            // Releases the actor that SetHeroShow loaded into the hero display.
            Singleton<ActorExhibitionMgr>.instance.CleanActorExhibition();


            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_GET_CHAPTER_REWARDS, OnUpdateGetReward);
        }

        protected override void _onReset()
        {
            
        }

        protected override void _onDiscard()
        {
            
        }

        private void OnClickClose(GameObject _go)
        {
            // In chest mode, closing only hides the window and leaves the current chapter as it
            // is.
            if (isChestRewardShow)
            {
                hideWnd();
            }
            else
            {
                // Records chapterRef.Id as the current chapter for the matching dungeon list;
                // every type other than Normal goes to the elite list.
                if(adventureType == EnumDungeonsType.Normal)
                {
                    DungeonsModule.BizDungeons.SetCurrNormalDungeons(chapterRef.Id);
                }
                else
                {
                    DungeonsModule.BizDungeons.SetCurrEliteDungeons(chapterRef.Id);
                }

                hideWnd();

                // The main view is opened on the bottom layer only when no instance of it is
                // found, so a second copy is not created.
                if (GameObject.FindObjectOfType<GUIWndDungeonMainView>() == null)
                    Singleton<GUIManager>.instance.ShowWnd<GUIWndDungeonMainView>(EALUIWndLayer.BOTTOM, null);
            }
        }

        /// <summary>
        /// The fields must be set before showWnd, because _onShowWnd reads them to configure the
        /// window; _isChestRewardShow defaults to true.
        /// </summary>
        public void OpenWnd(ChapterDoc _chapterRef, EnumDungeonsType _adventureType, bool _isChestRewardShow = true)
        {
            chapterRef = _chapterRef;
            adventureType = _adventureType; 

            isChestRewardShow = _isChestRewardShow;

            showWnd();
        }

        private void SetHeroShow()
        {
            switch (adventureType)
            {
                case EnumDungeonsType.Normal:
                    break;
                case EnumDungeonsType.Elite:
                    break;
            }

            // The actor's Name field is a language key, which is resolved through
            // SLGLanguageSqlite before it is shown.
            Singleton<ActorExhibitionMgr>.instance.LoadActor(heroId, wnd.rawImgHeroShow.gameObject, false, true);
            ALUGUICommon.setLabelTxt(wnd.txtHeroName, SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(heroId).Name));
        }

        private void SetReward()
        {
            // The number of visible slots comes from the chapter's normal reward length or hero
            // reward length, chosen by type. For example, with 6 slots and a length of 4, slots
            // 0–3 are shown and slots 4–5 are hidden. A type that is neither Normal nor Elite
            // leaves every slot untouched.
            for (int i = 0; i < wnd.monoItemList.Count; i++)
            {
                switch (adventureType)
                {
                    case EnumDungeonsType.Normal:
                        if (i < chapterRef.ChapterNormalRewardLength)
                        {
                            ItemReward item = new ItemReward();
                            _m_lItemList[i].SetItemData(item, false, true, true);
    
                            _m_lItemList[i].showWnd();
                        }
                        else
                        {
                            _m_lItemList[i].hideWnd();
                        }
                        break;
                    case EnumDungeonsType.Elite:
                        if (i < chapterRef.ChapterHeroRewardLength)
                        {
                            ItemReward item = new ItemReward();
                            _m_lItemList[i].SetItemData(item, false, true, true);
    
                            _m_lItemList[i].showWnd();
                        }
                        else
                        {
                            _m_lItemList[i].hideWnd();
                        }
                        break;
                }

            }
        }

        private void OnClickItem(GUIWndBackpackItem _item)
        {
            // Hero, hero card and hero card shard items open the tooltip by item id; every other
            // item type passes the whole reward data.
            if (_item.ItemData.itemRef.ItemType == EnumItemType.Hero
                || _item.ItemData.itemRef.ItemType == EnumItemType.HeroCard
                || _item.ItemData.itemRef.ItemType == EnumItemType.HeroCardShard)
            {
                Singleton<ItemToolTips>.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData.itemRef.Id);
            }
            else
            {
                Singleton<ItemToolTips>.instance.ShowItemTips(_item.wnd.gameObject, UGUISide.Top, _item.ItemData);
            }
        }

        /// <summary>
        /// Receiving the chapter-reward update message closes the popup.
        /// </summary>
        private void OnUpdateGetReward(object _obj)
        {
            hideWnd();
        }
    }
}
