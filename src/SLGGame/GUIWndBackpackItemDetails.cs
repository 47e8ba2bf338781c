/*
 * Shows the detail panel for the item picked in the backpack. It fills the panel from the data of
 * that item and sends use, merge and move requests to the server, or hands off to batch, merge,
 * sell, source and recycle windows. Child views and button bindings are created once at init.
 * While the panel is shown, two registered messages drive it. The details message stores the item,
 * sets the buttons and then lays out the sections for its type. The merge message refreshes the
 * count or clears the panel. The button handlers read the stored item, so they work only after a
 * details message has supplied one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// Sub-window wrapper around the GUIMonoBackpackItemDetails view; the base class calls the
    /// lifecycle hooks below, and the view is reached through wnd.
    /// </summary>
    public class GUIWndBackpackItemDetails : _ATALBasicUISubWnd<GUIMonoBackpackItemDetails>
    {
        /// <summary>
        /// Child view for the item icon and summary; it also holds the reward data that the Gain
        /// button passes on.
        /// </summary>
        private GUIWndBackpackItem _m_wItemDetail;
        /// <summary>
        /// Item currently shown, set only by SetItemInfo; the button handlers and RefreshCard read
        /// it without a null check.
        /// </summary>
        private ItemInfo itemInfo;

        /// <summary>
        /// One wrapper per base-attribute slot in the view, in the same order, so index i matches
        /// the i-th base value of the equipment.
        /// </summary>
        private List<GUIWndAttribute> _m_lUpgradeAttributeList;
        /// <summary>
        /// One wrapper per growth-attribute slot, indexed like the base list, each showing the
        /// per-level increase.
        /// </summary>
        private List<GUIWndAttribute> _m_lUpgradeGrowthAttributeList;

        public GUIWndBackpackItemDetails(GUIMonoBackpackItemDetails _wnd) : base(_wnd) { }

        /// <summary>
        /// Builds the child wrappers only for view parts that exist, then binds the six buttons to
        /// their handlers.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.itemDetail)
            {
                _m_wItemDetail = new GUIWndBackpackItem(wnd.itemDetail);
            }

            if (null != wnd.upgradeAttributeList)
            {
                _m_lUpgradeAttributeList = new List<GUIWndAttribute>();
                for (int i = 0; i < wnd.upgradeAttributeList.Count; i++)
                {
                    _m_lUpgradeAttributeList.Add(new GUIWndAttribute(wnd.upgradeAttributeList[i]));
                }
            }

            if (null != wnd.upgradeGrowthAttributeList)
            {
                _m_lUpgradeGrowthAttributeList = new List<GUIWndAttribute>();
                for (int i = 0; i < wnd.upgradeGrowthAttributeList.Count; i++)
                {
                    _m_lUpgradeGrowthAttributeList.Add(new GUIWndAttribute(wnd.upgradeGrowthAttributeList[i]));
                }
            }

            ALUGUICommon.combineBtnClick(wnd.btnUse, _onClickUse);
            ALUGUICommon.combineBtnClick(wnd.btnGain, _onClickGain);
            ALUGUICommon.combineBtnClick(wnd.btnStrengthen, _onClickStrengthen);
            ALUGUICommon.combineBtnClick(wnd.btnCompound, _onClickCompound);
            ALUGUICommon.combineBtnClick(wnd.btnSell, _onClickSell);
            ALUGUICommon.combineBtnClick(wnd.btnDecompose, _onClickDecompose);
        }

        /// <summary>
        /// Message handlers are registered on show and removed on hide, so the panel reacts to item
        /// updates only while it is visible.
        /// </summary>
        protected override void _onShowWnd()
        {
            if (null != _m_wItemDetail) _m_wItemDetail.showWnd();
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ITEM_DETAILS, _onUpdateItemDetails);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ITEM_MERGE, _onUpdateItem);
        }

        /// <summary>
        /// Mirrors _onShowWnd: hides the child view and unregisters the same two handlers so a
        /// hidden panel stops reacting.
        /// </summary>
        protected override void _onHideWnd()
        {
            if (null != _m_wItemDetail) _m_wItemDetail.hideWnd();
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ITEM_DETAILS, _onUpdateItemDetails);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ITEM_MERGE, _onUpdateItem);
        }

        /// <summary>
        /// Resets the child view and empties both attribute wrapper lists while keeping the list
        /// objects.
        /// </summary>
        protected override void _onReset()
        {
            if (null != _m_wItemDetail) _m_wItemDetail.resetWnd();
            if (null != _m_lUpgradeAttributeList) _m_lUpgradeAttributeList.Clear();
            if (null != _m_lUpgradeGrowthAttributeList) _m_lUpgradeGrowthAttributeList.Clear();
        }

        /// <summary>
        /// Releases the child view and the wrapper lists and drops the references.
        /// </summary>
        protected override void _onDiscard()
        {
            if (null != _m_wItemDetail) _m_wItemDetail.discard();
            _m_wItemDetail = null;

            if (null != _m_lUpgradeAttributeList) _m_lUpgradeAttributeList.Clear();
            _m_lUpgradeAttributeList = null;

            if (null != _m_lUpgradeGrowthAttributeList) _m_lUpgradeGrowthAttributeList.Clear();
            _m_lUpgradeGrowthAttributeList = null;
        }

        /// <summary>
        /// 使用
        /// </summary>
        /// <param name="_go"></param>
        void _onClickUse(GameObject _go)
        {
            // UseCheck may show its own tip or confirmation and return false; in that case nothing
            // is sent from here.
            if (!UseCheck()) return;
            // A one-unit stack disappears after use, so the backpack selection is reset first.
            if (this.itemInfo.count == 1)
            {
                GUIWndBackpackView.instance.ResetSelectItem();
            }

            EnumItemType type = this.itemInfo.itemRef.ItemType;
            // Random move rolls send a move request that carries no item id or quantity, instead
            // of the generic item-use message.
            if (type == EnumItemType.RandomMoveRoll)
            {
                string nameStr = SLGLanguageSqlite.instance.getLanguage(this.itemInfo.itemRef.NameKey);
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("UseItemOk", nameStr));
                // The backpack view is hidden only when the main scene is on the world map or the
                // world map manager reports it has been entered.
                if (WCGGUISceneMain.instance.viewType == SLGUIViewType.WORLDMAP || Singleton<WorldMapMgr>.instance.isEnter)
                { // 从背包界面打开的时候不需要关闭背包界面
                    GUIWndBackpackView.instance.hideWnd();
                }
                WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_010_MarchMoveCityRandomRes());
            }
            else
            {
                // Single-use types and one-unit stacks skip the batch window and send one unit
                // in a single request. Larger stacks let the batch window choose a quantity.
                if (this.itemInfo.count == 1 || this.isSingleUse(this.itemInfo.itemRef.ItemType))
                {
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_006_001_ItemUse.make_006_001_ItemUse(this.itemInfo.itemRef.Id, 1));
                    // Tells the backpack view whether the item just used was a resource bundle.
                    GUIWndBackpackView.instance.isUseResBundle = this.itemInfo.itemRef.ItemType == EnumItemType.ResBundle;
                }
                else
                {
                    // The batch window is shown before it receives the item, so it opens with this
                    // stack's data.
                    GUIWndBatchUse.instance.showWnd();
                    GUIWndBatchUse.instance.SetItemInfo(this.itemInfo);
                }
            }
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="_go"></param>
        void _onClickGain(GameObject _go)
        {
            // Uses the reward data held by the child view, not itemInfo, to find the sources of
            // the item.
            GUIWndSource.instance.OpenWnd(_m_wItemDetail.ItemRewardData);
        }

        /// <summary>
        /// 强化
        /// </summary>
        /// <param name="_go"></param>
        void _onClickStrengthen(GameObject _go)
        {

        }

        /// <summary>
        /// 合成
        /// </summary>
        /// <param name="_go"></param>
        void _onClickCompound(GameObject _go)
        {
            // Only equipment chips and hero card shards are handled; a click on any other type
            // does nothing.
            if (this.itemInfo.itemRef.ItemType == EnumItemType.EquipChip)
            {
                var equipChip = SLGGame.RefData.EquipChipTable.EquipChipsByKey(this.itemInfo.itemRef.Id);
                // Both failed checks only log an error and return, with no tip shown to the
                // player.
                if (this.itemInfo.count < equipChip.ChipCount)
                {
                    Debug.LogError("碎片不足");
                    return;
                }
                if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Gold) < equipChip.CostGold)
                {
                    Debug.LogError("合成金币不足");
                    return;
                }

                // Integer division gives how many whole merges the stack allows, e.g. 25 chips
                // with ChipCount 10 gives 2 and opens the merge window, while 15 chips give 1 and
                // one synthesis is sent at once.
                var mergetCount = this.itemInfo.count / equipChip.ChipCount;
                if (mergetCount == 1)
                {
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_006_003_ItemSynthesis.make_006_003_ItemSynthesis(itemInfo.itemRef.Id, 1));
                }
                else
                {
                    GUIWndItemMerge.instance.OpenWnd(new ItemReward(this.itemInfo));
                }
            }
            else if (this.itemInfo.itemRef.ItemType == EnumItemType.HeroCardShard)
            {
                var heroCardShard = SLGGame.RefData.HeroCardShardTable.HeroCardShardsByKey(this.itemInfo.itemRef.Id);
                // Whether there are enough shards is asked of ItemMgr, not worked out from
                // itemInfo.count.
                if (Singleton<ItemMgr>.instance.IsEnough(heroCardShard.Id, heroCardShard.NeedShard))
                {
                    // Same rule as for chips: 7 shards with NeedShard 3 gives 2 merges and opens
                    // the merge window; 4 shards gives 1 and one synthesis is sent directly.
                    var mergetCount = this.itemInfo.count / heroCardShard.NeedShard;
                    if (mergetCount == 1)
                    {
                        WCGGSClientListener.instance.sendMesByLog(GCWriter_006_003_ItemSynthesis.make_006_003_ItemSynthesis(itemInfo.itemRef.Id, 1));
                    }
                    else
                    {
                        // The merge window gets the ItemMgr entry keyed by the shard id, not the
                        // stored itemInfo.
                        GUIWndItemMerge.instance.OpenWnd(Singleton<ItemMgr>.instance.itemList[heroCardShard.Id]);
                    }
                }
                else
                {
                    GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ShardLackTips"));
                }
            }
        }

        /// <summary>
        /// 出售
        /// </summary>
        /// <param name="_go"></param>
        void _onClickSell(GameObject _go)
        {
            // Selling always opens the batch-sell window with the current item, whatever its type.
            GUIWndResBundleBatchSell.instance.OpenWnd(itemInfo);
        }

        /// <summary>
        /// 分解
        /// </summary>
        /// <param name="_go"></param>
        void _onClickDecompose(GameObject _go)
        {
            // Hero cards and equipment map to their recycle tab; any other type opens the recycle
            // window with RecycleType.None.
            RecycleType type = RecycleType.None;
            if (itemInfo.itemRef.ItemType == EnumItemType.HeroCard)
            {
                type = RecycleType.HeroDecomposition;
            }
            else if (itemInfo.itemRef.ItemType == EnumItemType.Equip)
            {
                type = RecycleType.EquipmentDecomposition;
            }
            GUIWndBuildingRecycle.instance.OpenWnd(type);
        }

        /// <summary>
        /// Gate run before a use; false stops _onClickUse, and each branch shows its own tip or
        /// confirmation.
        /// </summary>
        bool UseCheck()
        {
            if (this.itemInfo.itemRef.ItemType == EnumItemType.RecoverPotion)
            {
                RecoverPotion recoverPotion = SLGGame.RefData.RecoverPotionTable.RecoverPotionsByKey(this.itemInfo.itemRef.Id);
                int currentStock = 0;
                // Potion types other than energy and war token leave the stock unchecked and allow
                // the use.
                switch (recoverPotion.RecoverPotionType)
                {
                    case EnumItemType.Energy:
                        {
                            currentStock = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Energy);
                            // Use is refused once the stock reaches the configured limit, e.g.
                            // with a limit of 100, a stock of 100 is refused and 99 is allowed.
                            if (currentStock >= SLGGame.RefData.GeneralTable.Instance.EnergyBundleUseLimit)
                            {
                                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CanUseEnergyBundle"));
                                return false;
                            }
                            break;
                        }
                    case EnumItemType.WarToken:
                        {
                            currentStock = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.WarToken);
                            if (currentStock >= SLGGame.RefData.GeneralTable.Instance.WarTokenBundleUseLimit)
                            {
                                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("CanUseEnergyBundle"));
                                return false;
                            }
                            break;
                        }
                }
            }
            else if (this.itemInfo.itemRef.ItemType == EnumItemType.RandomMoveRoll)
            {
                // A march owned by the player or a non-empty garrison list means moving needs
                // confirmation first.
                if (null != Singleton<WorldMapResource>.instance.GetMarchInfo(Singleton<CharacterMgr>.instance.PlayerId) ||
                    (null != Singleton<WorldMapMgr>.instance.MyGarrisonList && Singleton<WorldMapMgr>.instance.MyGarrisonList.Count != 0))
                {
                    // The confirm callback repeats the random-move steps of _onClickUse itself,
                    // and the false returned below stops _onClickUse from sending the request a
                    // second time.
                    GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.getLanguage("ConfirmUseSeniorMoveRoll"), () => 
                    {
                        if (this.itemInfo.count == 1)
                        {
                            GUIWndBackpackView.instance.ResetSelectItem();
                        }

                        string nameStr = SLGLanguageSqlite.instance.getLanguage(this.itemInfo.itemRef.NameKey);
                        GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("UseItemOk", nameStr));
                        if (WCGGUISceneMain.instance.viewType == SLGUIViewType.WORLDMAP || Singleton<WorldMapMgr>.instance.isEnter)
                        { // 从背包界面打开的时候不需要关闭背包界面
                            GUIWndBackpackView.instance.hideWnd();
                        }
                        WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_010_MarchMoveCityRandomRes());
                    }, null, true);
                    return false;
                }
            }
            else if (this.itemInfo.itemRef.Id == 38)
            {
                // This item id is refused while the character position is inside a danger area,
                // with a restricted-area tip.
                bool isCanUse = !Singleton<WorldMapMgr>.instance.IsDangerArea(Singleton<CharacterMgr>.instance.Pos);
                if (!isCanUse)
                {
                    GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("WCRestrictedAreasTip02"));
                }
                return isCanUse;
            }
            return true;
        }

        /// <summary>
        /// Types that always use a single unit even from a larger stack, so the batch window is
        /// skipped.
        /// </summary>
        bool isSingleUse(EnumItemType _type)
        {
            switch (_type)
            {
                case EnumItemType.SeniorMoveRoll:
                case EnumItemType.RandomMoveRoll:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Handler for the details message: a hide flag clears the panel, otherwise the carried
        /// item fills it.
        /// </summary>
        void _onUpdateItemDetails(object _objs)
        {
            SlgMsgItemDetails msg = (SlgMsgItemDetails)_objs;
            bool isShow = msg.isShow;
            if (isShow == false)
            {
                Clear();
                return;
            }

            var item = msg.item;
            if (null == item)
            {
                Debug.LogError("传入物品数据为 null");
                return;
            }

            // SetItemInfo must run before RefreshObjState, because RefreshCard reads the itemInfo
            // field that it sets.
            SetItemInfo(item.ItemData);
            RefreshObjState(item.ItemRewardData);
            _m_wItemDetail.showWnd();
        }

        /// <summary>
        /// Handler for the merge message: rebuilds an ItemInfo from the current id to read the live
        /// count after a merge.
        /// </summary>
        void _onUpdateItem(object _obj)
        {
            if (_m_wItemDetail != null)
            {
                ItemInfo item = new ItemInfo(itemInfo.itemRef.Id);
                // A count of zero means the stack was used up, so the panel is cleared rather than
                // showing 0.
                if (item.count == 0)
                {
                    Clear();
                }
                else
                {
                    ALUGUICommon.setLabelTxt(wnd.itemQuantity, item.count);
                }
            }
        }

        /// <summary>
        /// Fills the base and growth attribute slots from the equipment table row of the item, and
        /// the skill line for artifacts.
        /// </summary>
        void RefreshEquipAttr(ItemReward _item)
        {
            EquipInfo equipInfo = SLGGame.RefData.EquipInfoTable.EquipInfosByKey(_item.refId);

            if (null != _m_lUpgradeAttributeList)
            {
                for (int i = 0; i < _m_lUpgradeAttributeList.Count; i++)
                {
                    // Slots beyond the number of configured base values are hidden, e.g. 4 slots
                    // with 2 values show slots 0-1 and hide 2-3.
                    if (i < equipInfo.BaseValueLength)
                    {
                        _m_lUpgradeAttributeList[i].showWnd();

                        // Displayed value is base plus growth times level, e.g. base 10, growth 2,
                        // level 5 gives 20.
                        float value = equipInfo.BaseValue(i).Value.Value + equipInfo.UpValue(i).Value.Value * _item.level;

                        _m_lUpgradeAttributeList[i].SetRuneAttr(equipInfo.BaseValue(i).Value.Type, value.ToString());
                    }
                    else
                    {
                        _m_lUpgradeAttributeList[i].hideWnd();
                    }
                }
            }

            if (null != _m_lUpgradeGrowthAttributeList)
            {
                for (int i = 0; i < _m_lUpgradeGrowthAttributeList.Count; i++)
                {
                    if (i < equipInfo.BaseValueLength)
                    {
                        _m_lUpgradeGrowthAttributeList[i].showWnd();
                        // The growth slot shows the raw per-level increase with the type of the
                        // growth entry, not the base entry.
                        _m_lUpgradeGrowthAttributeList[i].SetRuneAttr(equipInfo.UpValue(i).Value.Type, equipInfo.UpValue(i).Value.Value.ToString());
                    }
                    else
                    {
                        _m_lUpgradeGrowthAttributeList[i].hideWnd();
                    }
                }
            }

            if (_item.itemType == EnumItemType.Artifact)
            {
                // The skill level reported by ItemMgr is the star level at which the skill
                // unlocks; -1 means none is configured.
                int skillLevel = Singleton<ItemMgr>.instance.GetArtifactSkillLevel(equipInfo);
                int skillId = equipInfo.SkillID(skillLevel);

                if (skillLevel == -1)
                {
                    Debug.LogError(StringUtil.StringBuild("宝物 ", _item.name, " 没有配置技能"));
                }
                else
                {
                    // The skill counts as active once the artifact level reaches the unlock level;
                    // otherwise a star-unlock suffix is added to the text.
                    bool isActive = _item.level >= skillLevel;

                    string locksLevel = isActive ? string.Empty : StringUtil.StringBuild(" (", skillLevel, "星解锁)");
                    if (SLGGame.RefData.SkillLevelTable.ContainsKey(skillId))
                    {
                        SkillLevel skillLevelRef = SLGGame.RefData.SkillLevelTable.SkillLevelsByKey(skillId);

                        // The description args are turned into strings and used as the
                        // placeholders in the format string.
                        string[] descStrs = new string[skillLevelRef.DescArgsLength];
                        for (int i = 0; i < skillLevelRef.DescArgsLength; i++)
                        {
                            descStrs[i] = skillLevelRef.DescArgs(i).ToString();
                        }
                        
                        // The lock suffix is added to the format string before formatting, so it
                        // is shown with the formatted text.
                        ALUGUICommon.setLabelTxt(wnd.txtUpgradeSkillInfo, string.Format(skillLevelRef.Desc + locksLevel, descStrs));
                    }
                    else
                    {
                        Debug.LogError(StringUtil.StringBuild("不存在技能ID为: ", skillId));
                        // When the skill id is missing, the raw id plus the lock suffix is shown
                        // in place of a description.
                        ALUGUICommon.setLabelTxt(wnd.txtUpgradeSkillInfo, skillId + locksLevel);
                    }
                    ALUGUICommon.setGameObjEnable(wnd.goUpgradeGrowthSkillInfo, isActive);
                    ALUGUICommon.setLabelTxt(wnd.txtUpgradeGrowthSkillInfo, SLGLanguageSqlite.instance.getLanguage("SkillLevel")); 
                }
            }
        }

        /// <summary>
        /// Hides every type-specific section and shows the description and owned count, then
        /// re-enables only the sections for this item type.
        /// </summary>
        void RefreshObjState(ItemReward _item)
        {
            if (_item == null) return;

            // The child view gets the reward data first, so its summary is current even for types
            // with no case below.
            _m_wItemDetail.SetItemData(_item, true, false, true);

            ALUGUICommon.setGameObjEnable(wnd.goBaseLevel, false);
            ALUGUICommon.setGameObjEnable(wnd.goBaseStar, false);
            ALUGUICommon.setGameObjEnable(wnd.goBaseNumFrag, false);
            ALUGUICommon.setGameObjEnable(wnd.goEquipUpgrade, false);
            ALUGUICommon.setGameObjEnable(wnd.goEquipUpgradeGrowth, false);
            ALUGUICommon.setGameObjEnable(wnd.goUpgradeSkillInfo, false);
            ALUGUICommon.setGameObjEnable(wnd.goUpgradeGrowthSkillInfo, false);
            ALUGUICommon.setGameObjEnable(wnd.goHeroDetail, false);
            ALUGUICommon.setGameObjEnable(wnd.itemDesc, true);
            ALUGUICommon.setGameObjEnable(wnd.goHave, true);

            switch (_item.itemRef.ItemType)
            {
                case EnumItemType.Artifact:     //神器
                    {
                        ALUGUICommon.setGameObjEnable(wnd.itemDesc, false);
                        ALUGUICommon.setGameObjEnable(wnd.goBaseStar, true);
                        ALUGUICommon.setGameObjEnable(wnd.goEquipUpgrade, true);
                        // Artifacts show base attributes and stars but keep the growth section
                        // hidden.
                        ALUGUICommon.setGameObjEnable(wnd.goEquipUpgradeGrowth, false);
                        ALUGUICommon.setGameObjEnable(wnd.goUpgradeSkillInfo, true);

                        if (null != wnd.goBaseStarList)
                        {
                            for (int i = 0; i < wnd.goBaseStarList.Count; i++)
                            {
                                // Stars are shown for the first level entries only, e.g. level 3
                                // with 5 star objects shows 3 and hides 2.
                                if (i < _item.level)
                                {
                                    ALUGUICommon.setGameObjEnable(wnd.goBaseStarList[i], true);
                                }
                                else
                                {
                                    ALUGUICommon.setGameObjEnable(wnd.goBaseStarList[i], false);
                                }
                            }
                        }

                        RefreshEquipAttr(_item);
                        break;
                    }
                case EnumItemType.Equip:        //装备
                    {
                        ALUGUICommon.setGameObjEnable(wnd.itemDesc, false);
                        ALUGUICommon.setGameObjEnable(wnd.goBaseLevel, true);
                        ALUGUICommon.setGameObjEnable(wnd.goEquipUpgrade, true);
                        ALUGUICommon.setGameObjEnable(wnd.goEquipUpgradeGrowth, true);

                        ALUGUICommon.setLabelTxt(wnd.txtBaseLevel, _item.level);

                        RefreshEquipAttr(_item);
                        break;
                    }
                case EnumItemType.EquipChip:    //装备碎片
                    {
                        ALUGUICommon.setGameObjEnable(wnd.goBaseNumFrag, true);
                        // The compound button is enabled or disabled by what ItemMgr says about
                        // merging this chip, apart from the visibility set from the button config.
                        ALUGUICommon.setButtonEnable(wnd.btnCompound, Singleton<ItemMgr>.instance.GetCanMerge(_item));
                        var equipChip = SLGGame.RefData.EquipChipTable.EquipChipsByKey(_item.refId);

                        ALUGUICommon.setLabelTxt(wnd.txtBaseNumFrag, _item.count);
                        // Shows owned chips next to the chips needed per merge.
                        ALUGUICommon.setLabelTxt(wnd.txtBaseNumMerge, equipChip.ChipCount);
                        break;
                    }
                case EnumItemType.HeroCard:     //英雄卡
                case EnumItemType.HeroCardShard:     //英雄碎片卡
                    {
                        ALUGUICommon.setGameObjEnable(wnd.itemDesc, false);
                        ALUGUICommon.setGameObjEnable(wnd.goHeroDetail, true);

                        RefreshCard();
                        break;
                    }
            }
        }

        /// <summary>
        /// Fills the hero section for a hero card, or for a shard, with the card that the shard
        /// makes; it reads the stored itemInfo, not the reward data.
        /// </summary>
        void RefreshCard()
        {
            var cardId = itemInfo.itemRef.Id;
            if (itemInfo.itemRef.ItemType == EnumItemType.HeroCardShard)
            {
                var heroCardShard = SLGGame.RefData.HeroCardShardTable.HeroCardShardsByKey(itemInfo.itemRef.Id);
                cardId = heroCardShard.CardId;

                // For shards the compound button state comes from the ItemMgr entry of the shard.
                ALUGUICommon.setButtonEnable(wnd.btnCompound, Singleton<ItemMgr>.instance.GetCanMerge(Singleton<ItemMgr>.instance.itemList[itemInfo.itemRef.Id]));
            }

            // Missing hero data logs an error and leaves the hero labels as they were.
            if (!SLGGame.RefData.ActorTable.ContainsKey(cardId)){
                Debug.LogError(StringUtil.StringBuild("沒有指定的英雄ID ： ", cardId));
                return;
            }

            var actor = SLGGame.RefData.ActorTable.ActorsByKey(cardId);
            // The army label comes from a second actor row whose key is the hero's ArmyType.
            var actor_army = SLGGame.RefData.ActorTable.ActorsByKey(actor.ArmyType);
            var actorLvl = SLGGame.RefData.ActorLvlTable.ActorLvlsByKey(cardId);
            
            string szDes = SLGLanguageSqlite.instance.GetLanguage(itemInfo.itemRef.Des);
            ALUGUICommon.setLabelTxt(this.wnd.txtHeroDetail, szDes);
            ALUGUICommon.setLabelTxt(this.wnd.txtHeroQuality, SLGLanguageSqlite.instance.getLanguage(StringUtil.StringBuild("EnumHeroQuality_", itemInfo.itemRef.Quality.ToString())));
            ALUGUICommon.setLabelTxt(this.wnd.txtHeroArmy, SLGLanguageSqlite.instance.getLanguage(actor_army.Name));
            ALUGUICommon.setLabelTxt(this.wnd.txtHeroClamp, HeroModule.BizHero.GetCampTypeDesc(actor.ActorCampType));

            // The description values of every skill line use the hero's maximum skill level.
            int skillLevel = TransitionUtil.GetMaxHeroSkillLv(cardId);

            if (null != this.wnd.attrList)
            {
                // Stops at the shorter of the skill list and the label list, so extra skills are
                // never shown.
                for (int i = 0; i < actorLvl.StratocracySkillListLength && i < wnd.attrList.Count; i++)
                {
                    if (SLGGame.RefData.StratocracySkillTable.ContainsKey(actorLvl.StratocracySkillList(i)))
                    {
                        var data = SLGGame.RefData.StratocracySkillTable.StratocracySkillsByKey(actorLvl.StratocracySkillList(i));
                        // Doc rows are keyed by skill id times 100 plus level, e.g. skill 12 at
                        // level 3 gives key 1203.
                        int id = actorLvl.StratocracySkillList(i) * 100 + skillLevel;
                        string value = string.Empty;
                        // Each kind of skill reads its value from its own doc table; any other
                        // kind keeps an empty value.
                        switch (data.SciencePlusType)
                        {
                            case EnumSciencePlusType.PassiveSkill:
                                {
                                    var docData = SLGGame.RefData.PassiveSkillDocTable.PassiveSkillDocsByKey(id);
                                    value = StringUtil.StringBuild(this.GetValueString(docData.BuffValueType, docData.Value));
                                    break;
                                }
                            case EnumSciencePlusType.BuildingBuff:
                                {
                                    var docData = SLGGame.RefData.BuildingBuffDocTable.BuildingBuffDocsByKey(id);
                                    value = StringUtil.StringBuild(this.GetValueString(docData.BuffValueType, docData.BuffValue));
                                    break;
                                }
                            case EnumSciencePlusType.PlayerBuff:
                                {
                                    var docData = SLGGame.RefData.PlayerBuffDocTable.PlayerBuffDocsByKey(id);
                                    value = StringUtil.StringBuild(this.GetValueString(docData.BuffValueType, docData.BuffValue));
                                    break;
                                }
                        }

                        // A slot is shown only when a rank limit is configured for its index, and
                        // it is prefixed with that rank's stage text.
                        if (SLGGame.RefData.GeneralTable.Instance.StratocracySkillLimitByRankLength > i)
                        {
                            ALUGUICommon.setLabelTxt(wnd.attrList[i], StringUtil.StringBuild(SLGLanguageSqlite.instance.getLanguage("HeroStage", SLGGame.RefData.GeneralTable.Instance.StratocracySkillLimitByRank(i)), " ", SLGLanguageSqlite.instance.getLanguage(data.ScienceIntroduce, value)));
                            ALUGUICommon.setGameObjEnable(wnd.attrList[i], true);
                        }
                        else
                        {
                            ALUGUICommon.setGameObjDisable(wnd.attrList[i]);
                        }
                    }
                    else
                    {
                        ALUGUICommon.setGameObjDisable(wnd.attrList[i]);
                    }
                }

                // Hides label slots past the end of the skill list, which the loop above never
                // reaches.
                for (int i = actorLvl.StratocracySkillListLength; i < wnd.attrList.Count; i++)
                {
                    ALUGUICommon.setGameObjDisable(wnd.attrList[i]);
                }

                int starLevel = TransitionUtil.GetMaxHeroStarLv(cardId);
                // The attribute group and its end text are shown only when the hero has at least
                // one skill line.
                ALUGUICommon.setGameObjEnable(this.wnd.goHeroAttr, actorLvl.StratocracySkillListLength > 0);
                ALUGUICommon.setLabelTxt(this.wnd.txtHeroEnd, actorLvl.StratocracySkillListLength > 0 ? SLGLanguageSqlite.instance.getLanguage("StarSkillDescription", starLevel) : string.Empty);
            }
        }

        /// <summary>
        /// Formats a buff value for display; only percent values are changed.
        /// </summary>
        string GetValueString(EnumBuffValueType _type, int _value)
        {
            switch (_type)
            {
                case EnumBuffValueType.Percent:
                    {
                        // Integer division drops the remainder, e.g. 1550 is shown as 15% and 99
                        // as 0%.
                        return StringUtil.StringBuild(_value / 100, "%");
                    }
            }

            return _value.ToString();
        }

        /// <summary>
        /// Stores the item for later handlers, shows the info and button groups, and sets four
        /// buttons from the item's config.
        /// </summary>
        void SetItemInfo(ItemInfo _item)
        {
            if (_item == null) return;

            this.itemInfo = _item;

            // Clear hides these two groups, so they must be shown again each time an item is set.
            ALUGUICommon.setGameObjEnable(this.wnd.goItemInfo);
            ALUGUICommon.setGameObjEnable(this.wnd.goBtnList);

            ALUGUICommon.setGameObjEnable(this.wnd.btnUse, this.IsShowBtn(EnumItemButton.Use));
            ALUGUICommon.setGameObjEnable(this.wnd.btnGain, this.IsShowBtn(EnumItemButton.Acquire));
            ALUGUICommon.setGameObjEnable(this.wnd.btnSell, this.IsShowBtn(EnumItemButton.Sell));
            ALUGUICommon.setGameObjEnable(this.wnd.btnCompound, this.IsShowBtn(EnumItemButton.Compound));

            ALUGUICommon.setLabelTxt(this.wnd.itemName, TransitionUtil.GetQualityString(_item.itemRef.Quality, SLGLanguageSqlite.instance.GetLanguage(_item.itemRef.NameKey)));
            ALUGUICommon.setLabelTxt(this.wnd.itemQuantity, _item.count);

            string szDes = SLGLanguageSqlite.instance.GetLanguage(_item.itemRef.Des);
            ALUGUICommon.setLabelTxt(this.wnd.itemDesc, szDes);
        }

        /// <summary>
        /// Linear search of the button list configured for the stored item; it needs itemInfo to be
        /// set.
        /// </summary>
        bool IsShowBtn(EnumItemButton _btnType)
        {
            for (int i = 0; i < itemInfo.itemRef.ItemButtonLength; i++)
            {
                if (itemInfo.itemRef.ItemButton(i) == _btnType)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Empties the panel: resets the child view, hides the info, button and type-specific
        /// groups and blanks the text labels.
        /// </summary>
        public void Clear()
        {
            _m_wItemDetail.resetWnd();

            ALUGUICommon.setGameObjDisable(this.wnd.goItemInfo);
            ALUGUICommon.setGameObjDisable(this.wnd.goBtnList);

            ALUGUICommon.setLabelTxt(this.wnd.itemName, string.Empty);
            ALUGUICommon.setLabelTxt(this.wnd.itemQuantity, string.Empty);
            ALUGUICommon.setLabelTxt(this.wnd.itemDesc, string.Empty);

            ALUGUICommon.setGameObjEnable(this.wnd.goBaseLevel, false);
            ALUGUICommon.setGameObjEnable(this.wnd.goBaseStar, false);
            ALUGUICommon.setGameObjEnable(this.wnd.goBaseNumFrag, false);
            // Also hides the compound and decompose buttons, which SetItemInfo does not show again
            // for decompose.
            ALUGUICommon.setGameObjEnable(this.wnd.btnCompound, false);
            ALUGUICommon.setGameObjEnable(this.wnd.btnDecompose, false);
            ALUGUICommon.setGameObjEnable(this.wnd.goEquipUpgrade, false);
            ALUGUICommon.setGameObjEnable(this.wnd.goEquipUpgradeGrowth, false);
            ALUGUICommon.setGameObjEnable(this.wnd.goUpgradeSkillInfo, false);
            ALUGUICommon.setGameObjEnable(this.wnd.goUpgradeGrowthSkillInfo, false);
            ALUGUICommon.setGameObjEnable(this.wnd.goHeroDetail, false);
            ALUGUICommon.setGameObjEnable(this.wnd.goHave, false);
        }
    }
}
