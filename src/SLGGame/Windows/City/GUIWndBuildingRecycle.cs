/*
 * Shows the recycle window with four pages: hero decomposition, hero rebirth, equipment
 * decomposition and treasure decomposition. _m_curType picks the page, and RefreshWnd rebuilds
 * itemList for that page each time before drawing the slots and the tip. Clicking an empty slot
 * hides this window and opens GUIWndSelect for the current page type; clicking a slot's mark
 * removes that entry. Changing pages, a hero decomposition, a confirmed rebirth or Clear empties
 * the selection. Toggle changes made by code are ignored through _m_bSetTog, so only the player's
 * clicks switch pages.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using static SLGGame.HeroModule;

namespace SLGGame
{
    /// <summary>
    /// 回收站界面：英雄分解、英雄重生、装备分解、宝物分解四页。
    /// 分解页有一排格子（selectItems，点空格打开选择界面 GUIWndSelect，点格子上的标记移出）与自动选择；
    /// 重生页只有一个英雄格（selectHero），重生花费水晶（GeneralTable.RebirthPrice）。
    /// itemList 为当前页可选的全部（选择界面读它）；分解结果到来后 Clear 清空所选。
    /// </summary>
    public class GUIWndBuildingRecycle : SLGBasicUIWnd<GUIWndBuildingRecycle, GUIMonoBuildingRecycle>
    {
        /// <summary>当前页可选的全部（英雄以英雄 id 为 refId 与 sid）</summary>
        public List<ItemReward> itemList = new List<ItemReward>();
        /// <summary>分解页选中的</summary>
        public List<ItemReward> selectItems = new List<ItemReward>();
        /// <summary>重生页选中的英雄</summary>
        public ItemReward selectHero;

        /// <summary>
        /// Starts on hero decomposition; OpenWnd with None keeps whatever page was last used.
        /// </summary>
        private RecycleType _m_curType = RecycleType.HeroDecomposition;
        private List<GUIWndSubGeneralItemSlot> _m_lSlot = new List<GUIWndSubGeneralItemSlot>();
        private GUIWndSubHeroItemSlot _m_heroSlot;
        /// <summary>切换页签时由代码设置开关，不当作玩家的点击</summary>
        private bool _m_bSetTog;

        public GUIWndBuildingRecycle() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoBuildingRecycle.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoBuildingRecycle.objName; } }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            if (null != wnd.monoItemList)
            {
                for (int i = 0; i < wnd.monoItemList.Count; i++)
                {
                    GUIWndSubGeneralItemSlot _t_slot = new GUIWndSubGeneralItemSlot(wnd.monoItemList[i], i);
                    _t_slot._m_dClickItemDelegate = _onClickSlot;
                    _t_slot._m_dClickItemSignDelegate = _onClickSlotSign;
                    _m_lSlot.Add(_t_slot);
                }
            }
            if (null != wnd.monoHeroSlot)
            {
                _m_heroSlot = new GUIWndSubHeroItemSlot(wnd.monoHeroSlot, 0);
                _m_heroSlot._m_dClickItemDelegate = _onClickHeroSlot;
                _m_heroSlot._m_dClickItemSignDelegate = _onClickHeroSlotSign;
            }
            _combineTog(wnd.togHeroDec, RecycleType.HeroDecomposition);
            _combineTog(wnd.togHeroRebirth, RecycleType.HeroRebirth);
            _combineTog(wnd.togEqiupDec, RecycleType.EquipmentDecomposition);
            _combineTog(wnd.togTreasure, RecycleType.TreasureDecomposition);
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
            ALUGUICommon.combineBtnClick(wnd.btnAutoSelect, _onClickAutoSelectBtn);
            ALUGUICommon.combineBtnClick(wnd.btnDecompose, _onClickDecomposeBtn);
            ALUGUICommon.combineBtnClick(wnd.btnReborn, _onClickRebornBtn);
        }

        /// <summary>
        /// Only a toggle turning on counts. Switching from tab A to tab B fires A off, which is
        /// ignored, and B on, which switches the page once.
        /// </summary>
        private void _combineTog(UnityEngine.UI.Toggle _tog, RecycleType _type)
        {
            if (null == _tog)
                return;
            _tog.onValueChanged.AddListener((bool _isOn) =>
            {
                if (_isOn && !_m_bSetTog)
                    _switchType(_type);
            });
        }

        protected override void _onShowWnd()
        {
            _setTogs();
            RefreshWnd();
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            for (int i = 0; i < _m_lSlot.Count; i++)
                _m_lSlot[i].resetWnd();
            if (null != _m_heroSlot)
                _m_heroSlot.resetWnd();
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lSlot.Count; i++)
                _m_lSlot[i].discard();
            _m_lSlot.Clear();
            if (null != _m_heroSlot)
                _m_heroSlot.discard();
            _m_heroSlot = null;
        }

        /// <summary>
        /// 打开某一页（None 时保持上次的页）；换页时清空所选
        /// </summary>
        public void OpenWnd(RecycleType _type)
        {
            // Choosing a different page clears the selection. The same type or None keeps it, so a
            // selection made while this window was hidden survives reopening.
            if (_type != RecycleType.None && _type != _m_curType)
            {
                _m_curType = _type;
                _clearSelect();
            }
            // A visible window is redrawn in place; a hidden one is drawn by _onShowWnd, which
            // also sets the toggles.
            if (IsShow)
            {
                _setTogs();
                RefreshWnd();
            }
            else
            {
                showWnd();
            }
        }

        /// <summary>
        /// 分解或重生完成：清空所选并重画
        /// </summary>
        public void Clear()
        {
            _clearSelect();
            if (IsShow)
                RefreshWnd();
        }

        private void _clearSelect()
        {
            selectItems.Clear();
            selectHero = null;
        }

        private void _switchType(RecycleType _type)
        {
            if (_type == _m_curType)
                return;
            _m_curType = _type;
            _clearSelect();
            RefreshWnd();
        }

        private void _setTogs()
        {
            if (null == wnd)
                return;
            // Raised while the toggles are set so their listeners do not treat these changes as
            // page switches.
            _m_bSetTog = true;
            if (null != wnd.togHeroDec) wnd.togHeroDec.isOn = _m_curType == RecycleType.HeroDecomposition;
            if (null != wnd.togHeroRebirth) wnd.togHeroRebirth.isOn = _m_curType == RecycleType.HeroRebirth;
            if (null != wnd.togEqiupDec) wnd.togEqiupDec.isOn = _m_curType == RecycleType.EquipmentDecomposition;
            if (null != wnd.togTreasure) wnd.togTreasure.isOn = _m_curType == RecycleType.TreasureDecomposition;
            _m_bSetTog = false;
        }

        /// <summary>
        /// 当前页可选的：未培养的英雄（等级 1、没有星级与符文阶）可分解，培养过的可重生；
        /// 没有穿戴的装备、宝物可分解
        /// </summary>
        private void _refreshItemList()
        {
            itemList.Clear();
            switch (_m_curType)
            {
                case RecycleType.HeroDecomposition:
                case RecycleType.HeroRebirth:
                    {
                        RecycleHeroSelect _t_rule = new RecycleHeroSelect();
                        List<DataHero> _t_heroes = new List<DataHero>(BizHero.GetDataHeroList());
                        _t_heroes.Sort(_t_rule.SelectSort);
                        for (int i = 0; i < _t_heroes.Count; i++)
                        {
                            bool _t_untrained = _t_rule.PredicateHero(_t_heroes[i]);
                            // Keeps heroes whose status matches the page. Example: an untrained
                            // hero on the rebirth page gives true != false, so it is skipped.
                            if (_t_untrained != (_m_curType == RecycleType.HeroDecomposition))
                                continue;
                            // Heroes use hero_id as both refId and sid, so removing by sid also
                            // works for hero slots.
                            ItemReward _t_item = new ItemReward(_t_heroes[i].hero_id, 1);
                            _t_item.sid = _t_heroes[i].hero_id;
                            _t_item.level = _t_heroes[i].Level;
                            itemList.Add(_t_item);
                        }
                    }
                    break;
                case RecycleType.EquipmentDecomposition:
                    itemList.AddRange(ItemMgr.instance.GetEquipList(true));
                    break;
                case RecycleType.TreasureDecomposition:
                    itemList.AddRange(ItemMgr.instance.GetTreasureList(true));
                    break;
            }
        }

        public void RefreshWnd()
        {
            if (null == wnd)
                return;
            // itemList is rebuilt on every redraw, so it always reflects the current heroes and
            // items.
            _refreshItemList();
            bool _t_reborn = _m_curType == RecycleType.HeroRebirth;
            ALUGUICommon.setGameObjEnable(wnd.goRecycle, !_t_reborn);
            ALUGUICommon.setGameObjEnable(wnd.goReBorn, _t_reborn);
            ALUGUICommon.setGameObjEnable(wnd.btnDecompose, !_t_reborn);
            ALUGUICommon.setGameObjEnable(wnd.btnAutoSelect, !_t_reborn);
            ALUGUICommon.setGameObjEnable(wnd.btnReborn, _t_reborn);

            for (int i = 0; i < _m_lSlot.Count; i++)
                _m_lSlot[i].SetItem(i < selectItems.Count ? selectItems[i] : null);
            if (null != _m_heroSlot)
                _m_heroSlot.SetItem(null == selectHero ? 0 : selectHero.refId);

            ALUGUICommon.setGameObjEnable(wnd.goReBornCost, _t_reborn && null != selectHero);
            ALUGUICommon.setLabelTxt(wnd.txtRebornCost, GeneralTable.Instance.RebirthPrice);
            // The tip shows the count against the capacity: 3 chosen with 8 slots reads "3/8", and
            // the rebirth page reads "0/1" or "1/1".
            ALUGUICommon.setLabelTxt(wnd.txtSelectTips, StringUtil.StringBuild(_t_reborn ? (null == selectHero ? 0 : 1) : selectItems.Count, "/", _t_reborn ? 1 : _m_lSlot.Count));
        }

        private void _openSelect()
        {
            // This window is hidden before the selector opens.
            hideWnd();
            SLGBasicUIWnd<GUIWndSelect, GUIMonoSelect>.instance.OpenWnd(_m_curType);
        }

        /// <summary>
        /// Every slot opens the selector; the index and the item are not used.
        /// </summary>
        private void _onClickSlot(int _index, ItemReward _item)
        {
            _openSelect();
        }

        private void _onClickSlotSign(int _index, ItemReward _item)
        {
            if (null == _item)
                return;
            // Removes every entry with the same sid, so duplicates are removed as well.
            selectItems.RemoveAll(x => x.sid == _item.sid);
            RefreshWnd();
        }

        private void _onClickHeroSlot(int _index)
        {
            _openSelect();
        }

        private void _onClickHeroSlotSign(int _index)
        {
            selectHero = null;
            RefreshWnd();
        }

        /// <summary>
        /// 按列表顺序选满格子
        /// </summary>
        private void _onClickAutoSelectBtn(GameObject _go)
        {
            // Replaces the selection with the first entries of itemList in its sorted order.
            // Example: 12 candidates and 8 slots select the first 8.
            selectItems.Clear();
            for (int i = 0; i < itemList.Count && i < _m_lSlot.Count; i++)
                selectItems.Add(itemList[i]);
            RefreshWnd();
        }

        private void _onClickDecomposeBtn(GameObject _go)
        {
            if (selectItems.Count == 0)
                return;
            // Heroes are sent by refId and the selection is cleared at once. Equipment and
            // treasure are sent by sid and stay selected until Clear is called.
            if (_m_curType == RecycleType.HeroDecomposition)
            {
                List<int> _t_ids = new List<int>();
                for (int i = 0; i < selectItems.Count; i++)
                    _t_ids.Add(selectItems[i].refId);
                WCGGSClientListener.instance.sendMesByLog(GCWriter_004_010_ActorResolve.make_004_010_ActorResolve(_t_ids));
                _clearSelect();
                RefreshWnd();
            }
            else
            {
                List<long> _t_sids = new List<long>();
                for (int i = 0; i < selectItems.Count; i++)
                    _t_sids.Add(selectItems[i].sid);
                WCGGSClientListener.instance.sendMesByLog(GCWriter_014_008_EquipResolve.make_014_008_EquipResolve(_t_sids));
            }
        }

        private void _onClickRebornBtn(GameObject _go)
        {
            if (null == selectHero)
                return;
            // The hero id is captured before the dialog, so confirming sends the hero chosen now;
            // the confirm text shows the rebirth price.
            int _t_heroId = selectHero.refId;
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(
                SLGLanguageSqlite.instance.getLanguage("HeroRebirthConfirm", GeneralTable.Instance.RebirthPrice),
                () =>
                {
                    WCGGSClientListener.instance.sendMesByLog(GCWriter_004_009_ActorRebirth.make_004_009_ActorRebirth(_t_heroId));
                    Clear();
                });
        }

        private void _onClickCloseBtn(GameObject _go)
        {
            OnReturn();
        }
    }
}
