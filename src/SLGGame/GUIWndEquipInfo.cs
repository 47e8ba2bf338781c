/*
 * Shows a detail panel for one hero's equipment slot or artifact, listing candidate items in a
 * grid and comparing the selected item with what the hero currently wears. The window opens in one
 * of two modes, and every refresh method branches on that mode; the hero id comes from the hero
 * info window and changes through the SELECT_HERO_CHANGE message. Picking a grid item arrives as
 * UPDATE_HERO_EQUIP_DETAIL and fills the detail area. Wear, take-off and strengthen clicks save
 * the hero's power and the worn item's attributes, then send a request through ItemMgr. Each
 * UPDATE_EQUIP_INFO message refreshes the slots and grid, and once the expected number of those
 * messages has arrived, a popup shows the attribute and power change.
 */
namespace SLGGame
{
    using GarvaFen;
    using static HeroModule;
    using SLGGame.RefData;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Window that holds the selection state for the detail panel; the message handlers and click
    /// handlers all read and write the fields below, so a refresh always reflects the latest click
    /// or message.
    /// </summary>
    public class GUIWndEquipInfo : SLGBasicUIWnd<GUIWndEquipInfo, GUIMonoEquipInfo>
    {
        /// <summary>
        /// Chooses between the equipment-slot view and the artifact view. It stays at None until
        /// OpenEquipInfoWnd or OpenArtifactWnd sets it, and with None the mode switches below do
        /// nothing.
        /// </summary>
        private OpenWndType openType; 
        protected override string _monoAssetPath =>
            GUIMonoEquipInfo.assetPath;

        protected override string _monoObjName =>
            GUIMonoEquipInfo.objName;

        protected override ALResourceCore _resourceCore =>
            SLGGameResModule.instance;

        private GUIWndSubHeroEquipSlot wndHeadSlot;
        private GUIWndSubHeroEquipSlot wndBodySlot;
        private GUIWndSubHeroEquipSlot wndLegSlot;
        private GUIWndSubHeroEquipSlot wndWeaponSlot;
        private GUIWndEquipInfoItem wndCostItem;
        private GUIWndBackpackItem wndCostGold;
        private GUIWndEquipInfoItem wndSelectEquip;
        private GUIWndEquipInfoGrid wndEquipGrid;
        /// <summary>
        /// Slot whose items the grid lists in Equip mode; it also decides which slot marker
        /// SetTogType highlights and which worn item OpenAttributeViewWnd reads afterwards.
        /// </summary>
        private EnumEquipSlot curSlotType = EnumEquipSlot.None;
        private List<GUIWndAttribute> _m_lItemAttrList;
        private List<GUIWndAttribute> _m_lItemPerAttrList;
        /// <summary>
        /// Item the current hero wears in the active slot or artifact position; when nothing is
        /// worn it is a fresh EquipmentInfo, so code that reads its fields needs no null check.
        /// </summary>
        private EquipmentInfo curEquipInfo;
        private EquipmentInfo selectEquipInfo;
        /// <summary>
        /// Hero id the window acts on; the wear handler ignores clicks while it is 0.
        /// </summary>
        private int selectCardId;
        private bool isItemEnough = false;
        private bool isGoldEnough = false;
        private int costStrengGold = 0;
        private int costAutoStrengGold = 0;
        /// <summary>
        /// These three flags record how many UPDATE_EQUIP_INFO messages the last request should
        /// produce before the comparison popup opens: one, two or three.
        /// </summary>
        private bool isOneStepEquiped = false;
        private bool isTwoStepEquiped = false;
        private bool isThirdStepEquiped = false;
        /// <summary>
        /// Power and attribute snapshot taken just before a request is sent; OpenAttributeViewWnd
        /// compares it with the state after the update and then clears both.
        /// </summary>
        private int beforePower = 0;
        private Dictionary<EnumAttribute, float> beforeDic;
        private Dictionary<EnumAttribute, float> afterDic;
        /// <summary>
        /// Counts UPDATE_EQUIP_INFO messages for the two-step and three-step cases, and resets to 0
        /// only when the popup opens.
        /// </summary>
        private int putOnOrTakeOffCount = 0;
        
        public GUIWndEquipInfo()
            : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
            // tempDic is reused by every GetAttrDic call, so it is created once here with the same
            // enum comparer the other attribute dictionaries use.
            tempDic = new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);
        }

        /// <summary>
        /// Wraps each optional child view that exists in the loaded layout and wires its click
        /// delegate. The attribute row wrappers are created one per layout row, so the row lists
        /// match the layout counts.
        /// </summary>
        protected override void _onWndInitDone()
        {
            //——头盔
            if (null != wnd.monoEquipHead)
            {
                wndHeadSlot = new GUIWndSubHeroEquipSlot(wnd.monoEquipHead);
                wndHeadSlot._m_dClickItemDelegate += OnClickItem;
            }
            if (null != wnd.monoEquipBody)
            {
                wndBodySlot = new GUIWndSubHeroEquipSlot(wnd.monoEquipBody);
                wndBodySlot._m_dClickItemDelegate += OnClickItem;
            }
            if (null != wnd.monoEquipLeg)
            {
                wndLegSlot = new GUIWndSubHeroEquipSlot(wnd.monoEquipLeg);
                wndLegSlot._m_dClickItemDelegate += OnClickItem;
            }
            if (null != wnd.monoEquipWeapon)
            {
                wndWeaponSlot = new GUIWndSubHeroEquipSlot(wnd.monoEquipWeapon);
                wndWeaponSlot._m_dClickItemDelegate += OnClickItem;
            }
            //——宝物材料
            if (null != wnd.monoCostItem)
            {
                wndCostItem = new GUIWndEquipInfoItem(wnd.monoCostItem);
                wndCostItem._m_dClickItemDelegate += OnClickCostItem;
            }
            //——宝物消耗金币
            if (null != wnd.monoCostGold)
            {
                wndCostGold = new GUIWndBackpackItem(wnd.monoCostGold);
                wndCostGold._m_dClickItemDelegate += OnClickCostGold;
            }
            //——宝物
            if (null != wnd.monoSelectEquip)
            {
                wndSelectEquip = new GUIWndEquipInfoItem(wnd.monoSelectEquip);
            }
            //——宝物分类
            if (null != wnd.monoEquipGrid)
            {
                wndEquipGrid = new GUIWndEquipInfoGrid(wnd.monoEquipGrid);
            }

            _m_lItemAttrList = new List<GUIWndAttribute>();
            int _itemCnt = wnd.monoAttrList.Count;
            for (int i = 0; i < _itemCnt; i++)
            {
                GUIWndAttribute _item = new GUIWndAttribute(wnd.monoAttrList[i]);
                _m_lItemAttrList.Add(_item);
            }
            _m_lItemPerAttrList = new List<GUIWndAttribute>();
            int itemPerCnt = wnd.monoAttrPerLevelList.Count;
            for (int i = 0; i < itemPerCnt; i++)
            {
                GUIWndAttribute _item = new GUIWndAttribute(wnd.monoAttrPerLevelList[i]);
                _m_lItemPerAttrList.Add(_item);
            }

            // Wear and take-off share one handler, which decides the action from who owns the
            // selected item rather than from the button pressed.
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnSkillDetail, OnClickSkillDetail);
            ALUGUICommon.combineBtnClick(wnd.btnWear, OnClickWearOrTakeOff);
            ALUGUICommon.combineBtnClick(wnd.btnTakeOff, OnClickWearOrTakeOff);
            ALUGUICommon.combineBtnClick(wnd.btnCostStrengthen, OnClickStrengthen);
            ALUGUICommon.combineBtnClick(wnd.btnCostAutoStrengthen, OnClickAutoStrengthen);
            ALUGUICommon.combineBtnClick(wnd.btnAscend, OnClickEquipStarLevelUp);
            ALUGUICommon.combineBtnClick(wnd.btnSwitchLeft, OnClickSwitchLeft);
            ALUGUICommon.combineBtnClick(wnd.btnSwitchRight, OnClickSwitchRight);
        }

        protected override void _onShowWnd()
        {
            if (wndEquipGrid != null)
            {
                wndEquipGrid.showWnd();
            }
            // The hero is taken from the hero info window each time the panel is shown, so this
            // window always starts on the hero the player was viewing.
            selectCardId = SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.CurHeroData.hero_id;
            // Every registration here has a matching unregistration with the same handler in
            // _onHideWnd; the two lists must stay in step, or a hidden window would keep reacting
            // to messages.
            SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_HERO_CHANGE, OnChangeHero);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, OnUpdateEquipDetails);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnUpdateEquipInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, UpdateGold);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, UpdateGold);

            // Runs after registration, so openType must already have been set by OpenEquipInfoWnd
            // or OpenArtifactWnd.
            SetWndData();
        }

        protected override void _onHideWnd()
        {
            if (wndEquipGrid != null)
            {
                wndEquipGrid.hideWnd();
            }
            SlgMsgSend.UnregisterMsg(SlgMsgType.SELECT_HERO_CHANGE, OnChangeHero);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, OnUpdateEquipDetails);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnUpdateEquipInfo);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, UpdateGold);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, UpdateGold);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// Toggles the skill info panel. While it is open, a raycaster limited to the skill image
        /// and the detail button is installed; closing the panel removes it again.
        /// </summary>
        private void OnClickSkillDetail(GameObject _go)
        {
            if (!wnd.goSkillInfo.activeSelf)
            {
                ALUGUICommon.setGameObjEnable(wnd.goSkillInfo);
                SetSLGGraphicRaycaster(new List<GameObject>() { wnd.goSkillImg,wnd.btnSkillDetail }, wnd.goSkillInfo);
            }
            else
            {
                ALUGUICommon.setGameObjDisable(wnd.goSkillInfo);
                DelSLGGraphicRaycaster();
            }
        }

        /// <summary>
        /// Returns true when any artifact in ItemMgr's worn list shares the given series id,
        /// whichever hero wears it.
        /// </summary>
        private bool IsWearedSeries(int _seriesId)
        {
            List<EquipmentInfo> wearArtifacts = Singleton<ItemMgr>.instance.GetWearedArtifactList();
            for (int i = 0; i < wearArtifacts.Count; i++)
            {
                if (wearArtifacts[i].equipInfoRef.SeriesId == _seriesId)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Puts on the selected item when the current hero does not own it, otherwise takes it off.
        /// It chooses how many update messages to wait for, then records the before-state for the
        /// popup.
        /// </summary>
        private void OnClickWearOrTakeOff(GameObject _go)
        {
            if (selectEquipInfo == null || selectCardId == 0)
            {
                return;
            }
            
            // Both requests take a list of item ids, but only the selected item's id is ever sent.
            List<long> sids = new List<long>();
            sids.Add(selectEquipInfo.sid);
            //装备
            if (selectEquipInfo.ownerCardId != selectCardId)
            {
                //组合替换：只能穿戴一件
                if (openType == OpenWndType.Artifact)
                {
                    //替换时只能穿戴一件
                    if (curEquipInfo.sid == 0)
                    {
                        if (IsWearedSeries(selectEquipInfo.equipInfoRef.SeriesId) && selectEquipInfo.ownerCardId == 0)
                        {
                            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("TreasureSameNameWearOnly"));
                            return;
                        }
                    }
                    else
                    {
                        // With an artifact already worn, a swap inside the same series is allowed,
                        // and the refusal applies only to an unowned artifact from a different
                        // series that is already worn somewhere.
                        if (selectEquipInfo.equipInfoRef.SeriesId != curEquipInfo.equipInfoRef.SeriesId &&
                            IsWearedSeries(selectEquipInfo.equipInfoRef.SeriesId)&&selectEquipInfo.ownerCardId == 0)
                        {
                            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("TreasureSameNameWearOnly"));
                            return;
                        }
                    }
                }

                // The item belongs to another hero, so a confirmation naming that hero comes
                // first. The step flag is only set once the player confirms.
                if (selectEquipInfo.ownerCardId > 0)
                {
                    SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd
                        (string.Format(SLGLanguageSqlite.instance.GetLanguage("EquipReplace"), SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(selectEquipInfo.ownerCardId).Name)),
                        () =>
                        {
                            // Taking the item from another hero while this hero also wears one is
                            // counted as three updates; if this hero wears nothing, it is counted
                            // as two.
                            if (curEquipInfo.ownerCardId > 0)
                            {
                                isThirdStepEquiped = true;
                            }
                            else
                            {
                                isTwoStepEquiped = true;
                            }
                             Singleton<ItemMgr>.instance.Send_GCWriter_014_001_EquipPutOn(selectCardId, sids);
                        }, null, true);
                }
                else
                {
                    // For an unowned item, replacing something this hero wears is counted as two
                    // updates, and filling an empty position as one.
                    if (curEquipInfo.ownerCardId > 0)
                    {
                        isTwoStepEquiped = true;
                    }
                    else
                    {
                        isOneStepEquiped = true;
                    }
                    Singleton<ItemMgr>.instance.Send_GCWriter_014_001_EquipPutOn(selectCardId, sids);
                    Singleton<PlayAudioMgr>.instance.playOneShotClip(20057, null, UnityEngine.Vector3.zero);
                }
            }
            else
            {
                isOneStepEquiped = true;
                Singleton<ItemMgr>.instance.Send_GCWriter_014_002_EquipTakeOff(sids);
                Singleton<PlayAudioMgr>.instance.playOneShotClip(20058, null, UnityEngine.Vector3.zero);
            }
            // The snapshot is taken at click time, even while the confirmation dialog is still
            // open, because OpenAttributeViewWnd needs the state from before any update arrives.
            beforePower = BizHero.GetDataHero(selectCardId).FightPower;
            beforeDic = new Dictionary<EnumAttribute, float>(curEquipInfo.attrDic,EnumComparerUtil.enumAttribute);
        }

        /// <summary>
        /// Strengthens the selected item by one level. Checks run in order: a selection must exist,
        /// the level cap is tested next, then gold. When gold is short, the bundle window opens
        /// with the one-step cost saved by RefreshDetails.
        /// </summary>
        private void OnClickStrengthen(GameObject _go)
        {
            if (selectEquipInfo == null)
            {
                return;
            }
            if (IsEquipTemporarilyMaxLevel())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("EquipTemporarilyMaxLevel"));
                return;
            }
            if (!isGoldEnough)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("LackOfItem", SLGLanguageSqlite.instance.GetLanguage(ItemTable.ItemsByKey(2).NameKey)));
                SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(EnumItemType.GoldBundle,costStrengGold);
                return;
            }

            Singleton<ItemMgr>.instance.Send_GCWriter_014_003_EquipStrengthen(selectEquipInfo.sid);
            // The popup only makes sense when the strengthened item is worn by the current hero,
            // so otherwise the flag is cleared and no popup follows the update.
            if (selectEquipInfo.ownerCardId == selectCardId)
            {
                isOneStepEquiped = true;
            }
            else
            {
                isOneStepEquiped = false;
            }
            beforePower = BizHero.GetDataHero(selectCardId).FightPower;
            beforeDic = new Dictionary<EnumAttribute, float>(curEquipInfo.attrDic, EnumComparerUtil.enumAttribute);
        }

        /// <summary>
        /// Same checks as OnClickStrengthen, but it sends the auto-strengthen request and uses the
        /// multi-level cost from GetAutoStrengthenCost for the gold bundle.
        /// </summary>
        private void OnClickAutoStrengthen(GameObject _go)
        {
            if (selectEquipInfo == null)
            {
                return;
            }
            if (IsEquipTemporarilyMaxLevel())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("EquipTemporarilyMaxLevel"));
                return;
            }
            if (!isGoldEnough)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("LackOfItem", SLGLanguageSqlite.instance.GetLanguage(ItemTable.ItemsByKey(2).NameKey)));
                SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(EnumItemType.GoldBundle, costAutoStrengGold);
                return;
            }
            Singleton<ItemMgr>.instance.Send_GCWriter_014_007_EquipAutoStrengthen(selectEquipInfo.sid);
            if (selectEquipInfo.ownerCardId == selectCardId)
            {
                isOneStepEquiped = true;
            }
            else
            {
                isOneStepEquiped = false;
            }
            beforePower = BizHero.GetDataHero(selectCardId).FightPower;
            beforeDic = new Dictionary<EnumAttribute, float>(curEquipInfo.attrDic, EnumComparerUtil.enumAttribute);
        }

        /// <summary>
        /// Opens the forge in upgrade view for the selected item, but only when the forge function
        /// reports as unlocked.
        /// </summary>
        private void OnClickEquipStarLevelUp(GameObject _go)
        {
            if (selectEquipInfo == null)
            {
                return;
            }
            if (Singleton<UnlockFunctionMgr>.instance.IsUnlock(EnumFunctionType.Froge, true))
            {
                SLGBasicUIWnd<GUIWndBuildingTreasureForge, GUIMonoBuildingTreasureForge>.instance.OpenWnd(ArtifactViewType.Upgrade, selectEquipInfo);
            }
        }

        /// <summary>
        /// Moves to the previous hero in the hero info window's list by sending SELECT_HERO_CHANGE,
        /// and OnChangeHero does the switch. For the list A, B, C with B selected, this sends A;
        /// with A selected, index 0 gives -1 and nothing is sent.
        /// </summary>
        private void OnClickSwitchLeft(GameObject _go)
        {
            int _index = SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.HeroList.FindIndex(x => 
            x.hero_id == selectCardId);
            if(_index == -1)
            {
                return;
            }
            int _nextIndex = _index - 1;
            if(_nextIndex < 0)
            {
                return;
            }

            SlgMsgSend.SendMsg(SlgMsgType.SELECT_HERO_CHANGE, new SlgMsgInt(SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.HeroList[_nextIndex].hero_id));
        }

        /// <summary>
        /// Mirror of OnClickSwitchLeft. For A, B, C with C selected, index 2 + 1 = 3 exceeds Count
        /// - 1 = 2, so nothing is sent.
        /// </summary>
        private void OnClickSwitchRight(GameObject _go)
        {
            int _index = SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.HeroList.FindIndex(x =>
            x.hero_id == selectCardId);
            if (_index == -1)
            {
                return;
            }

            int _nextIndex = _index + 1;
            if (_nextIndex > SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.HeroList.Count - 1)
            {
                return;
            }

            SlgMsgSend.SendMsg(SlgMsgType.SELECT_HERO_CHANGE, new SlgMsgInt(SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.HeroList[_nextIndex].hero_id));
        }

        /// <summary>
        /// The message payload is the clicked grid item wrapper; an empty item leaves the current
        /// selection and details as they are.
        /// </summary>
        private void OnUpdateEquipDetails(object _objs)
        {
            GUIWndEquipInfoItem itemData = (GUIWndEquipInfoItem)_objs;
            if (itemData.Info != null)
            {
                selectEquipInfo = itemData.Info;
                RefreshDetails();
            }
        }

        /// <summary>
        /// Applies a hero change sent by the switch buttons or by other senders. It also writes the
        /// hero back to the hero info window, so both windows agree. Slot icons exist only in Equip
        /// mode.
        /// </summary>
        private void OnChangeHero(object _objs)
        {
            selectCardId = ((SlgMsgInt)_objs).value;
            SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.SetCurHeroData(selectCardId);
            if (openType == OpenWndType.Equip)
            {
                RefreshEquipSlotWnd();
            }
            OnSwitchChangeHero();
            RefreshGridWnd();
        }

        /// <summary>
        /// Runs after each equipment change. It refreshes the slots and grid first, then decides
        /// whether enough updates have arrived for the popup. Example: with isThirdStepEquiped set,
        /// the counter goes 1, 2, 3, and only on 3 (3 % 3 == 0) does the popup open and the counter
        /// reset.
        /// </summary>
        private void OnUpdateEquipInfo(object _objs)
        {
            RefreshEquipSlotWnd();
            wndEquipGrid.forceRefreshAllItem();
            if (isOneStepEquiped)
            {
                OpenAttributeViewWnd();
                isOneStepEquiped = false;
            }
            else if (isTwoStepEquiped)
            {
                putOnOrTakeOffCount++;
                if (putOnOrTakeOffCount % 2 == 0)
                {
                    OpenAttributeViewWnd();
                    isTwoStepEquiped = false;
                    putOnOrTakeOffCount = 0;
                }
            }
            else if (isThirdStepEquiped)
            {
                putOnOrTakeOffCount++;
                if (putOnOrTakeOffCount % 3 == 0)
                {
                    OpenAttributeViewWnd();
                    isThirdStepEquiped = false;
                    putOnOrTakeOffCount = 0;
                }
            }
        }

        /// <summary>
        /// Gold changes can flip affordability, so the whole detail area is rebuilt to update the
        /// cost labels and isGoldEnough.
        /// </summary>
        private void UpdateGold(object _obj)
        {
            RefreshDetails();
        }

        /// <summary>
        /// Clear first hides all optional panels; each mode then re-enables only its own panel.
        /// RefreshEquipSlotWnd runs before the grid, so the slot highlight matches curSlotType.
        /// </summary>
        private void SetWndData()
        {
            Clear();
            switch (openType)
            {
                case OpenWndType.Equip:
                    RefreshEquipSlotWnd();
                    RefreshGridWnd();
                    OnSwitchChangeHero();
                    ALUGUICommon.setGameObjEnable(wnd.goEquipSlot);
                    break;
                case OpenWndType.Artifact:
                    RefreshGridWnd();
                    OnSwitchChangeHero();
                    ALUGUICommon.setGameObjEnable(wnd.goAscend);
                    break;
            }
        }

        /// <summary>
        /// Builds the after-state from what the hero now wears, using an empty dictionary if
        /// nothing is worn. It opens the comparison popup with the power change, for example 1350
        /// now minus 1200 saved gives 150. It then clears the snapshot so a later popup cannot
        /// reuse it.
        /// </summary>
        private void OpenAttributeViewWnd()
        {
            switch (openType)
            {
                case OpenWndType.Equip:
                    if (BizHero.GetHeroEquipmentInfo(selectCardId, curSlotType) == null)
                    {
                        afterDic = new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);
                    }
                    else
                    {
                        afterDic = new Dictionary<EnumAttribute, float>(BizHero.GetHeroEquipmentInfo(selectCardId, curSlotType).attrDic,EnumComparerUtil.enumAttribute);
                    }
                    break;
                case OpenWndType.Artifact:
                    if(BizHero.GetHeroArtifactInfo(selectCardId)==null)
                    {
                        afterDic = new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);
                    }
                    else
                    {
                        afterDic = new Dictionary<EnumAttribute, float>(BizHero.GetHeroArtifactInfo(selectCardId).attrDic,EnumComparerUtil.enumAttribute);
                    }
                    break;
                default:
                    break;
            }
            SLGBasicUIWnd<GUIWndRuneAttributeView, GUIMonoRuneAttributeView>.instance.OpenWnd(Singleton<ItemMgr>.instance.GetAttrComparisonDic(beforeDic, afterDic), BizHero.GetDataHero(selectCardId).FightPower - beforePower);
            beforePower = 0;
            beforeDic = null;
            afterDic = null;
        }

        /// <summary>
        /// Mode and slot are set before showWnd is called, because the show path reads both.
        /// </summary>
        public void OpenEquipInfoWnd(EnumEquipSlot _slotType)
        {
            openType = OpenWndType.Equip;           
            curSlotType = _slotType;
            showWnd();
        }

        public void OpenArtifactWnd()
        {
            openType = OpenWndType.Artifact;
            showWnd();
        }

        /// <summary>
        /// Fills all four slot views with whatever the hero wears in each slot, including empty
        /// results, then highlights the active slot.
        /// </summary>
        private void RefreshEquipSlotWnd()
        {
            if (wndHeadSlot != null)
            {
                wndHeadSlot.SetItem(BizHero.GetHeroEquipmentInfo(selectCardId, EnumEquipSlot.Head), EnumEquipSlot.Head);
            }
            if (wndBodySlot != null)
            {
                wndBodySlot.SetItem(BizHero.GetHeroEquipmentInfo(selectCardId, EnumEquipSlot.Body), EnumEquipSlot.Body);
            }
            if (wndLegSlot != null)
            {
                wndLegSlot.SetItem(BizHero.GetHeroEquipmentInfo(selectCardId, EnumEquipSlot.Leg), EnumEquipSlot.Leg);
            }
            if (wndWeaponSlot != null)
            {
                wndWeaponSlot.SetItem(BizHero.GetHeroEquipmentInfo(selectCardId, EnumEquipSlot.Weapon), EnumEquipSlot.Weapon);
            }
            SetTogType();
        }

        /// <summary>
        /// Rebuilds the detail area for selectEquipInfo against what the current hero wears.
        /// curEquipInfo is reloaded here before GetAttrDic reads it. Rows are filled from the top,
        /// and any row left over is hidden.
        /// </summary>
        private void RefreshDetails()
        {
            if (selectEquipInfo == null)
            {
                return;
            }

            //——选择信息
            if (wndSelectEquip != null)
            {
                wndSelectEquip.SetItemData(selectEquipInfo);
            }

            //——持有者
            ALUGUICommon.setGameObjEnable(wnd.txtOwer, selectEquipInfo.ownerCardId > 0);
            if (selectEquipInfo.ownerCardId > 0)
            {
                ALUGUICommon.setLabelTxt(wnd.txtOwer, string.Format(SLGLanguageSqlite.instance.GetLanguage("EquipWearOn"), SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(selectEquipInfo.ownerCardId).Name)));
            }

            switch (openType)
            {
                case OpenWndType.Equip:
                    // Reloads the worn item for the active mode. A null result becomes a
                    // placeholder, so later reads of attrDic and ownerCardId work.
                    curEquipInfo = Singleton<ItemMgr>.instance.GetHeroEquipSlot(selectCardId, curSlotType);
                    break;
                case OpenWndType.Artifact:
                    curEquipInfo = Singleton<ItemMgr>.instance.GetHeroEquipArtifact(selectCardId);
                    break;
            }
            if (curEquipInfo == null)
            {
                curEquipInfo = new EquipmentInfo();
            }
            //属性加成
            int _attrCount = wnd.monoAttrList.Count;
            // GetAttrDic returns the shared tempDic, so differDic is overwritten by the next call
            // and must be used here at once.
            Dictionary<EnumAttribute, float> differDic = GetAttrDic(selectEquipInfo);
            int _cnt = differDic.Count;
            int index = 0;
            string val = string.Empty;
            string cyanColor = SLGGame.RefData.WordColorDocTable.WordColorDocsByKey(24).RgbValue;
            string greenColor = SLGGame.RefData.WordColorDocTable.WordColorDocsByKey(28).RgbValue;
            string whiteColor = SLGGame.RefData.WordColorDocTable.WordColorDocsByKey(20).RgbValue;
            // A positive difference shows as "+n" in cyan and a negative one in green. A zero
            // difference shows the worn value in white instead; for example, selecting the worn
            // item itself makes every difference 0, so the absolute stats appear.
            foreach (var item in differDic)
            {
                if (item.Value > 0)
                    val = StringUtil.StringBuild(cyanColor, "+", item.Value, DmConstant.DmColorEnd);
                else if (item.Value == 0)
                {
                    val = StringUtil.StringBuild(whiteColor, curEquipInfo.attrDic[item.Key], DmConstant.DmColorEnd);
                }
                else
                    val = StringUtil.StringBuild(greenColor, item.Value, DmConstant.DmColorEnd);
                
                _m_lItemAttrList[index].SetRuneAttr(item.Key, val);
                _m_lItemAttrList[index].showWnd();
                index++;
            }

            // Artifacts add skill rows after the attribute rows. A single row appears when the
            // selection Equals the worn artifact. Otherwise one row shows the skill gained, and a
            // second shows the skill lost if this hero wears the current one.
            if (selectEquipInfo.itemRef.ItemType == EnumItemType.Artifact)
            {
                if (curEquipInfo.Equals(selectEquipInfo))
                {
                    _m_lItemAttrList[index].SetDesc(GetSkillDesc(curEquipInfo), string.Empty);
                    _m_lItemAttrList[index++].showWnd();
                }
                else
                {
                    val = StringUtil.StringBuild(cyanColor, SLGLanguageSqlite.instance.GetLanguage("EquipGet"), DmConstant.DmColorEnd);
                    _m_lItemAttrList[index].SetDesc(GetSkillDesc(selectEquipInfo), val);
                    _m_lItemAttrList[index++].showWnd();
                    if (curEquipInfo.ownerCardId == selectCardId)
                    {
                        val = StringUtil.StringBuild(greenColor, SLGLanguageSqlite.instance.GetLanguage("EquipLose"), DmConstant.DmColorEnd);
                        _m_lItemAttrList[index].SetDesc(GetSkillDesc(curEquipInfo), val);
                        _m_lItemAttrList[index++].showWnd();
                    }
                }           
            }

            for (int i = index; i < _attrCount; i++)
            {
                _m_lItemAttrList[i].hideWnd();
            }

            //下一级属性加成
            int itempPerCount = wnd.monoAttrPerLevelList.Count;
            // Shows one row per entry in the item's per-level gain table, up to the number of
            // layout rows, and hides the remaining rows.
            for (int i = 0; i < itempPerCount; i++)
            {
                if (i < selectEquipInfo.equipInfoRef.UpValueLength)
                {
                    _m_lItemPerAttrList[i].SetRuneAttr(selectEquipInfo.equipInfoRef.UpValue(i).Value.Type, "+" + selectEquipInfo.equipInfoRef.UpValue(i).Value.Value);
                    _m_lItemPerAttrList[i].showWnd();
                }
                else
                {
                    _m_lItemPerAttrList[i].hideWnd();
                }
            }
            //强化消耗
            ALUGUICommon.setGameObjEnable(wnd.goUpgradeBonus, openType != OpenWndType.Artifact);
            bool isMax = false;
            switch (openType)
            {
                case OpenWndType.Equip:
                    // Looks up the cost of the next level. isMax comes back true when no further
                    // level exists, and the panel then shows the max-level text instead of costs.
                    EquipUp _equipUp = Singleton<ItemMgr>.instance.GetEquipUpByLevel(selectEquipInfo, selectEquipInfo.level + 1,
                        ref isMax);                   
                    if (isMax)
                    {
                        ALUGUICommon.setLabelTxt(wnd.txtMaxLevel, SLGLanguageSqlite.instance.GetLanguage("EquipStrengthenMaxLevel"));
                    }
                    else
                    {
                        SLGGameCommonInfo.disgrayImage(wnd.btnCostStrengthen.GetComponent<Image>());
                        SLGGameCommonInfo.disgrayImage(wnd.btnCostAutoStrengthen.GetComponent<Image>());
                        // At the temporary cap both buttons show the one-step cost and are grayed,
                        // and isGoldEnough keeps its earlier value. The strengthen handlers still
                        // refuse the click, because they test the cap before gold.
                        if (IsEquipTemporarilyMaxLevel())
                        {
                            ALUGUICommon.setLabelTxt(wnd.txtCostStrengthen, Singleton<CurrencyMgr>.instance.GetStringCurrencyValue(EnumItemType.Gold, _equipUp.CostGold));
                            ALUGUICommon.setLabelTxt(wnd.txtCostAutoStrengthen, Singleton<CurrencyMgr>.instance.GetStringCurrencyValue(EnumItemType.Gold, _equipUp.CostGold));
                            SLGGameCommonInfo.grayImage(wnd.btnCostStrengthen.GetComponent<Image>());
                            SLGGameCommonInfo.grayImage(wnd.btnCostAutoStrengthen.GetComponent<Image>());
                        }
                        else if (Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Gold, _equipUp.CostGold))
                        {
                            ALUGUICommon.setLabelTxt(wnd.txtCostStrengthen, Singleton<CurrencyMgr>.instance.GetStringCurrencyValue(EnumItemType.Gold, _equipUp.CostGold));
                            ALUGUICommon.setLabelTxt(wnd.txtCostAutoStrengthen, Singleton<CurrencyMgr>.instance.GetStringCurrencyValue(EnumItemType.Gold, GetAutoStrengthenCost(selectEquipInfo)));
                            isGoldEnough = true;
                            costStrengGold = _equipUp.CostGold;
                            costAutoStrengGold = GetAutoStrengthenCost(selectEquipInfo);
                        }
                        else
                        {
                            ALUGUICommon.setLabelTxt(wnd.txtCostStrengthen, Singleton<CurrencyMgr>.instance.GetStringCurrencyValue(EnumItemType.Gold, _equipUp.CostGold));
                            ALUGUICommon.setLabelTxt(wnd.txtCostAutoStrengthen, Singleton<CurrencyMgr>.instance.GetStringCurrencyValue(EnumItemType.Gold, _equipUp.CostGold)); 
                            isGoldEnough = false;
                            costStrengGold = _equipUp.CostGold;
                            costAutoStrengGold = _equipUp.CostGold;
                        }
                    }
                    ALUGUICommon.setGameObjEnable(wnd.goAscendMax, isMax);
                    ALUGUICommon.setGameObjEnable(wnd.goUpgrade, !isMax);
                    break;
                default:
                    break;
            }

            //——卸下
            ALUGUICommon.setGameObjEnable(wnd.btnWear, (selectEquipInfo.ownerCardId != selectCardId));

            ALUGUICommon.setGameObjEnable(wnd.btnTakeOff, (selectEquipInfo.ownerCardId == selectCardId));
        }

        /// <summary>
        /// 刷新列表menu内容
        /// </summary>
        public void RefreshGridWnd()
        {
            // Resets curEquipInfo for the active mode and refills the grid with that slot's or all
            // artifacts' items, including worn ones. The list is sorted for the current hero, and
            // the grid is cleared before it is refilled.
            List<EquipmentInfo> _list = null;

            switch (openType)
            {
                case OpenWndType.Equip:
                    curEquipInfo = Singleton<ItemMgr>.instance.GetHeroEquipSlot(selectCardId, curSlotType);
                    if (curEquipInfo == null)
                    {
                        curEquipInfo = new EquipmentInfo();
                    }
                    _list = Singleton<ItemMgr>.instance.GetAssignEquipSlotListWithWear(curSlotType);
                    ItemMgr.SortList(selectCardId,ref _list);
                    wndEquipGrid.Clear();
                    wndEquipGrid.setItemsList(_list, EquipUsageType.HeroEquip);
                    break;
                case OpenWndType.Artifact:
                    curEquipInfo = Singleton<ItemMgr>.instance.GetHeroEquipArtifact(selectCardId);
                    if (curEquipInfo == null)
                    {
                        curEquipInfo = new EquipmentInfo();
                    }

                    _list = Singleton<ItemMgr>.instance.GetAssignArtifactListWithWear();
                    ItemMgr.SortList(selectCardId, ref _list);
                    wndEquipGrid.Clear();
                    wndEquipGrid.setItemsList(_list, EquipUsageType.HeroEquip);
                    break;
            }
        }

        /// <summary>
        /// Left is enabled when a previous hero exists and right when the index is not the last. A
        /// hero missing from the list gives index -1, so left is disabled and right stays enabled
        /// for any non-empty list.
        /// </summary>
        private void OnSwitchChangeHero()
        {
            //——是否可以左右切换英雄
            int _index = SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.HeroList.FindIndex(x => x.hero_id == selectCardId);
            ALUGUICommon.setGameObjEnable(wnd.btnSwitchLeft, _index - 1 >= 0);
            ALUGUICommon.setGameObjEnable(wnd.btnSwitchRight, _index + 1 != SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.HeroList.Count);

            //——所属英雄
            string _strLanguage = string.Empty;
            switch (openType)
            {
                case OpenWndType.Equip:
                    _strLanguage = "EquipOwerCard";
                    break;
                case OpenWndType.Artifact:
                    _strLanguage = "ArtifactOwerCard";
                    break;
            }
            ALUGUICommon.setLabelTxt(wnd.txtEquipBelong, string.Format(SLGLanguageSqlite.instance.GetLanguage(_strLanguage), SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(selectCardId).Name)));
        }

        Dictionary<EnumAttribute, float> tempDic;
        /// <summary>
        /// Computes selected minus worn for each attribute. Attributes only on the selected item
        /// keep their value, and those only on the worn item are negated. Example: worn {Atk 10,
        /// Def 5}, selected {Atk 15, HP 20} gives {Atk 5, HP 20, Def -5}.
        /// </summary>
        private Dictionary<EnumAttribute, float> GetAttrDic(EquipmentInfo _selectInfo)
        {
            tempDic.Clear();
            foreach (var attr in curEquipInfo.attrDic)
            {
                tempDic.Add(attr.Key, attr.Value);
            }

            foreach (var item in _selectInfo.attrDic)
            {
                if (tempDic.ContainsKey(item.Key))
                {
                    tempDic[item.Key] = _selectInfo.attrDic[item.Key] - tempDic[item.Key];
                }
                else
                {
                    tempDic.Add(item.Key, item.Value);
                }
            }
            // Negation is deferred to a second pass because tempDic cannot be changed while it is
            // being enumerated.
            List<EnumAttribute> delList = new List<EnumAttribute>();
            foreach (var tDic in tempDic)
            {
                if (!_selectInfo.attrDic.ContainsKey(tDic.Key))
                {
                    delList.Add(tDic.Key);
                }
                
            }
            for (int i = 0; i < delList.Count; i++)
            {
                tempDic[delList[i]] = -tempDic[delList[i]];
            }
            return tempDic;
        }

        /// <summary>
        /// Adds up the gold for successive levels, starting at the next one and going up to twice
        /// the player level, while the running total stays affordable. Example: level 3, player
        /// level 5, step costs 100, 150, 200 and 320 gold give 100, then 250, then 450, which is
        /// unaffordable, so 250 is returned. A max-level hit returns the sum so far.
        /// </summary>
        private int GetAutoStrengthenCost(EquipmentInfo _item)
        {
            int _allCost = 0;
            int start = _item.level + 1;
            int _level = Singleton<CharacterMgr>.instance.PlayerLevel;
            for (int i = start; i <= _level * 2; i++)
            {
                bool _isMax = false;
                EquipUp _up = Singleton<ItemMgr>.instance.GetEquipUpByLevel(_item, i, ref _isMax);
                if (_isMax)
                {
                    return _allCost;
                }
                _allCost += _up.CostGold;
                if (!Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Gold, _allCost))
                {
                    _allCost -= _up.CostGold;
                    break;
                }
            }
            return _allCost;
        }

        /// <summary>
        /// Shows the selection marker only on the slot that matches curSlotType; in Artifact mode,
        /// curSlotType stays None, so no marker is shown.
        /// </summary>
        private void SetTogType()
        {
            ALUGUICommon.setGameObjEnable(wndHeadSlot.wnd.goItemSelect, curSlotType == EnumEquipSlot.Head);
            ALUGUICommon.setGameObjEnable(wndBodySlot.wnd.goItemSelect, curSlotType == EnumEquipSlot.Body);
            ALUGUICommon.setGameObjEnable(wndLegSlot.wnd.goItemSelect, curSlotType == EnumEquipSlot.Leg);
            ALUGUICommon.setGameObjEnable(wndWeaponSlot.wnd.goItemSelect, curSlotType == EnumEquipSlot.Weapon);
        }

        /// <summary>
        /// Switches the active slot only when that slot has items to list; otherwise the slot and
        /// grid stay as they are and a tip is shown.
        /// </summary>
        private void OnClickItem(EquipmentInfo _info, EnumEquipSlot _slot)
        {
            List<EquipmentInfo> list = Singleton<ItemMgr>.instance.GetAssignEquipSlotListWithWear(_slot);
            if (list.Count > 0)
            {
                curSlotType = _slot;
                SetTogType();
                RefreshGridWnd();
            }
            else
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("EquipNoWearable"));
            }
        }

        /// <summary>
        /// The tooltip receives a new ItemInfo that carries the clicked item's reference and a
        /// fixed count of 10.
        /// </summary>
        private void OnClickCostItem(GUIWndEquipInfoItem _item)
        {
            ItemInfo itemInfo = new ItemInfo();
            itemInfo.itemRef = _item.Info.itemRef;
            itemInfo.count = 10;
            Singleton<ItemToolTips>.instance.ShowItemTips(_item.getGameObj(), UGUISide.Top, itemInfo);
        }

        private void OnClickCostGold(GUIWndBackpackItem _item)
        {
            Singleton<ItemToolTips>.instance.ShowItemTips(_item.getGameObj(), UGUISide.Top, _item.ItemData);
        }

   
        /// <summary>
        /// The strengthen cap is twice the player level: at player level 5, an item at level 10
        /// reports true.
        /// </summary>
        private bool IsEquipTemporarilyMaxLevel()
        {
            return selectEquipInfo.level == (Singleton<CharacterMgr>.instance.PlayerLevel * 2);
        }

        /// <summary>
        /// Uses the skill stored at the item's own level. If that entry is not positive, it falls
        /// back to the first positive skill in the table. It fills the description's placeholders
        /// from the skill's arguments, and returns an empty string after logging an error when no
        /// skill exists.
        /// </summary>
        private string GetSkillDesc(EquipmentInfo _info)
        {        
            string _skillDesc = string.Empty;
            if (_info.equipInfoRef.SkillID(_info.level)>0)
            {
                SkillLevel _skillLevel = SkillLevelTable.SkillLevelsByKey(_info.equipInfoRef.SkillID(_info.level));
                string[] _para = new string[_skillLevel.DescArgsLength];
                for (int i = 0; i < _skillLevel.DescArgsLength; i++)
                {
                    _para[i] = _skillLevel.DescArgs(i).ToString();
                }
                _skillDesc = SLGLanguageSqlite.instance.getLanguage(_skillLevel.Desc, _para);
            }
            else
            {
                int _skillId = 0;
                for (int j = 0; j < _info.equipInfoRef.SkillIDLength; j++)
                {
                    if (_info.equipInfoRef.SkillID(j) > 0)
                    {
                        _skillId = _info.equipInfoRef.SkillID(j);
                        break;
                    }
                }
                if (_skillId != 0)
                {
                    SkillLevel _skillLevel = SkillLevelTable.SkillLevelsByKey(_skillId);
                    string[] _para = new string[_skillLevel.DescArgsLength];
                    for (int m = 0; m < _skillLevel.DescArgsLength; m++)
                    {
                        _para[m] = _skillLevel.DescArgs(m).ToString();
                    }
                    _skillDesc = SLGLanguageSqlite.instance.getLanguage(_skillLevel.Desc, _para);
                }
                else
                {
                    Debug.LogError("EquipInfo表宝物ID：" + _info.refID + "找不到技能");
                }
            }
            return _skillDesc;
        }

        /// <summary>
        /// Returns the window to a blank state before a mode is applied: it resets the selected
        /// item and every attribute row, and hides the slot, upgrade, ascend and max panels.
        /// </summary>
        private void Clear()
        {
            wndSelectEquip.resetWnd();
            ALUGUICommon.setGameObjDisable(wnd.goEquipSlot);
            ALUGUICommon.setGameObjDisable(wnd.goUpgrade);
            ALUGUICommon.setGameObjDisable(wnd.goAscend);
            ALUGUICommon.setGameObjDisable(wnd.goAscendMax);
            for (int i = 0; i < _m_lItemAttrList.Count; i++)
            {
                _m_lItemAttrList[i].resetWnd();
            }
            for (int i = 0; i < _m_lItemPerAttrList.Count; i++)
            {
                _m_lItemPerAttrList[i].resetWnd();
            }
        }

        /// <summary>
        /// None is the default, so a window shown without either open method sets up no
        /// mode-specific content.
        /// </summary>
        public enum OpenWndType
        {
            None,
            Equip,
            Artifact
        }
    }
}
