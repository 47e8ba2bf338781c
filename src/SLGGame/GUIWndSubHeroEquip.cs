/*
 * Drives a hero's equipment sub-panel, with four slot views (head, body, leg, weapon), a detail
 * panel and buttons for auto-wear and one-key strengthen, all keyed by selectCardId. Each refresh
 * re-reads every slot from BizHero, the resonance level and the gold label. The message handlers
 * are registered while the panel is shown and removed when it is hidden. Before an auto-wear or
 * strengthen request is sent, SetBeforePower snapshots fight power and attributes into beforeDic.
 * When UPDATE_EQUIP_INFO arrives, OnUpdateEquipInfo builds afterDic and opens a comparison view
 * showing the change against that snapshot.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using static SLGGame.HeroModule;
using UnityEngine;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 英雄装备窗口
    /// </summary>
    public class GUIWndSubHeroEquip : GarvaFen._ATALBasicUISubWnd<GUIMonoSubHeroEquip>
    {
        /// <summary>
        /// Each slot view exists only if its mono reference was present at init, so every use below
        /// checks for null first.
        /// </summary>
        private GUIWndSubHeroEquipSlot wndHeadSlot;
        private GUIWndSubHeroEquipSlot wndBodySlot;
        private GUIWndSubHeroEquipSlot wndLegSlot;
        private GUIWndSubHeroEquipSlot wndWeaponSlot;
        private GUIWndSubHeroEquipDetail wndEquipDetail;
        private int selectCardId;//英雄配置表主键Id
        // 穿戴替换
        private int beforePower;
        /// <summary>
        /// Attribute totals from equipment plus artifact, captured before a change is sent; the
        /// enum comparer is passed to the constructor.
        /// </summary>
        private Dictionary<EnumAttribute, float> beforeDic = new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);
        /// <summary>
        /// Attribute totals after the change, rebuilt in OnUpdateEquipInfo and compared against
        /// beforeDic.
        /// </summary>
        private Dictionary<EnumAttribute, float> afterDic = new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);
        /// <summary>
        /// Sids of unworn items to put on, filled by IsCanAutoWear and sent by OnAutoWear in the
        /// same call.
        /// </summary>
        private List<long> sids = new List<long>();
        /// <summary>
        /// Counts update messages while a replacement is pending; the comparison view opens only on
        /// even counts.
        /// </summary>
        private int putOnOrTakeOffCount;
        /// <summary>
        /// Set by IsCanAutoWear when any slot compared as a replacement (result 1); it is OR-ed in
        /// and never cleared here.
        /// </summary>
        private bool isEquipedReplace;
        /// <summary>
        /// Number of equipment slots; loops cast indices 0 to 3 to EnumEquipSlot.
        /// </summary>
        private const int MAX_EQUIP_COUNT = 4;

        public GUIWndSubHeroEquip(GUIMonoSubHeroEquip _wnd)
            : base(_wnd)
        {

        }

        #region 重写基类方法

        /// <summary>
        /// Builds a slot view for each mono reference that exists and routes every slot's click to
        /// OnClickItem, then binds the three buttons.
        /// </summary>
        protected override void _onWndInitDone()
        {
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
            if (null != wnd.monoEquipDetail)
            {
                wndEquipDetail = new GUIWndSubHeroEquipDetail(wnd.monoEquipDetail);
            }
            ALUGUICommon.combineBtnClick(wnd.btnShowDetail, OnShowDetail);
            ALUGUICommon.combineBtnClick(wnd.btnAutoWear, OnAutoWear);
            ALUGUICommon.combineBtnClick(wnd.btnOneKeyEquip, OnClickOneKeyEquip);
        }

        /// <summary>
        /// Refreshes first so the panel is current before any message can arrive, then subscribes
        /// to hero change, equipment, both gold updates and the equip upgrade effect.
        /// </summary>
        protected override void _onShowWnd()
        {
            RefreshWnd();
            SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_HERO_CHANGE, OnChangeHero);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnUpdateEquipInfo);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, OnRefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, OnRefreshWnd);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_EQUIP_BODY, OnEquipUpEffect);
        }

        /// <summary>
        /// Unsubscribes exactly the five handlers registered in _onShowWnd, so no callback reaches
        /// a hidden panel.
        /// </summary>
        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.SELECT_HERO_CHANGE, OnChangeHero);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnUpdateEquipInfo);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD, OnRefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_GOLD_S, OnRefreshWnd);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_EQUIP_BODY, OnEquipUpEffect);
            // Closes the detail panel and restores the hero preview that OnShowDetail may have
            // hidden.
            wndEquipDetail.hideWnd();
            ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.WndHeroPreview.getGameObj(), true);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        #endregion

        #region 事件监听

        /// <summary>
        /// Redraws the panel for the hero already held in selectCardId.
        /// </summary>
        public void RefreshWnd()
        {
            SetEquipDetail(selectCardId);
        }

        //设置英雄装备数据
        public void SetEquipDetail(int _refCardId)
        {
            // Stores the id first; the resonance and cost helpers below read selectCardId rather
            // than the parameter.
            selectCardId = _refCardId;
            if (wndHeadSlot != null)
                wndHeadSlot.SetItem(BizHero.GetHeroEquipmentInfo(_refCardId, EnumEquipSlot.Head), EnumEquipSlot.Head);
            if (wndBodySlot != null)
                wndBodySlot.SetItem(BizHero.GetHeroEquipmentInfo(_refCardId, EnumEquipSlot.Body), EnumEquipSlot.Body);
            if (wndLegSlot != null)
                wndLegSlot.SetItem(BizHero.GetHeroEquipmentInfo(_refCardId, EnumEquipSlot.Leg), EnumEquipSlot.Leg);
            if (wndWeaponSlot != null)
                wndWeaponSlot.SetItem(BizHero.GetHeroEquipmentInfo(_refCardId, EnumEquipSlot.Weapon), EnumEquipSlot.Weapon);
            // 装备共鸣等级
            ALUGUICommon.setLabelTxt(wnd.txtResonance, SLGLanguageSqlite.instance.getLanguage("ResonanceLevel", GetResonanceLevel()));

            // Picks the gold figure for the label. If no single next-level upgrade is affordable,
            // it shows the first unaffordable next-level cost it finds. Otherwise, or when none is
            // found, it shows the total from OneKeyEquipCost.
            bool isEnough = IsEnoughOneKeyEquipCost();
            int cost = 0;
            if (!isEnough)
            {
                // Walks slot indices 0 to 2 and stops at the first slot whose next normal upgrade
                // costs more gold than the player owns.
                for (int i = 0; i < 3; i++)
                {
                    EquipmentInfo equipInfo = BizHero.GetHeroEquipmentInfo(selectCardId, (EnumEquipSlot)i);
                    if (equipInfo != null)
                    {
                        int needGold = 0;
                        bool isSpecialUp = false;
                        // CostGold is read before the special-upgrade check, so GetEquipUpByLevel
                        // must return a non-null entry for the next level.
                        EquipUp equipUp = Singleton<ItemMgr>.instance.GetEquipUpByLevel(equipInfo, equipInfo.level + 1, out isSpecialUp);
                        needGold = equipUp.CostGold;
                        if (isSpecialUp)
                            continue;
                        if (!Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Gold, needGold))
                        {
                            cost = needGold;
                            break;
                        }
                    }
                }
            }
            // A cost of 0 means either the gold was enough or no unaffordable slot was found; both
            // fall back to the accumulated one-key cost.
            if (cost == 0)
                cost = OneKeyEquipCost();
            // Shows the owned gold against the required cost, formatted by GetBasicNeedCount.
            ALUGUICommon.setLabelTxt(wnd.txtOneKeyCostGold, Singleton<ItemMgr>.instance.GetBasicNeedCount(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Gold), cost, false));
            // The red dot uses the same checks as the strengthen button, but with tips off, so
            // nothing pops up during a refresh.
            ALUGUICommon.setGameObjEnable(wnd.goOneKeyEquipRed, IsCanOneKeyEquip(false));
        }

        //装备槽点击事件
        private void OnClickItem(EquipmentInfo _info, EnumEquipSlot _slot)
        {
            bool isBeenEquip = false;
            // Slot None stands for the artifact slot. It opens the artifact window only when the
            // artifact list from ItemMgr is non-empty, and otherwise shows a tip.
            if (_slot == EnumEquipSlot.None)
            {
                isBeenEquip = Singleton<ItemMgr>.instance.GetAssignArtifactListWithWear().Count > 0;
                if (isBeenEquip)
                    SLGBasicUIWnd<GUIWndEquipInfo, GUIMonoEquipInfo>.instance.OpenArtifactWnd();
                else
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("EquipNoArtifact"));
            }
            else
            {
                // For a real slot, the equipment info window opens only when ItemMgr lists items
                // for that slot. Otherwise the no-wearable tip is shown.
                isBeenEquip = Singleton<ItemMgr>.instance.GetAssignEquipSlotListWithWear(_slot).Count > 0;
                if (isBeenEquip)
                    SLGBasicUIWnd<GUIWndEquipInfo, GUIMonoEquipInfo>.instance.OpenEquipInfoWnd(_slot);
                else
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("EquipNoWearable"));
            }
        }


        //刷新装备装备信息
        private void OnUpdateEquipInfo(object _objs)
        {
            // Redraws first, then opens the attribute comparison only while the equipment info
            // window is closed.
            RefreshWnd();
            if (!SLGBasicUIWnd<GUIWndEquipInfo, GUIMonoEquipInfo>.instance.isShow)
            {
                // Rebuilds the after totals the same way SetBeforePower builds the before totals,
                // by summing equipment attributes and then adding the artifact's attributes key by
                // key.
                afterDic.Clear();
                foreach (KeyValuePair<EnumAttribute, float> item in BizHero.GetDataHero(selectCardId).EquipListAttrDic)
                {
                    afterDic.Add(item.Key, item.Value);
                }
                if(BizHero.GetDataHero(selectCardId).EquipArtifact !=null)
                {
                    foreach (var item in BizHero.GetDataHero(selectCardId).EquipArtifact.attrDic)
                    {
                        if (afterDic.ContainsKey(item.Key))
                            afterDic[item.Key] += item.Value;
                        else
                            afterDic.Add(item.Key, item.Value);
                    }
                }
                
                // After a replacement, updates are counted. With counts 1 and 2, only the second
                // opens the view, and with 3 and 4, only the fourth. Without a replacement, every
                // update opens it.
                if(isEquipedReplace)
                {
                    putOnOrTakeOffCount++;
                    if (putOnOrTakeOffCount % 2 == 0)
                        SLGBasicUIWnd<GUIWndRuneAttributeView, GUIMonoRuneAttributeView>.instance.OpenWnd(Singleton<ItemMgr>.instance.GetAttrComparisonDic(beforeDic, afterDic), BizHero.GetDataHero(selectCardId).FightPower - beforePower);
                }
                else
                {
                    SLGBasicUIWnd<GUIWndRuneAttributeView, GUIMonoRuneAttributeView>.instance.OpenWnd(Singleton<ItemMgr>.instance.GetAttrComparisonDic(beforeDic, afterDic), BizHero.GetDataHero(selectCardId).FightPower - beforePower);
                }
                
            }
        }

        //切换英雄
        private void OnChangeHero(object _objs)
        {
            // The message payload is an SlgMsgInt whose value is the new hero's card id.
            selectCardId = ((SlgMsgInt)_objs).value;
            SetEquipDetail(selectCardId);
        }

        #region 按钮点击

        //显示或影藏装备详情
        private void OnShowDetail(GameObject _go)
        {
            // Toggles the detail panel and gives the hero preview the opposite visibility, so the
            // two never show together.
            if (!wndEquipDetail.isShow)
            {
                wndEquipDetail.showWnd();
                ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.WndHeroPreview.getGameObj(), false);
            }
            else
            {
                wndEquipDetail.hideWnd();
                ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.WndHeroPreview.getGameObj(), true);
            }
        }

        //一键穿戴
        private void OnAutoWear(GameObject _go)
        {
            // IsCanAutoWear fills sids and may reset selectCardId to the hero info window's
            // current hero, so the send uses that updated id.
            if (IsCanAutoWear(selectCardId))
            {
                Singleton<ItemMgr>.instance.Send_GCWriter_014_001_EquipPutOn(selectCardId, sids);
            }
            else
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("EquipNoReplace"));
            }
            // Runs whether or not a request was sent, so the before snapshot is always refreshed.
            SetBeforePower();
        }

        //是否可以一键强化
        private bool IsCanOneKeyEquip(bool _showTips = false)
        {
            // Applies three gates in order, each showing its own tip when _showTips is true. The
            // hero must have at least one item, at least one item's next level must be a normal
            // upgrade, and at least one item must be under the player-level cap. Finally gold must
            // be enough.
            bool isHaveEquip = false;
            for (int i = 0; i < MAX_EQUIP_COUNT; i++)
            {
                EquipmentInfo equipInfo = BizHero.GetHeroEquipmentInfo(selectCardId, (EnumEquipSlot)i);
                if (equipInfo != null)
                {
                    isHaveEquip = true;
                    break;
                }
            }
            if (!isHaveEquip)
            {
                if (_showTips)
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("WearableEquipment"));
                return false;
            }

            // Stays true only if every equipped item's next level is a special upgrade, meaning no
            // plain strengthening is possible.
            bool isDoEquip = true;
            for (int i = 0; i < MAX_EQUIP_COUNT; i++)
            {
                EquipmentInfo equipInfo = BizHero.GetHeroEquipmentInfo(selectCardId, (EnumEquipSlot)i);
                if (equipInfo != null)
                {
                    int needGold = 0;
                    bool isSpecialUp = false;
                    EquipUp equipUp = Singleton<ItemMgr>.instance.GetEquipUpByLevel(equipInfo, equipInfo.level + 1, out isSpecialUp);
                    needGold = equipUp.CostGold;
                    if (!isSpecialUp)
                    {
                        isDoEquip = false;
                        break;
                    }
                }
            }
            if (isDoEquip)
            {
                if (_showTips)
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("Upperlimit"));
                return false;
            }

            // Stays true only if every equipped item is already at or beyond the cap of twice the
            // player level.
            bool isMaxLevel = true;
            for (int i = 0; i < MAX_EQUIP_COUNT; i++)
            {
                EquipmentInfo equipInfo = BizHero.GetHeroEquipmentInfo(selectCardId, (EnumEquipSlot)i);
                if (equipInfo != null)
                {
                    int lv = Singleton<CharacterMgr>.instance.PlayerLevel;
                    // With player level 10 the cap is 20. An item at level 18 gives 19 < 20, so it
                    // can still be strengthened, while an item at level 19 gives 20, which is not
                    // below the cap.
                    if (equipInfo.level + 1 < lv * 2)
                    {
                        isMaxLevel = false;
                        break;
                    }
                }
            }
            if (isMaxLevel)
            {
                if (_showTips)
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("PlayerLevelLimit"));
                return false;
            }

            // When gold is short and tips are on, the gold item window opens instead of a tip.
            // With tips off, the gold result is returned as is.
            bool isEnoughCost = IsEnoughOneKeyEquipCost();
            if (!isEnoughCost && _showTips)
            {
                SLGBasicUIWnd<GUIWndResBundleUse, GUIMonoResBundleUse>.instance.OpenWindow(EnumItemType.GoldItem);
                return false;
            }

            return isEnoughCost;
        }

        //一键强化
        private void OnClickOneKeyEquip(GameObject _go)
        {
            // Validates with tips on, so the player sees why nothing was sent.
            if (!IsCanOneKeyEquip(true))
                return;

            Singleton<ItemMgr>.instance.Send_GCWriter_014_016_EquipOneKeyStrengthen(selectCardId);
            // Captures the before state right after sending, for the comparison built when the
            // equipment update message arrives.
            SetBeforePower();
        }

        private void SetBeforePower()
        {
            // Stores power, then copies the equipment attribute totals, then adds the artifact
            // attributes, adding to a key that already exists and inserting one that does not.
            beforePower = BizHero.GetDataHero(selectCardId).FightPower;
            beforeDic.Clear();
            foreach (KeyValuePair<EnumAttribute, float> item in BizHero.GetDataHero(selectCardId).EquipListAttrDic)
            {
                beforeDic.Add(item.Key, item.Value);
            }
            if (BizHero.GetDataHero(selectCardId).EquipArtifact != null)
            {
                foreach (var item in BizHero.GetDataHero(selectCardId).EquipArtifact.attrDic)
                {
                    if (beforeDic.ContainsKey(item.Key))
                        beforeDic[item.Key] += item.Value;
                    else
                        beforeDic.Add(item.Key, item.Value);
                }
            }
        }

        // 是否能够一键穿戴
        public bool IsCanAutoWear(int _refCardId)
        {
            // Clears sids so each check starts from an empty request list.
            sids.Clear();
            // Overwrites selectCardId with the hero info window's current hero, while the
            // worn-item lookup below still uses _refCardId.
            selectCardId = SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.CurHeroData.hero_id;
            for (int i = 0; i < MAX_EQUIP_COUNT; i++)
            {                
                List<EquipmentInfo> itemInfos = Singleton<ItemMgr>.instance.GetAssignEquipSlotListWithNoWear((EnumEquipSlot)i); //未装备
                if (itemInfos.Count <= 0)  //没有未穿戴的装备
                    continue;
                // Sort mode 0 decides which unworn item is taken as the candidate at index 0.
                ItemMgr.SortList(0, ref itemInfos);
                int compareResult = 0;
                EquipmentInfo beforeItem = BizHero.GetHeroEquipmentInfo(_refCardId, (EnumEquipSlot)i); //已装备
                if (beforeItem == null)
                {
                    // An empty slot is given result 2, so any unworn item counts as an upgrade for
                    // it.
                    compareResult = 2;//把原先为空的转化为未穿着的原先单体对比中绿色装备
                }
                else
                {
                    compareResult = ItemMgr.ComparerEquipInfo(beforeItem, itemInfos[0]);
                }
                // Result 1 (replacing a worn item) sets the replacement flag, and any positive
                // result queues the candidate's sid.
                isEquipedReplace |= compareResult == 1;
                if (compareResult > 0)
                    sids.Add(itemInfos[0].sid);
            }
            if (sids.Count == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets the hero before showWnd, so any refresh triggered by showing reads this hero.
        /// </summary>
        public void OpenSubWnd(HeroModule.DataHero _hero)
        {
            selectCardId = _hero.hero_id;
            showWnd();
        }

        // 装备共鸣等级计算逻.计算四个槽位 均满足条件要求，判断随当前装备最小等级匹配
        private int GetResonanceLevel()
        {
            // Scans resonance entries by key 1 to Count and keeps the Id of the last entry whose
            // MinLv is at most the lowest equipped level. For example, with MinLv 10, 20 and 30
            // for ids 1 to 3 and a lowest level of 25, the result is 2.
            int lv = 0;
            int count = 0;
            count = EquipResTable.Count;
            DataHero hero = BizHero.GetDataHero(selectCardId);
            for (int i = 0; i < count; i++)
            {
                var equipRes = EquipResTable.EquipRessByKey(i + 1);
                // The threshold is 0 unless all four slots are filled, so only entries with MinLv
                // 0 or less can match then.
                if (equipRes.MinLv <= GetSatisfyConditionsLevel(hero.EquipInfosDic))
                {
                    var res = EquipResTable.EquipRessByKey(i + 1);
                    lv = res.Id;
                }
            }
            return lv;
        }
        #region the Help Mothod

        // 获取满足条件的装备最低等级
        private int GetSatisfyConditionsLevel(Dictionary<long, EquipmentInfo> _infoDic)
        {
            // Returns 0 unless exactly four items are equipped, otherwise the lowest item level.
            if (_infoDic.Count != MAX_EQUIP_COUNT)
                return 0;         
            int level = int.MaxValue;
            foreach (KeyValuePair<long, EquipmentInfo> item in _infoDic)
            {
                if (item.Value.level < level)
                    level = item.Value.level;
            }
            return level;
        }

        /// <summary>
        /// Sums strengthening costs across all slots, each going level by level up to twice the
        /// player level. The total stops at a special upgrade or when the running total exceeds
        /// owned gold. For example, with 250 gold and costs of 100, 100 and 100, the third step
        /// brings it to 300, which is backed out, leaving 200.
        /// </summary>
        private int OneKeyEquipCost()
        {
            int needGold = 0;
            for (int i = 0; i < MAX_EQUIP_COUNT; i++)
            {
                EquipmentInfo equipInfo = BizHero.GetHeroEquipmentInfo(selectCardId, (EnumEquipSlot)i);
                if (equipInfo != null)
                {
                    int level = equipInfo.level + 1;
                    int lv = Singleton<CharacterMgr>.instance.PlayerLevel;
                    // The running total spans all slots, so an earlier slot's spending reduces
                    // what later slots can add.
                    while (level <= lv * 2)
                    {
                        bool isSpecialUp = false;
                        EquipUp equipUp = Singleton<ItemMgr>.instance.GetEquipUpByLevel(equipInfo, level, out isSpecialUp);
                        if (isSpecialUp)
                            break;
                        needGold += equipUp.CostGold;
                        // 判断所需钱货的金额是否大于拥有钱货的金..如是，强化一次抛出循环
                        if (!Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Gold, needGold))
                        {
                            // Backs out the step that made the total unaffordable, so the result
                            // is always an amount the player can pay.
                            needGold -= equipUp.CostGold;
                            break;
                        }
                        level += 1;
                    }
                }
            }
            return needGold;
        }

        /// <summary>
        /// Same level-by-level accumulation as OneKeyEquipCost, but for one item only. A special
        /// upgrade returns the total so far at once.
        /// </summary>
        private int GetAutoStrengthenCost(EquipmentInfo _item)
        {
            int needGold = 0;
            int level = _item.level + 1;
            int lv = Singleton<CharacterMgr>.instance.PlayerLevel;
            while (level <= lv * 2)
            {
                bool isSpecialUp = false;
                EquipUp equipUp = Singleton<ItemMgr>.instance.GetEquipUpByLevel(_item, level, out isSpecialUp);
                if (isSpecialUp)
                    return needGold;
                needGold += equipUp.CostGold;

                // 判断所需钱货的金额是否大于拥有钱货的金..如是，强化一次抛出循环
                if (!Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Gold, needGold))
                {
                    needGold -= equipUp.CostGold;
                    break;
                }
                level++;
            }
            return needGold;
        }

        // 总需求钱货是否足够
        private bool IsEnoughOneKeyEquipCost()
        {
            // True as soon as any slot's next normal upgrade is affordable on its own, so it does
            // not check the combined cost.
            bool isEnoug = false;
            for (int i = 0; i < MAX_EQUIP_COUNT; i++)
            {
                EquipmentInfo equipInfo = BizHero.GetHeroEquipmentInfo(selectCardId, (EnumEquipSlot)i);
                if (equipInfo != null)
                {
                    int needGold = 0;
                    bool isSpecialUp = false;
                    EquipUp equipUp = Singleton<ItemMgr>.instance.GetEquipUpByLevel(equipInfo, equipInfo.level + 1, out isSpecialUp);
                    needGold = equipUp.CostGold;
                    if (isSpecialUp)
                        continue;
                    if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Gold, needGold))
                    {
                        isEnoug = true;
                        break;
                    }
                }
            }
            return isEnoug;
        }
        #endregion
        // 英雄装备属性改变刷新界面
        private void OnRefreshWnd(object _obj)
        {
            // Gold changes affect the cost label and red dot, so the whole panel is redrawn.
            RefreshWnd();
        }

        private void OnEquipUpEffect(object _obj)
        {
            // The payload is cast to EquipmentInfo. Items without an owner (ownerCardId 0) are
            // ignored.
            var equipInfo = (EquipmentInfo)_obj;
            if (equipInfo == null || equipInfo.ownerCardId == 0)
                return;
            // Plays the upgrade effect only on the matching slot view, and only for the hero
            // currently shown.
            if (equipInfo.ownerCardId == selectCardId)
            {
                switch ((EnumEquipSlot)equipInfo.equipInfoRef.Slot)
                {
                    case EnumEquipSlot.Head:
                        wndHeadSlot.wnd.monoSfx.Play();
                        break;
                    case EnumEquipSlot.Body:
                        wndBodySlot.wnd.monoSfx.Play();
                        break;
                    case EnumEquipSlot.Leg:
                        wndLegSlot.wnd.monoSfx.Play();
                        break;
                    case EnumEquipSlot.Weapon:
                        wndWeaponSlot.wnd.monoSfx.Play();
                        break;
                }
            }
        }
        #endregion
        #endregion
    }
}
