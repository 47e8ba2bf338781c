/*
 * Displays one entry in a grid of item cells: a background, a quality frame, an icon, a count
 * label, a name label and several corner badges. _onWndInitDone wraps the view's three images in
 * sprite wrappers and binds the select button. The SetItemData overloads then choose textures by
 * item type and quality through the ItemMgr singleton and show or hide the labels and badges.
 * _onReset releases only the textures so the cell can be filled again, while _onDiscard also
 * releases the wrappers and the click callback. A click passes this cell to _m_dClickItemDelegate,
 * and the owner reads ItemData or ItemRewardData from it.
 */
using GarvaFen;
using GameFramework;
using SLGGame.RefData;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 
    /// @brief 奖励界面的奖励栏
    ///
    /// @remarks 显示了奖励道具的Icon,名字和Number
    ///
    /// @file GUIWndItemInfoRewardItem.cs
    /// </summary>
    public partial class GUIWndBackpackItem : _ATALUGUIBasicGridItemWnd<GUIMonoBackpackItem>
    {
        #region [Variable Declarations]
        /// <summary>
        /// 整个Item的背景
        /// </summary>
        private WCGGuiWndSprite _m_wIconBg;

        /// <summary>
        /// Item的品质
        /// </summary>
        private WCGGuiWndSprite _m_wIconQuality;

        /// <summary>
        /// Item的Icon
        /// </summary>
        private WCGGuiWndSprite _m_wIcon;

        /// <summary>
        /// The item shown last. The ItemInfo overload, the ItemReward overload and SetResItemData
        /// each set it; the ItemReward overload builds a new ItemInfo from the reward. The skill,
        /// science and raw-texture overloads leave it unchanged, and neither _onReset nor
        /// _onDiscard clears it.
        /// </summary>
        private ItemInfo itemData;
        /// <summary>
        /// Only the ItemReward overload and SetResItemData set this; SetResItemData wraps its
        /// ItemInfo in a new ItemReward. After the ItemInfo overloads it still holds whatever value
        /// it had before.
        /// </summary>
        private ItemReward itemRewardData;

        /// <summary>
        /// Called by _onClickSelectButton with this cell as the argument. While it is null, clicks
        /// are ignored. _onDiscard sets it back to null.
        /// </summary>
        public System.Action<GUIWndBackpackItem> _m_dClickItemDelegate;
        #endregion

        #region [Properties]
        public ItemInfo ItemData
        {
            get
            {
                return itemData;
            }
        }

        public ItemReward ItemRewardData
        {
            get
            {
                return itemRewardData;
            }
        }
        #endregion

        #region [Methods]
        /// <summary>
        /// Only hands the view to the base class; the sprite wrappers stay null until
        /// _onWndInitDone runs.
        /// </summary>
        public GUIWndBackpackItem(GUIMonoBackpackItem _wnd) : base(_wnd)
        {
        }

        /// <summary>
        /// 窗口加载完毕初始化事件
        /// </summary>
        protected override void _onWndInitDone()
        {


            // With no view, no wrapper is created and the button is not bound, so every setter
            // below skips its image layers.
            if (null == wnd) return;

            // Each wrapper is created only when the view has that image. The null checks in the
            // setters, _onReset and _onDiscard depend on this.
            if (null != wnd.imgBg)
            {
                _m_wIconBg = new WCGGuiWndSprite(wnd.imgBg);
            }

            if (null != wnd.imgQuality)
            {
                _m_wIconQuality = new WCGGuiWndSprite(wnd.imgQuality);
            }

            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }
            // Clicks on btnSelect go to _onClickSelectButton, which forwards them to the delegate
            // field.
            ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
        }


        /// <summary>
        /// 窗口显示
        /// </summary>
        protected override void _onShowWnd()
        {
        }

        /// <summary>
        /// 窗口隐藏
        /// </summary>
        protected override void _onHideWnd()
        {
        }

        /// <summary>
        /// 重置Wnd
        /// </summary>
        protected override void _onReset()
        {
            // Releases textures but keeps the wrappers, so a later SetItemData call can set new
            // textures on the same objects.
            if (_m_wIconBg != null)
            {
                _m_wIconBg.discardTexture();
            }

            if (_m_wIconQuality != null)
            {
                _m_wIconQuality.discardTexture();
            }

            if (_m_wIcon != null)
            {
                _m_wIcon.discardTexture();
            }
        }

        /// <summary>
        /// 废弃
        /// </summary>
        protected override void _onDiscard()
        {
            // Each wrapper is released and then its field is set to null, so later setter or reset
            // calls skip that layer.
            if (_m_wIconBg != null)
            {
                _m_wIconBg.discard();
            }

            _m_wIconBg = null;

            if (_m_wIconQuality != null)
            {
                _m_wIconQuality.discard();
            }

            _m_wIconQuality = null;

            if (_m_wIcon != null)
            {
                _m_wIcon.discard();
            }

            _m_wIcon = null;

            _m_dClickItemDelegate = null;
        }

        /// <summary>
        /// 设置Item信息
        /// </summary>
        /// <param name="_data">Item详细信息</param>
        /// <param name="_showName">是否显示Item名字</param>
        public void SetItemData(ItemInfo _data, bool _showName, bool _showNumber = true)
        {
            // A null item returns at once, and the cell keeps showing whatever it showed before.
            if (_data == null)
            {
                return;
            }
            itemData = _data;
            if (_m_wIconBg != null)
            {
                _m_wIconBg.showWnd();
                // Hero items get the card background and all other types get the item background,
                // both looked up by the item's Quality. Each lookup runs twice: once for MainId
                // and once for SubId.
                if (_data.itemRef.ItemType == EnumItemType.Hero)
                {
                    _m_wIconBg.setTexture(Singleton<ItemMgr>.instance.GetCardBgTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetCardBgTexture(_data.itemRef.Quality).SubId);
                }
                else
                {
                    _m_wIconBg.setTexture(Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).SubId);
                }

            }

            if (_m_wIconQuality != null)
            {
                _m_wIconQuality.showWnd();
                // The frame choice has three branches: the hero frame for Hero, the fragment frame
                // for EquipChip or HeroCardShard, and the plain item frame for every other type.
                if (_data.itemRef.ItemType == EnumItemType.Hero)
                {
                    _m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetHeroFrameTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetHeroFrameTexture(_data.itemRef.Quality).SubId);
                }
                else if (_data.itemRef.ItemType == EnumItemType.EquipChip || _data.itemRef.ItemType == EnumItemType.HeroCardShard)
                {
                    _m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetItemFragmentTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemFragmentTexture(_data.itemRef.Quality).SubId);
                }
                else
                {
                    _m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).SubId);
                }
            }

            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                // Takes the first icon entry (index 0) and reads its Value for the main and sub
                // texture ids.
                _m_wIcon.setTexture(_data.itemRef.Icon(0).Value.MainId, _data.itemRef.Icon(0).Value.SubId);
            }

            EnumItemType type = _data.itemRef.ItemType;
            // goSpecial is visible only for ResBundle and SpeedUp. Its text comes from the
            // matching table row found by item Id: the bundle quantity through UintConversionReal,
            // or the speed-up time through GetFormatTime. For other types txtSpecial keeps its old
            // text but stays hidden.
            ALUGUICommon.setGameObjEnable(wnd.goSpecial, type == EnumItemType.ResBundle || type == EnumItemType.SpeedUp);
            if (type == EnumItemType.ResBundle)
            {
                ResBundle rb = ResBundleTable.ResBundlesByKey(_data.itemRef.Id);
                ALUGUICommon.setLabelTxt(wnd.txtSpecial, StringUtil.UintConversionReal(rb.Quantity));
            }
            else if (type == EnumItemType.SpeedUp)
            {
                SpeedUp su = SpeedUpTable.SpeedUpsByKey(_data.itemRef.Id);
                ALUGUICommon.setLabelTxt(wnd.txtSpecial, TimeUtil.GetFormatTime(su.Time));
            }

            // The count is formatted with UintConversionWithoutK. The name is the localized
            // NameKey text wrapped by GetQualityString for the item's Quality. Stars, imgShard,
            // goFirstDrop, imgHero and txtEquipLevel are not touched here.
            ALUGUICommon.setLabelTxt(wnd.number, StringUtil.UintConversionWithoutK(_data.count));
            ALUGUICommon.setLabelTxt(wnd.name, TransitionUtil.GetQualityString(_data.itemRef.Quality, SLGLanguageSqlite.instance.GetLanguage(_data.itemRef.NameKey)));
            ALUGUICommon.setGameObjEnable(wnd.goHeroShard, false);
            ALUGUICommon.setGameObjEnable(wnd.goEquipShard, false);
            ALUGUICommon.setGameObjEnable(wnd.name, _showName);
            ALUGUICommon.setGameObjEnable(wnd.number, _showNumber);
        }

        /// <summary>
        /// 道具与它的角标：星级（0 不显示）、首次掉落、碎片标记，_gray 时整格置灰
        /// </summary>
        public void SetItemData(ItemInfo _data, bool _showName, bool _showNumber, int _star, bool _firstDrop, bool _shard, bool _gray)
        {
            if (_data == null)
            {
                return;
            }
            // The basic fill runs first, and then the badges are set on top of it. For example,
            // _star = 3 calls SetStar(3) and shows the first three stars, while 0 or a negative
            // value hides the whole star group.
            SetItemData(_data, _showName, _showNumber);
            if (_star > 0)
                SetStar(_star);
            else
                ALUGUICommon.setGameObjEnable(wnd.goStarsParent, false);
            // Both badges are set in either direction, so a cell that is reused loses badges from
            // its earlier item.
            ALUGUICommon.setGameObjEnable(wnd.goFirstDrop, _firstDrop);
            ALUGUICommon.setGameObjEnable(wnd.imgShard, _shard);
            // Gray is applied last and is also turned off when _gray is false, which clears gray
            // left from earlier use.
            ImageGrayItem(_gray);
        }

        public void SetItemData(ItemReward _data, bool _showName = false , bool _showNumber = true, bool _showQuality = true)
        {
            if (_data == null)
            {
                return;
            }
            // Clear hides the stars, shard, number, name, first-drop marker and hero marker, and
            // empties the equip-level text. Lines further down turn some of these back on from the
            // flags and the type.
            Clear();
            itemRewardData = _data;
            // Builds an ItemInfo from the reward's itemRef and count, so ItemData also works for
            // cells filled with rewards.
            itemData = new ItemInfo(_data.itemRef, _data.count);


            if (_m_wIconBg != null)
            {
                _m_wIconBg.showWnd();
                // The background and frame branches test the reward's own itemType, but the
                // textures still use itemRef.Quality. The special label below tests
                // itemRef.ItemType instead.
                if (_data.itemType == EnumItemType.Hero)
                {
                    _m_wIconBg.setTexture(Singleton<ItemMgr>.instance.GetCardBgTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetCardBgTexture(_data.itemRef.Quality).SubId);
                }
                else
                {
                    _m_wIconBg.setTexture(Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).SubId);
                }

            }

            if (_m_wIconQuality != null)
            {
                _m_wIconQuality.showWnd();

                if (_data.itemType == EnumItemType.Hero)
                {
                    _m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetHeroFrameTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetHeroFrameTexture(_data.itemRef.Quality).SubId);
                }
                else if (_data.itemType == EnumItemType.EquipChip || _data.itemType == EnumItemType.HeroCardShard)
                {
                    _m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetItemFragmentTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemFragmentTexture(_data.itemRef.Quality).SubId);
                }
                else
                {
                    _m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).SubId);
                }
            }

            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                _m_wIcon.setTexture(_data.itemRef.Icon(0).Value.MainId, _data.itemRef.Icon(0).Value.SubId);
            }

            EnumItemType type = _data.itemRef.ItemType;
            // Same ResBundle and SpeedUp special label as in the ItemInfo overload, keyed by
            // itemRef.Id.
            ALUGUICommon.setGameObjEnable(wnd.goSpecial, type == EnumItemType.ResBundle || type == EnumItemType.SpeedUp);
            if (type == EnumItemType.ResBundle)
            {
                ResBundle rb = ResBundleTable.ResBundlesByKey(_data.itemRef.Id);
                ALUGUICommon.setLabelTxt(wnd.txtSpecial, StringUtil.UintConversionReal(rb.Quantity));
            }
            else if (type == EnumItemType.SpeedUp)
            {
                SpeedUp su = SpeedUpTable.SpeedUpsByKey(_data.itemRef.Id);
                ALUGUICommon.setLabelTxt(wnd.txtSpecial, TimeUtil.GetFormatTime(su.Time));
            }

            // Stars and shard are hidden before the switch; the chip and shard cases may turn the
            // shard marker back on.
            ALUGUICommon.setGameObjEnable(wnd.goStarsParent, false );
            ALUGUICommon.setGameObjEnable(wnd.imgShard, false);
            // The number's visibility comes only from _showNumber; the Hero case below overrides
            // it.
            ALUGUICommon.setGameObjEnable(wnd.number , _showNumber);
            ALUGUICommon.setLabelTxt(wnd.number, StringUtil.UintConversionWithoutK(_data.count));
            string name = SLGLanguageSqlite.instance.GetLanguage(_data.itemRef.NameKey);
            // Per-type adjustments; types without a case keep the generic count and the NameKey
            // name.
            switch(_data.itemType)
            {
                case EnumItemType.Equip:
                    // The level badge shows only when the level is above zero and numbers are
                    // shown. For example, level 5 gives "+5", and level 0 keeps it hidden with the
                    // text "+0".
                    ALUGUICommon.setGameObjEnable(wnd.txtEquipLevel, _data.level > 0 && _showNumber);
                    ALUGUICommon.setLabelTxt(wnd.txtEquipLevel, StringUtil.StringBuild("+", _data.level));
                    break;
                case EnumItemType.EquipChip:
                    ALUGUICommon.setLabelTxt(wnd.number, StringUtil.UintConversionWithoutK(_data.count));
                    // The shard marker appears when ItemMgr.GetCanMerge returns true for this
                    // reward.
                    ALUGUICommon.setGameObjEnable(wnd.imgShard, Singleton<ItemMgr>.instance.GetCanMerge(_data));
                    break;
                case EnumItemType.Hero:
                    ALUGUICommon.setGameObjEnable(wnd.imgHero);
                    // Hero rewards never show a count, even when _showNumber is true.
                    ALUGUICommon.setGameObjEnable(wnd.number, false);
                    RefData.Actor actor = RefData.ActorTable.ActorsByKey(_data.itemRef.Id);
                    // The hero's name comes from the actor row with the same Id, in place of the
                    // item's NameKey.
                    name = SLGLanguageSqlite.instance.GetLanguage(actor.Name);
                    break;
                case EnumItemType.HeroCardShard:
                    ALUGUICommon.setGameObjEnable(wnd.imgShard, Singleton<ItemMgr>.instance.GetCanMerge(_data));
                    break;
                case EnumItemType.Artifact:
                    // Artifacts replace the plain count text with
                    // ItemMgr.GetBasicStringItemCount(count, 1).
                    ALUGUICommon.setLabelTxt(wnd.number, Singleton<ItemMgr>.instance.GetBasicStringItemCount(_data.count, 1));
                    break;
            }

            // When _showQuality is true, the name is coloured by the reward's itemQuality (not
            // itemRef.Quality); when false, the plain localized name is shown.
            ALUGUICommon.setLabelTxt(wnd.name, _showQuality ? TransitionUtil.GetQualityString(_data.itemQuality, name) : name);
            ALUGUICommon.setGameObjEnable(wnd.goHeroShard, false);
            ALUGUICommon.setGameObjEnable(wnd.goEquipShard, false);
            // Name visibility is set last, after Clear hid it, so _showName decides the final
            // state.
            ALUGUICommon.setGameObjEnable(wnd.name, _showName);
        }

        /// <summary>
        /// Shows a skill as an icon only: the background and frame are hidden, and the icon comes
        /// from the skill's first Icon entry. The name is wrapped in the white colour markers, the
        /// number is hidden, and itemData is left as it was.
        /// </summary>
        public void SetItemData(SkillLevel _skillLevel)
        {
            if (_m_wIconBg != null)
            {
                _m_wIconBg.hideWnd();
            }

            if (_m_wIconQuality != null)
            {
                _m_wIconQuality.hideWnd();
            }

            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                _m_wIcon.setTexture(_skillLevel.Icon(0).Value.MainId, _skillLevel.Icon(0).Value.SubId);
            }

            ALUGUICommon.setLabelTxt(wnd.name, StringUtil.StringBuild(DmConstant.DmColorStringWhite, SLGLanguageSqlite.instance.GetLanguage(_skillLevel.Name), DmConstant.DmColorEnd));
            ALUGUICommon.setGameObjEnable(wnd.name, true);
            ALUGUICommon.setGameObjEnable(wnd.number, false);
        }
        /// <summary>
        /// Works like the skill overload, but uses ScienceIcon and ScienceName and adds no colour
        /// markers around the name.
        /// </summary>
        public void SetItemData(CityScienceTypeDoc _skillLevel) {
            if (_m_wIconBg != null) {
                _m_wIconBg.hideWnd();
            }

            if (_m_wIconQuality != null) {
                _m_wIconQuality.hideWnd();
            }

            if (_m_wIcon != null) {
                _m_wIcon.showWnd();
                _m_wIcon.setTexture(_skillLevel.ScienceIcon(0).Value.MainId, _skillLevel.ScienceIcon(0).Value.SubId);
            }

            ALUGUICommon.setLabelTxt(wnd.name, SLGLanguageSqlite.instance.GetLanguage(_skillLevel.ScienceName));
            ALUGUICommon.setGameObjEnable(wnd.name, true);
            ALUGUICommon.setGameObjEnable(wnd.number, false);
        }

        /// <summary>
        /// The raw texture ids go only to the background sprite; the frame and icon keep their
        /// earlier textures. _name is treated as a language key. Visibility of the name and number
        /// is not changed.
        /// </summary>
        public void SetItemData(int _mainId, int _subId, string _name)
        {
            if (_m_wIconBg != null)
            {
                _m_wIconBg.showWnd();
                _m_wIconBg.setTexture(_mainId, _subId);
            }

            ALUGUICommon.setLabelTxt(wnd.name, SLGLanguageSqlite.instance.GetLanguage(_name));
        }
        /// <summary>
        /// 设置Item资源数据（包括野蛮人入侵战报中的资源图标；普通IEM 数据无法获取）
        /// </summary>
        public void SetResItemData(ItemInfo _data)
        {
            // A null item changes nothing.
            if (_data == null)
            {
                return;
            }
            itemData = _data;
            // Unlike the ItemInfo overloads, this also builds an ItemReward, so ItemRewardData
            // matches the shown item.
            itemRewardData = new ItemReward(_data);

            if (_m_wIconBg != null)
            {
                _m_wIconBg.showWnd();
                if (_data.itemRef.ItemType == EnumItemType.Hero)
                {
                    _m_wIconBg.setTexture(Singleton<ItemMgr>.instance.GetCardBgTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetCardBgTexture(_data.itemRef.Quality).SubId);
                }
                else
                {
                    _m_wIconBg.setTexture(Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemBgTexture(_data.itemRef.Quality).SubId);
                }

            }

            if (_m_wIconQuality != null)
            {
                _m_wIconQuality.showWnd();
                if (_data.itemRef.ItemType == EnumItemType.Hero)
                {
                    _m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetHeroFrameTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetHeroFrameTexture(_data.itemRef.Quality).SubId);
                }
                else if (_data.itemRef.ItemType == EnumItemType.EquipChip || _data.itemRef.ItemType == EnumItemType.HeroCardShard)
                {
                    _m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetItemFragmentTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemFragmentTexture(_data.itemRef.Quality).SubId);
                }
                else
                {
                    _m_wIconQuality.setTexture(Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).MainId, Singleton<ItemMgr>.instance.GetItemFrameTexture(_data.itemRef.Quality).SubId);
                }
            }

            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                _m_wIcon.setTexture(_data.itemRef.Icon(0).Value.MainId, _data.itemRef.Icon(0).Value.SubId);
            }
            // Sets only the count and quality-coloured name texts; their visibility, the badges
            // and the special label are left as they were.
            ALUGUICommon.setLabelTxt(wnd.number, StringUtil.UintConversionWithoutK(_data.count));
            ALUGUICommon.setLabelTxt(wnd.name, TransitionUtil.GetQualityString(_data.itemRef.Quality, SLGLanguageSqlite.instance.GetLanguage(_data.itemRef.NameKey)));
        }

        /// <summary>
        /// 设置星级
        /// </summary>
        /// <param name="_level"> 星级数量 </param>
        public void SetStar(int _level)
        {
            // With no star list, nothing changes, not even the parent. Otherwise the parent is
            // shown and star i is enabled only when i < _level. For example, with five stars and
            // _level = 2, indexes 0 and 1 are on and 2 to 4 are off; any _level at or above the
            // count shows all of them.
            if (wnd.goStars != null)
            {
                ALUGUICommon.setGameObjEnable(wnd.goStarsParent, true);
                for(int i = 0; i < wnd.goStars.Count; i++)
                {
                    ALUGUICommon.setGameObjEnable(wnd.goStars[i], i < _level);
                }
            }
        }

        /// <summary>
        /// 设置数量
        /// </summary>
        /// <param name="_count">数量</param>
        public void SetCount(string _count)
        {
            // Forces the number visible and shows the caller's text exactly as given, with no
            // formatting.
            ALUGUICommon.setGameObjEnable(wnd.number, true);
            ALUGUICommon.setLabelTxt(wnd.number, _count);
        }

        /// <summary>
        ///  显示数量
        /// </summary>
        /// <param name="_isShow">是否显示</param>
        public void ShowNum(bool _isShow)
        {
            ALUGUICommon.setGameObjEnable(wnd.number, _isShow);
        }

        /// <summary>
        /// 设置名称
        /// </summary>
        /// <param name="_name">名称</param>
        public void SetName(string _name)
        {
            ALUGUICommon.setLabelTxt(wnd.name, _name);
        }
        /// <summary>
        /// Click事件
        /// </summary>
        private void _onClickSelectButton(GameObject _go)
        {
            // A null delegate makes the click do nothing.
            if (_m_dClickItemDelegate != null)
            {
                _m_dClickItemDelegate(this);
            }
        }


        /// <summary>
        /// Hides the optional badges and labels and empties the equip-level text; the ItemReward
        /// overload calls it first so badges from a previous reward do not remain.
        /// </summary>
        private void Clear()
        {
            ALUGUICommon.setGameObjDisable(wnd.goStarsParent);
            ALUGUICommon.setGameObjDisable(wnd.imgShard);
            ALUGUICommon.setGameObjDisable(wnd.number);
            ALUGUICommon.setGameObjDisable(wnd.name);
            ALUGUICommon.setGameObjDisable(wnd.goFirstDrop);
            ALUGUICommon.setGameObjDisable(wnd.imgHero);
            ALUGUICommon.setLabelTxt(wnd.txtEquipLevel, string.Empty);
        }

        /// <summary>
        /// 设置特殊数据显示
        /// </summary>
        public void SetSpecialShow(bool _isShow)
        {
            // Lets a caller override the goSpecial visibility chosen by a SetItemData call.
            ALUGUICommon.setGameObjEnable(wnd.goSpecial, _isShow);
        }

        /// <summary>
        /// 设置特殊数据
        /// </summary>
        public void SetSpecialTxt(string _content)
        {
            // Replaces the special text, for example after a setter filled it from a bundle or
            // speed-up row.
            ALUGUICommon.setLabelTxt(wnd.txtSpecial, _content);
        }

            /// <summary>
            /// 置灰item
            /// </summary>
        public void ImageGrayItem(bool _gray) 
        {
            // Graying covers the background, hero marker, icon, frame and shard images, and the
            // Image on each star object, whether or not they are currently visible.
            if (_gray)
            {
                SLGGameCommonInfo.grayImage(wnd.imgBg);
                SLGGameCommonInfo.grayImage(wnd.imgHero);
                SLGGameCommonInfo.grayImage(wnd.imgIcon);
                SLGGameCommonInfo.grayImage(wnd.imgQuality);
                SLGGameCommonInfo.grayImage(wnd.imgShard);
                for (int i = 0; i < wnd.goStars.Count; i++) { 
                    SLGGameCommonInfo.grayImage(wnd.goStars[i].GetComponent<Image>());
                }
            }
            else
            {
                // The same set of images is restored, so passing false undoes an earlier true
                // call.
                SLGGameCommonInfo.disgrayImage(wnd.imgBg);
                SLGGameCommonInfo.disgrayImage(wnd.imgHero);
                SLGGameCommonInfo.disgrayImage(wnd.imgIcon);
                SLGGameCommonInfo.disgrayImage(wnd.imgQuality);
                SLGGameCommonInfo.disgrayImage(wnd.imgShard);
                for (int i = 0; i < wnd.goStars.Count; i++)
                {
                    SLGGameCommonInfo.disgrayImage(wnd.goStars[i].GetComponent<Image>());
                }
            }

        }




        /// <summary>
        /// 设置物品获取范围显示
        /// </summary>
        public void SetNumberRange(int _min, int _max , bool _isDouble)
        {
            // A view without a range label makes this a no-op.
            if (wnd.numberRangeTxt != null)
            {
                // Picks one of two colour rows from WordColorDocTable, depending on _isDouble.
                string color = _isDouble ? RefData.WordColorDocTable.WordColorDocsByKey(24).RgbValue : RefData.WordColorDocTable.WordColorDocsByKey(20).RgbValue;
                wnd.numberRangeTxt.gameObject.SetActive(true);
                using (zstring.Block())
                {
                    // Only the maximum is doubled. For example, _min = 10, _max = 30 and _isDouble
                    // = true produce "10-60" between the colour prefix and DmColorEnd.
                    _max = _isDouble ? _max * 2 : _max;
                    var strText = zstring.Concat(color, _min, "-", _max, DmConstant.DmColorEnd);
                    // The text is interned before it is handed to the label, while still inside
                    // the zstring block.
                    ALUGUICommon.setLabelTxt(wnd.numberRangeTxt, strText.Intern());
                }
            }
        }
        #endregion [Methods]
    }// class GUIWndBackpackItem
}
