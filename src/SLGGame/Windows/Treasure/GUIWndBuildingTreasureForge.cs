/*
 * Shows one target artifact for either forging or upgrading, chosen by the view type given to
 * OpenWnd, and sends the forge request for it. RefreshWnd redraws name, stars, owner, attributes
 * and skills from targetInfo, then calls RefreshCost, RefreshUpgrade and RefreshForging in that
 * order. Every list of sub-widgets is built once in _onWndInitDone from the view's mono lists; on
 * each refresh, rows beyond the data are hidden rather than destroyed. The forge, produce and
 * upgrade buttons share one click handler whose checks run in a fixed order before the request
 * goes out. Timer and forge messages are handled only while shown, and all sub-widgets are
 * discarded in _onDiscard.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 宝物锻造与升阶：目标宝物的星级、属性、每星成长与技能，锻造的材料、金币与时间；
    /// 升阶时另显示作为材料的前一阶宝物。锻造中显示锻造的宝物与计时（加速、免费完成、取消）
    /// </summary>
    public class GUIWndBuildingTreasureForge : SLGBasicUIWnd<GUIWndBuildingTreasureForge, GUIMonoBuildingTreasureForge>
    {
        /// <summary>
        /// Only Upgrade changes the layout; any other value, including None, shows the forging
        /// buttons.
        /// </summary>
        private ArtifactViewType viewType = ArtifactViewType.None;
        /// <summary>锻造（或升阶得到）的宝物</summary>
        private EquipmentInfo targetInfo;

        /// <summary>
        /// Shows the target artifact. It stays null when the view has no monoItem, and every use
        /// checks for that.
        /// </summary>
        private GUIWndBackpackItem wndItem;
        /// <summary>
        /// Shows the first owned source artifact in upgrade mode; it may be null like wndItem.
        /// </summary>
        private GUIWndBackpackItem wndUpgradeItem;
        /// <summary>
        /// Rows for the upgrade doc's cost items, matched by index.
        /// </summary>
        private List<GUIWndBackpackItem> _m_lMaterialItemList;
        /// <summary>
        /// Rows for every owned artifact that upgrades into the target.
        /// </summary>
        private List<GUIWndBackpackItem> _m_lArtifactItemList;
        private List<GUIWndSubEquipSkillInfo> _m_lSkillInfoList;
        /// <summary>
        /// Current values, each computed as base plus growth times star level.
        /// </summary>
        private List<GUIWndAttribute> _m_lAttrList;
        /// <summary>
        /// Per-star growth values.
        /// </summary>
        private List<GUIWndAttribute> _m_lAttrPerLevelList;
        /// <summary>锻造中的宝物与计时</summary>
        private ArtifactForgingPanel _m_forging;

        public GUIWndBuildingTreasureForge() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoBuildingTreasureForge.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBuildingTreasureForge.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        #region 初始化与销毁

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            // Single item views are optional in the view. The list helpers return an empty list
            // for a null mono list, so the refresh loops never meet a null list.
            if (null != wnd.monoItem)
            {
                wndItem = new GUIWndBackpackItem(wnd.monoItem);
            }
            if (null != wnd.monoUpgradeItem)
            {
                wndUpgradeItem = new GUIWndBackpackItem(wnd.monoUpgradeItem);
            }
            _m_lMaterialItemList = _createItems(wnd.monoMaterialItemList);
            _m_lArtifactItemList = _createItems(wnd.monoArtifactList);
            _m_lSkillInfoList = new List<GUIWndSubEquipSkillInfo>();
            // Uses the same null-tolerant pattern as _createItems, written inline for the skill
            // row type.
            for (int i = 0; wnd.monoSkillInfoList != null && i < wnd.monoSkillInfoList.Count; i++)
            {
                _m_lSkillInfoList.Add(new GUIWndSubEquipSkillInfo(wnd.monoSkillInfoList[i]));
            }
            _m_lAttrList = _createAttrs(wnd.monoAttrList);
            _m_lAttrPerLevelList = _createAttrs(wnd.monoAttrPerLevelList);

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnForge, OnClickForge);
            // All three action buttons go to one handler. Which button is visible depends on
            // viewType, and the handler checks viewType itself.
            ALUGUICommon.combineBtnClick(wnd.btnProduce, OnClickForge);
            ALUGUICommon.combineBtnClick(wnd.btnUpgrade, OnClickForge);
            _m_forging = new ArtifactForgingPanel();
            // Created once, with RefreshWnd as the callback the panel uses to request a full
            // redraw.
            _m_forging.Init(wnd.txtForgeName, wnd.txtForgeTime, wnd.sliderProgress, wnd.btnFree, wnd.btnAccelerate, wnd.btnCancel, RefreshWnd);
            ALUGUICommon.combineBtnClick(wnd.btnSkillDetail, OnClickSkillDetail);
        }

        private static List<GUIWndBackpackItem> _createItems(List<GUIMonoBackpackItem> _monos)
        {
            List<GUIWndBackpackItem> _t_list = new List<GUIWndBackpackItem>();
            // Wraps each mono in order, so index i of the result matches index i of the view's
            // list; a null input yields an empty list.
            for (int i = 0; _monos != null && i < _monos.Count; i++)
            {
                _t_list.Add(new GUIWndBackpackItem(_monos[i]));
            }
            return _t_list;
        }

        private static List<GUIWndAttribute> _createAttrs(List<GUIMonoAttribute> _monos)
        {
            List<GUIWndAttribute> _t_list = new List<GUIWndAttribute>();
            for (int i = 0; _monos != null && i < _monos.Count; i++)
            {
                _t_list.Add(new GUIWndAttribute(_monos[i]));
            }
            return _t_list;
        }

        protected override void _onShowWnd()
        {
            // Skill details start collapsed every time the window is shown, whatever state it was
            // hidden in.
            ALUGUICommon.setGameObjEnable(wnd.goSkillInfo, false);
            // Each registration has a matching removal in _onHideWnd.
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, OnTimer);
            SlgMsgSend.RegisterMsg(SlgMsgType.SPEED_FORGE_CALLBACK, OnForgeChanged);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ARTIFACT_FORGE, OnForgeChanged);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_ARTIFACT_FORGE_END, OnForgeChanged);
            RefreshWnd();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnTimer);
            SlgMsgSend.UnregisterMsg(SlgMsgType.SPEED_FORGE_CALLBACK, OnForgeChanged);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ARTIFACT_FORGE, OnForgeChanged);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_ARTIFACT_FORGE_END, OnForgeChanged);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // Every sub-widget built in _onWndInitDone is discarded here and its reference
            // dropped.
            _discardList(_m_lMaterialItemList);
            _discardList(_m_lArtifactItemList);
            _discardList(_m_lSkillInfoList);
            _discardList(_m_lAttrList);
            _discardList(_m_lAttrPerLevelList);
            if (wndItem != null)
            {
                wndItem.discard();
                wndItem = null;
            }
            if (wndUpgradeItem != null)
            {
                wndUpgradeItem.discard();
                wndUpgradeItem = null;
            }
        }

        private static void _discardList<T>(List<T> _list) where T : _AALUGUIBasicWnd
        {
            // A null list is skipped. The list is cleared after discarding, so a second call finds
            // it empty and does nothing.
            if (_list == null)
            {
                return;
            }
            for (int i = 0; i < _list.Count; i++)
            {
                _list[i].discard();
            }
            _list.Clear();
        }

        #endregion

        /// <summary>
        /// 打开：_type 为锻造或升阶，_info 为要得到的宝物
        /// </summary>
        public void OpenWnd(ArtifactViewType _type, EquipmentInfo _info)
        {
            // Both fields are set before any redraw, so the redraw uses the new target. If the
            // window is already visible it redraws in place; otherwise showWnd leads to
            // _onShowWnd, which redraws.
            viewType = _type;
            targetInfo = _info;
            if (IsShow)
            {
                RefreshWnd();
            }
            else
            {
                showWnd();
            }
        }

        #region 刷新

        public void RefreshWnd()
        {
            // targetInfo is null until OpenWnd is called, so showing the window any other way
            // leaves it unfilled.
            if (null == wnd || null == targetInfo)
            {
                return;
            }
            EquipInfo _t_equipRef = targetInfo.equipInfoRef;
            if (wndItem != null)
            {
                wndItem.SetItemData(targetInfo, false, false);
            }
            ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.getLanguage(targetInfo.itemRef.NameKey));
            for (int i = 0; wnd.goStars != null && i < wnd.goStars.Count; i++)
            {
                // Star i (0-based) is lit when level > i. Level 3 lights stars 0, 1 and 2; a level
                // above the star count simply lights them all.
                ALUGUICommon.setGameObjEnable(wnd.goStars[i], targetInfo.level > i);
            }
            // An ownerCardId above 0 marks the artifact as worn, and the label is then filled with
            // that actor's name from the actor table.
            ALUGUICommon.setGameObjEnable(wnd.txtWearOn, targetInfo.ownerCardId > 0);
            if (targetInfo.ownerCardId > 0)
            {
                ALUGUICommon.setLabelTxt(wnd.txtWearOn, string.Format(SLGLanguageSqlite.instance.GetLanguage("EquipWearOn"),
                    SLGLanguageSqlite.instance.GetLanguage(ActorTable.ActorsByKey(targetInfo.ownerCardId).Name)));
            }

            // 属性：基础值加每星成长乘星级；每星成长
            for (int i = 0; i < _m_lAttrList.Count; i++)
            {
                // Row i is shown only if the equip data has base value i; rows past
                // BaseValueLength are hidden. Growth is added only when UpValue has the same
                // index, matched by position and not by attribute type. Example: base 100, growth
                // 5, level 3 gives 100 + 5 × 3 = 115.
                if (i < _t_equipRef.BaseValueLength)
                {
                    float _t_value = _t_equipRef.BaseValue(i).Value.Value
                        + (i < _t_equipRef.UpValueLength ? _t_equipRef.UpValue(i).Value.Value * targetInfo.level : 0f);
                    _m_lAttrList[i].SetRuneAttr(_t_equipRef.BaseValue(i).Value.Type, _t_value);
                    _m_lAttrList[i].showWnd();
                }
                else
                {
                    _m_lAttrList[i].hideWnd();
                }
            }
            for (int i = 0; i < _m_lAttrPerLevelList.Count; i++)
            {
                if (i < _t_equipRef.UpValueLength)
                {
                    // The growth is shown with a leading plus sign, so growth 5 reads "+5"; this
                    // passes a string, where the value rows pass a float.
                    _m_lAttrPerLevelList[i].SetRuneAttr(_t_equipRef.UpValue(i).Value.Type, "+" + _t_equipRef.UpValue(i).Value.Value);
                    _m_lAttrPerLevelList[i].showWnd();
                }
                else
                {
                    _m_lAttrPerLevelList[i].hideWnd();
                }
            }

            // 技能：当前星级的描述，详情里每个有技能的星级一行
            ALUGUICommon.setLabelTxt(wnd.txtUpgradeSkillInfo, Singleton<ItemMgr>.instance.GetEquipSkillDesc(_t_equipRef, targetInfo.level));
            // _t_skillRow counts filled rows separately from the skill index i, so skipped entries
            // leave no gaps, yet each row still receives its original index i. Example: skill ids
            // [0, 12, 0, 30], both present in the table, fill rows 0 and 1 with indexes 1 and 3.
            int _t_skillRow = 0;
            // The loop also stops once every row is used, so skills beyond the row count are not
            // shown.
            for (int i = 0; i < _t_equipRef.SkillIDLength && _t_skillRow < _m_lSkillInfoList.Count; i++)
            {
                int _t_skillId = _t_equipRef.SkillID(i);
                // Ids of 0 or below, and ids missing from the skill level table, are skipped
                // rather than shown empty.
                if (_t_skillId <= 0 || !SkillLevelTable.ContainsKey(_t_skillId))
                {
                    continue;
                }
                _m_lSkillInfoList[_t_skillRow].showWnd();
                _m_lSkillInfoList[_t_skillRow].SetData(i, _t_skillId);
                _t_skillRow++;
            }
            // Rows left unused are hidden, which also clears rows that a previous target had
            // filled.
            for (int i = _t_skillRow; i < _m_lSkillInfoList.Count; i++)
            {
                _m_lSkillInfoList[i].hideWnd();
            }

            // Each of these reads targetInfo or viewType already set by OpenWnd, and each shows or
            // hides its own group.
            RefreshCost();
            RefreshUpgrade();
            RefreshForging();
        }

        /// <summary>
        /// 锻造的材料（拥有/需要）、金币与时间
        /// </summary>
        private void RefreshCost()
        {
            // An artifact with no upgrade doc gets zero cost: every material row is hidden, and
            // gold and time show 0.
            bool _t_hasDoc = ArtifactUpDocTable.ContainsKey(targetInfo.refID);
            // The default doc is never read, because every access is guarded by _t_hasDoc or by
            // _t_costLength, which is 0 without a doc.
            ArtifactUpDoc _t_doc = _t_hasDoc ? ArtifactUpDocTable.ArtifactUpDocsByKey(targetInfo.refID) : default(ArtifactUpDoc);
            int _t_costLength = _t_hasDoc ? _t_doc.CostItemLength : 0;
            for (int i = 0; i < _m_lMaterialItemList.Count; i++)
            {
                // An item id of 0 marks an empty cost slot. It is hidden but keeps its row index,
                // so later costs stay in their rows.
                if (i < _t_costLength && _t_doc.CostItem(i).Value.ItemId != 0)
                {
                    StructRewardItemlList _t_cost = _t_doc.CostItem(i).Value;
                    // An ItemInfo built from the cost id supplies the owned count that goes into
                    // the have/need text.
                    ItemInfo _t_info = new ItemInfo(_t_cost.ItemId);
                    _m_lMaterialItemList[i].showWnd();
                    _m_lMaterialItemList[i].SetItemData(_t_info, false, false);
                    _m_lMaterialItemList[i].SetCount(Singleton<ItemMgr>.instance.GetBasicNeedCount(_t_info.count, _t_cost.ItemNum));
                }
                else
                {
                    _m_lMaterialItemList[i].hideWnd();
                }
            }
            // Owned gold is read fresh on every refresh, so the cost label follows gold spent
            // elsewhere.
            int _t_gold = Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Gold);
            int _t_costGold = _t_hasDoc ? _t_doc.CostGold : 0;
            ALUGUICommon.setLabelTxt(wnd.txtGold, _t_gold);
            ALUGUICommon.setLabelTxt(wnd.txtCostGold, Singleton<ItemMgr>.instance.GetBasicNeedCount(_t_gold, _t_costGold, false));
            // CostTime is truncated to whole seconds by the int cast before formatting.
            ALUGUICommon.setLabelTxt(wnd.txtTime, TimeUtil.ConvertSecondsToFormatStringHMS(_t_hasDoc ? (int)_t_doc.CostTime : 0));
        }

        /// <summary>
        /// 升阶：作为材料的前一阶宝物（升阶后得到目标宝物的宝物），拥有的同款宝物在列表中
        /// </summary>
        private void RefreshUpgrade()
        {
            // Upgrade mode shows the source panels and the upgrade button; any other mode shows
            // the forge and produce buttons instead.
            bool _t_upgrade = viewType == ArtifactViewType.Upgrade;
            ALUGUICommon.setGameObjEnable(wnd.goUpgrade, _t_upgrade);
            ALUGUICommon.setGameObjEnable(wnd.goUpgradeAddition, _t_upgrade);
            ALUGUICommon.setGameObjEnable(wnd.goSelectArtifact, _t_upgrade);
            ALUGUICommon.setGameObjEnable(wnd.btnUpgrade, _t_upgrade);
            ALUGUICommon.setGameObjEnable(wnd.btnForge, !_t_upgrade);
            ALUGUICommon.setGameObjEnable(wnd.btnProduce, !_t_upgrade);
            // Outside upgrade mode an empty list is used, so the code below hides the upgrade item
            // and every artifact row.
            List<EquipmentInfo> _t_sources = _t_upgrade ? _getSourceArtifacts(targetInfo.refID) : new List<EquipmentInfo>();
            if (wndUpgradeItem != null)
            {
                if (_t_sources.Count > 0)
                {
                    wndUpgradeItem.showWnd();
                    // The single upgrade slot shows the first source found, in the enumeration
                    // order of the owned equipment collection.
                    wndUpgradeItem.SetItemData(_t_sources[0], false, false);
                }
                else
                {
                    wndUpgradeItem.hideWnd();
                }
            }
            for (int i = 0; i < _m_lArtifactItemList.Count; i++)
            {
                // Sources beyond the number of rows are not shown.
                if (i < _t_sources.Count)
                {
                    _m_lArtifactItemList[i].showWnd();
                    _m_lArtifactItemList[i].SetItemData(_t_sources[i], false, false);
                }
                else
                {
                    _m_lArtifactItemList[i].hideWnd();
                }
            }
        }

        /// <summary>
        /// 拥有的、升阶后为 _targetId 的宝物
        /// </summary>
        private static List<EquipmentInfo> _getSourceArtifacts(int _targetId)
        {
            List<EquipmentInfo> _t_list = new List<EquipmentInfo>();
            // Matches owned artifacts whose PromotedId equals the target id. Each copy is a
            // separate entry, and an empty list means none is owned.
            foreach (EquipmentInfo _t_info in Singleton<ItemMgr>.instance.equipList.Values)
            {
                if (_t_info.itemRef.ItemType == EnumItemType.Artifact && _t_info.equipInfoRef.PromotedId == _targetId)
                {
                    _t_list.Add(_t_info);
                }
            }
            return _t_list;
        }

        /// <summary>
        /// 锻造中：显示锻造的宝物、剩余时间与进度，隐藏锻造按钮
        /// </summary>
        private void RefreshForging()
        {
            // Exactly one of the timer group and the button group is visible.
            bool _t_forging = Singleton<ItemMgr>.instance.IsArtifactForging();
            ALUGUICommon.setGameObjEnable(wnd.goForgeTime, _t_forging);
            ALUGUICommon.setGameObjEnable(wnd.goBtn, !_t_forging);
            if (!_t_forging)
            {
                return;
            }
            _m_forging.Refresh();
        }

        #endregion

        #region 事件

        private void OnTimer(object _objs)
        {
            // While forging, only the time is updated. Once forging has ended, one full redraw
            // happens while the timer group is still visible; after that the window is left alone.
            if (Singleton<ItemMgr>.instance.IsArtifactForging())
            {
                _m_forging.RefreshTime();
            }
            else if (wnd.goForgeTime != null && wnd.goForgeTime.activeSelf)
            {
                RefreshWnd();
            }
        }

        private void OnForgeChanged(object _objs)
        {
            // Shared by the speed-up, forge update and forge end messages; the payload is ignored.
            RefreshWnd();
        }

        private void OnClickClose(GameObject _go)
        {
            OnReturn();
        }

        /// <summary>
        /// 锻造（升阶）：已在锻造、材料或金币不够、锻造坊等级不够时提示，否则发送锻造请求
        /// </summary>
        private void OnClickForge(GameObject _go)
        {
            // Checks run in a fixed order and stop at the first failure, each showing a tip:
            // already forging, not unlocked, upgrade with no source artifact, then not forgeable.
            // The request is sent only when all of them pass.
            if (null == targetInfo)
            {
                return;
            }
            if (Singleton<ItemMgr>.instance.IsArtifactForging())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("TreasureForging"));
                return;
            }
            // The unlock check belongs to the forge-select window's instance. The tip's format
            // argument is the level that CityBuildModel reports for the artifact's RequireId
            // building.
            if (!SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>.instance.IsUnlockArtifact(targetInfo))
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("TreasureUnlock2",
                    Singleton<CityBuildModel>.instance.GetBuildingLevel(targetInfo.equipInfoRef.RequireId)));
                return;
            }
            // The source list is rebuilt here rather than reusing the displayed one, so an
            // artifact spent since the last refresh is caught.
            if (viewType == ArtifactViewType.Upgrade && _getSourceArtifacts(targetInfo.refID).Count == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("LackOfItem"));
                return;
            }
            // This and the missing-source case show the same LackOfItem text.
            if (!Singleton<ItemMgr>.instance.IsCanForge(targetInfo.refID))
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("LackOfItem"));
                return;
            }
            // Only the target's refID is sent. Sending leaves the window unchanged; any redraw
            // comes through the registered forge messages or the timer.
            WCGGSClientListener.instance.sendMesByLog(GCWriter_014_009_EquipForge.make_014_009_EquipForge(targetInfo.refID));
        }

        /// <summary>技能详情的开关</summary>
        private void OnClickSkillDetail(GameObject _go)
        {
            // Toggles from the current active state; it is reset to closed on every show.
            ALUGUICommon.setGameObjEnable(wnd.goSkillInfo, !wnd.goSkillInfo.activeSelf);
        }

        #endregion
    }
}
