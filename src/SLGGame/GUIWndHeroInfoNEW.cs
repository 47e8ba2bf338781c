/*
 * Runs the hero information window. OpenWnd stores a copy of the switchable hero list and the
 * current hero, then either redraws in place or opens the window; showing registers the message
 * handlers, redraws the left side and reopens the remembered tab. The left and right buttons never
 * change the hero directly: they broadcast SELECT_HERO_CHANGE, and OnChangeHero reacts to that
 * message like any other listener. Every hero update message reloads the current hero by id and
 * redraws the preview, camp background, arrows and tab red dots. The red-dot checks are public and
 * take a hero id, so they give the same answers for any hero, not only the one shown.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using static SLGGame.HeroModule;

namespace SLGGame
{
    /// <summary>
    /// 英雄信息界面：左侧英雄预览，右侧按页签切换符文、技能、升星、装备、宝物、缘分子界面；
    /// 左右按钮在打开时传入的英雄列表里切换英雄（发 SELECT_HERO_CHANGE，子界面各自跟着刷新）。
    /// 页签上的红点与英雄列表的红点用同一套判断（可升符文、可一键穿戴、可升星、推荐宝物）。
    /// </summary>
    public class GUIWndHeroInfoNEW : SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>
    {
        /// <summary>装备部位数（头、身、腿、武器）</summary>
        private const int MAX_EQUIP_COUNT = 4;

        /// <summary>
        /// Always taken from BizHero.GetDataHero by id, never the caller's object, so it holds
        /// whatever BizHero has at the moment of each reload.
        /// </summary>
        private DataHero _m_curHeroData;
        /// <summary>
        /// A copy of the list passed to OpenWnd, so later changes to the caller's list do not alter
        /// the left/right order; it is empty when no list was given.
        /// </summary>
        private List<DataHero> _m_lHeroList = new List<DataHero>();
        /// <summary>
        /// Kept across hides and hero changes: _onShowWnd reopens this tab, and the first opening
        /// starts on Rune.
        /// </summary>
        private HeroInfoTogType _m_eTogType = HeroInfoTogType.Rune;

        /// <summary>
        /// One wrapper per non-null entry of the prefab's togList, each calling OnSelectTog when
        /// clicked; skipped null entries mean an index here need not match the index in togList.
        /// </summary>
        private List<GUIWndHeroInfoTog> _m_lTogList = new List<GUIWndHeroInfoTog>();
        private GUIWndSubHeroPreview _m_wHeroPreview;
        private GUIWndSubHeroRune _m_wHeroRune;
        private GUIWndSubHeroSkillInfo _m_wHeroSkillInfo;
        private GUIWndSubHeroUpgradeStar _m_wHeroUpgradeStar;
        private GUIWndSubHeroEquip _m_wHeroEquip;
        private GUIWndSubHeroArtifact _m_wHeroArtifact;
        private GUIWndSubWndHeroFate _m_wHeroFate;

        public GUIWndHeroInfoNEW()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        #region 属性
        /// <summary>当前显示的英雄</summary>
        public DataHero CurHeroData { get { return _m_curHeroData; } }
        /// <summary>打开时传入的英雄列表（左右切换用）</summary>
        public List<DataHero> HeroList { get { return _m_lHeroList; } }
        /// <summary>当前页签</summary>
        public HeroInfoTogType togType { get { return _m_eTogType; } }
        public GUIWndSubHeroPreview WndHeroPreview { get { return _m_wHeroPreview; } }
        public GUIWndSubHeroRune HeroRune { get { return _m_wHeroRune; } }
        #endregion

        #region 重写基类方法
        protected override string _monoAssetPath { get { return GUIMonoHeroInfoNEW.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoHeroInfoNEW.objName; } }

        /// <summary>
        /// Every sub-window is optional: a missing mono leaves its field null, and each use in this
        /// class checks for null, so that tab simply shows nothing.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.monoHeroPreview)
                _m_wHeroPreview = new GUIWndSubHeroPreview(wnd.monoHeroPreview);
            if (null != wnd.monoHeroRune)
                _m_wHeroRune = new GUIWndSubHeroRune(wnd.monoHeroRune);
            if (null != wnd.monoHeroSkillInfo)
                _m_wHeroSkillInfo = new GUIWndSubHeroSkillInfo(wnd.monoHeroSkillInfo);
            if (null != wnd.monoHeroUpgradeStar)
                _m_wHeroUpgradeStar = new GUIWndSubHeroUpgradeStar(wnd.monoHeroUpgradeStar);
            if (null != wnd.monoHeroEquip)
                _m_wHeroEquip = new GUIWndSubHeroEquip(wnd.monoHeroEquip);
            if (null != wnd.monoHeroArtifact)
                _m_wHeroArtifact = new GUIWndSubHeroArtifact(wnd.monoHeroArtifact);
            if (null != wnd.monoHeroFate)
                _m_wHeroFate = new GUIWndSubWndHeroFate(wnd.monoHeroFate);

            if (null != wnd.togList)
            {
                for (int i = 0; i < wnd.togList.Count; i++)
                {
                    if (null == wnd.togList[i])
                        continue;
                    GUIWndHeroInfoTog _t_tog = new GUIWndHeroInfoTog(wnd.togList[i]);
                    _t_tog.clickSelectDelegate = OnSelectTog;
                    _m_lTogList.Add(_t_tog);
                }
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnLeft, OnClickLeft);
            ALUGUICommon.combineBtnClick(wnd.btnRight, OnClickRight);
            ALUGUICommon.combineBtnClick(wnd.btnViewAttribute, OnClickViewAttribute);
        }

        protected override void _onShowWnd()
        {
            for (int i = 0; i < _m_lTogList.Count; i++)
                _m_lTogList[i].showWnd();
            if (null != _m_wHeroPreview)
                _m_wHeroPreview.showWnd();

            // Each handler registered here is removed by the matching line in _onHideWnd, so a
            // hidden window reacts to none of them; both lists must change together when a message
            // is added.
            SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_HERO_CHANGE, OnChangeHero);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_LEVEL, OnHeroUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_STARLEVEL, OnHeroUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_RUNELIST, OnHeroUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_EQUIP_BODY, OnHeroUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnHeroUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_HEROSTIVE, OnHeroUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NOTICE, OnHeroUpdate);

            RefreshWnd();
            // 页签显示为当前页（已选中时 Toggle 不再回调，所以下面再显示一次子界面）
            for (int i = 0; i < _m_lTogList.Count; i++)
            {
                // If no toggle carries the remembered tab type, none is selected, but _showTogWnd
                // below still opens that sub-window.
                if (_m_lTogList[i].tabType == _m_eTogType)
                    _m_lTogList[i].SetSelected(true);
            }
            _showTogWnd(_m_eTogType);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.SELECT_HERO_CHANGE, OnChangeHero);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_LEVEL, OnHeroUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_STARLEVEL, OnHeroUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_RUNELIST, OnHeroUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_EQUIP_BODY, OnHeroUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, OnHeroUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_HEROSTIVE, OnHeroUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NOTICE, OnHeroUpdate);

            // Hides whichever tab sub-window is open, so the next show starts again from
            // _showTogWnd with nothing left visible.
            _hideTogWnds();
            if (null != _m_wHeroPreview)
                _m_wHeroPreview.hideWnd();
            for (int i = 0; i < _m_lTogList.Count; i++)
                _m_lTogList[i].hideWnd();
        }

        protected override void _onReset()
        {
        }

        /// <summary>
        /// Only the toggle wrappers are discarded and cleared here; the sub-window fields are left
        /// as they are.
        /// </summary>
        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lTogList.Count; i++)
                _m_lTogList[i].discard();
            _m_lTogList.Clear();
        }
        #endregion

        #region 打开与切换英雄
        /// <summary>
        /// 打开某个英雄的信息；_heroList 为可左右切换的英雄（可为 null）
        /// </summary>
        public void OpenWnd(DataHero _hero, List<DataHero> _heroList)
        {
            // A null list becomes empty; then FindIndex gives -1 in RefreshWnd and both arrows are
            // hidden.
            _m_lHeroList = null == _heroList ? new List<DataHero>() : new List<DataHero>(_heroList);
            // _hero must not be null; only its hero_id is read, and the stored hero comes from
            // BizHero.
            _m_curHeroData = BizHero.GetDataHero(_hero.hero_id);
            // The window is already showing, so this does by hand what _onShowWnd does on first
            // opening: redraw, then reopen the current tab for the new hero.
            if (isShow)
            {
                RefreshWnd();
                _showTogWnd(_m_eTogType);
            }
            else
            {
                OpenWnd();
            }
        }

        /// <summary>
        /// 换成另一个英雄（其他界面切换英雄后调用）
        /// </summary>
        public void SetCurHeroData(int _heroId)
        {
            DataHero _t_hero = BizHero.GetDataHero(_heroId);
            if (null == _t_hero)
                return;
            _m_curHeroData = _t_hero;
            if (isShow)
                RefreshWnd();
        }

        /// <summary>
        /// The payload must be an SlgMsgInt that carries the new hero's id, as _switchHero sends
        /// it.
        /// </summary>
        private void OnChangeHero(object _objs)
        {
            SetCurHeroData(((SlgMsgInt)_objs).value);
            // 符文与升星子界面不跟 SELECT_HERO_CHANGE，在这里换人
            if (_m_eTogType == HeroInfoTogType.Rune || _m_eTogType == HeroInfoTogType.UpgradeStar)
                _showTogWnd(_m_eTogType);
        }

        /// <summary>
        /// Shared by all the update messages. The payload is ignored; the hero is reloaded by id so
        /// that level, star, rune, equipment and currency changes show on the left side. The open
        /// tab is not reopened.
        /// </summary>
        private void OnHeroUpdate(object _objs)
        {
            if (null == _m_curHeroData)
                return;
            _m_curHeroData = BizHero.GetDataHero(_m_curHeroData.hero_id);
            RefreshWnd();
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickLeft(GameObject _go)
        {
            _switchHero(-1);
        }

        private void OnClickRight(GameObject _go)
        {
            _switchHero(1);
        }

        /// <summary>
        /// _step is -1 or +1. Example: with list [A, B, C] and B current (index 1), -1 sends A's id
        /// and +1 sends C's; at A, -1 gives index -1 and nothing is sent. The current hero changes
        /// only when the message reaches OnChangeHero.
        /// </summary>
        private void _switchHero(int _step)
        {
            if (null == _m_curHeroData)
                return;
            int _t_index = _m_lHeroList.FindIndex(x => x.hero_id == _m_curHeroData.hero_id);
            if (_t_index == -1)
                return;
            int _t_next = _t_index + _step;
            if (_t_next < 0 || _t_next >= _m_lHeroList.Count)
                return;
            SlgMsgSend.SendMsg(SlgMsgType.SELECT_HERO_CHANGE, new SlgMsgInt(_m_lHeroList[_t_next].hero_id));
        }

        private void OnClickViewAttribute(GameObject _go)
        {
            if (null == _m_curHeroData)
                return;
            SLGBasicUIWnd<GUIWndHeroAttributeDetai, GUIMonoHeroAttributeDetai>.instance.OpenWnd(_m_curHeroData);
        }
        #endregion

        #region 刷新
        /// <summary>
        /// Redraws the left side and the tab red dots only; tab content is left to _showTogWnd and
        /// to the sub-windows themselves.
        /// </summary>
        private void RefreshWnd()
        {
            if (null == _m_curHeroData)
                return;

            if (null != _m_wHeroPreview)
                _m_wHeroPreview.SetHeroData(_m_curHeroData);

            Actor _t_actor = ActorTable.ActorsByKey(_m_curHeroData.hero_id);
            // Exactly one camp background shows for Myth, Fantasy or History; any other camp shows
            // none.
            ALUGUICommon.setGameObjEnable(wnd.goMythCampBg, _t_actor.ActorCampType == EnumActorCampType.Myth);
            ALUGUICommon.setGameObjEnable(wnd.goFantasyCampBg, _t_actor.ActorCampType == EnumActorCampType.Fantasy);
            ALUGUICommon.setGameObjEnable(wnd.goHistoryCampBg, _t_actor.ActorCampType == EnumActorCampType.History);

            ALUGUICommon.setLabelTxt(wnd.txtExpStive, Singleton<CurrencyMgr>.instance.HeroStive);

            // Left needs a hero before this one, right needs one after it, and a hero not in the
            // list (index -1) hides both. Example: with 3 heroes and index 2, left shows and right
            // hides, since 2 < 2 is false.
            int _t_index = _m_lHeroList.FindIndex(x => x.hero_id == _m_curHeroData.hero_id);
            ALUGUICommon.setGameObjEnable(wnd.btnLeft, _t_index > 0);
            ALUGUICommon.setGameObjEnable(wnd.btnRight, _t_index != -1 && _t_index < _m_lHeroList.Count - 1);

            RefreshTogRed();
        }

        /// <summary>
        /// 页签红点
        /// </summary>
        private void RefreshTogRed()
        {
            int _t_id = _m_curHeroData.hero_id;
            for (int i = 0; i < _m_lTogList.Count; i++)
            {
                // Skill and Fate tabs have no case in the switch, so their red dot is always off.
                bool _t_red = false;
                switch (_m_lTogList[i].tabType)
                {
                    case HeroInfoTogType.Rune:
                        _t_red = CanRuneUp(_t_id);
                        break;
                    case HeroInfoTogType.UpgradeStar:
                        // -1 makes CanUpgradeStar use the hero's current star level.
                        _t_red = CanUpgradeStar(_t_id, -1);
                        break;
                    case HeroInfoTogType.Equipment:
                        _t_red = IsCanAutoWear(_t_id);
                        break;
                    case HeroInfoTogType.Artifact:
                        _t_red = IsRecArtifact(_t_id);
                        break;
                }
                _m_lTogList[i].SetTogRed(_t_red);
            }
        }
        #endregion

        #region 页签
        private void OnSelectTog(GUIWndHeroInfoTog _tog)
        {
            _m_eTogType = _tog.tabType;
            _showTogWnd(_m_eTogType);
        }

        /// <summary>
        /// 只显示页签对应的子界面
        /// </summary>
        private void _showTogWnd(HeroInfoTogType _type)
        {
            // All sub-windows are hidden first, so at most one tab's content is visible; with no
            // current hero they all stay hidden.
            _hideTogWnds();
            if (null == _m_curHeroData)
                return;
            // 子界面的详情面板会关掉英雄预览，换页签时先恢复
            if (null != _m_wHeroPreview)
                ALUGUICommon.setGameObjEnable(_m_wHeroPreview.getGameObj(), true);
            switch (_type)
            {
                case HeroInfoTogType.Rune:
                    if (null != _m_wHeroRune)
                        _m_wHeroRune.OpenSubWnd(_m_curHeroData);
                    break;
                case HeroInfoTogType.Skill:
                    if (null != _m_wHeroSkillInfo)
                        _m_wHeroSkillInfo.OpenSubWnd(_m_curHeroData);
                    break;
                case HeroInfoTogType.UpgradeStar:
                    if (null != _m_wHeroUpgradeStar)
                        _m_wHeroUpgradeStar.OpenSubWnd(_m_curHeroData);
                    break;
                case HeroInfoTogType.Equipment:
                    if (null != _m_wHeroEquip)
                        _m_wHeroEquip.OpenSubWnd(_m_curHeroData);
                    break;
                case HeroInfoTogType.Artifact:
                    if (null != _m_wHeroArtifact)
                        _m_wHeroArtifact.OpenSubWnd(_m_curHeroData);
                    break;
                case HeroInfoTogType.Fate:
                    if (null != _m_wHeroFate)
                        _m_wHeroFate.OpenSubWnd();
                    break;
            }
        }

        private void _hideTogWnds()
        {
            if (null != _m_wHeroRune && _m_wHeroRune.isShow)
                _m_wHeroRune.hideWnd();
            if (null != _m_wHeroSkillInfo && _m_wHeroSkillInfo.isShow)
                _m_wHeroSkillInfo.hideWnd();
            if (null != _m_wHeroUpgradeStar && _m_wHeroUpgradeStar.isShow)
                _m_wHeroUpgradeStar.hideWnd();
            if (null != _m_wHeroEquip && _m_wHeroEquip.isShow)
                _m_wHeroEquip.hideWnd();
            if (null != _m_wHeroArtifact && _m_wHeroArtifact.isShow)
                _m_wHeroArtifact.hideWnd();
            if (null != _m_wHeroFate && _m_wHeroFate.isShow)
                _m_wHeroFate.hideWnd();
        }
        #endregion

        #region 红点判断
        /// <summary>
        /// 可以装上符文或升符文阶
        /// </summary>
        public bool CanRuneUp(int _heroId)
        {
            // Returns true at the first rune group in the BeActiviated state; only when there is
            // none does it fall back to whether the rune stage can be raised.
            DataHero _t_hero = BizHero.GetDataHero(_heroId);
            if (null == _t_hero)
                return false;
            List<RuneGroupData> _t_runes = GUIWndSubHeroRune.GetRuneGroupList(_t_hero);
            for (int i = 0; i < _t_runes.Count; i++)
            {
                if (_t_runes[i].status == ActivationStatus.BeActiviated)
                    return true;
            }
            return GUIWndSubHeroRune.CanUpgradeStage(_t_hero, false);
        }

        /// <summary>
        /// 某部位有比身上更好（或该部位空着时任一件）的空闲装备
        /// </summary>
        public bool IsCanAutoWear(int _heroId)
        {
            if (null == BizHero.GetDataHero(_heroId))
                return false;
            // Casts 0 to 3 to EnumEquipSlot, so the four equipment slots must be the first four
            // enum values; it stops at the first slot that has a recommended item.
            for (int i = 0; i < MAX_EQUIP_COUNT; i++)
            {
                if (_isRecSlot(_heroId, (EnumEquipSlot)i))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 升星：下一星有配置，且升星消耗的道具都够；_starLevel 小于 0 时按英雄现在的星级
        /// </summary>
        public bool CanUpgradeStar(int _heroId, int _starLevel)
        {
            DataHero _t_hero = BizHero.GetDataHero(_heroId);
            if (null == _t_hero)
                return false;
            // Example: with a hero at star 3 and _starLevel -1, the record for star 4 is checked;
            // passing 5 checks star 6, whatever the hero's own star level is.
            int _t_star = _starLevel < 0 ? _t_hero.StarLevel : _starLevel;
            int _t_nextId = TransitionUtil.GetHeroStarID(_heroId, _t_star + 1);
            // With no configured record for the next star the answer is false, so there is no red
            // dot.
            if (!HeroStarTable.ContainsKey(_t_nextId))
                return false;
            HeroStar _t_next = HeroStarTable.HeroStarsByKey(_t_nextId);
            // Each cost entry must be covered by the bag count, and one short item returns false
            // at once; a record with no costs returns true.
            for (int i = 0; i < _t_next.StarCostLength; i++)
            {
                StructCostMaterialList _t_cost = _t_next.StarCost(i).Value;
                if (Singleton<ItemMgr>.instance.GetItemCount(_t_cost.ItemType) < _t_cost.ItemNum)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 推荐宝物：身上没有宝物而有空闲宝物，或空闲宝物里有更好的
        /// </summary>
        public bool IsRecArtifact(int _heroId)
        {
            if (null == BizHero.GetDataHero(_heroId))
                return false;
            List<EquipmentInfo> _t_list = Singleton<ItemMgr>.instance.GetAssignArtifactListWithNoWear();
            if (_t_list.Count == 0)
                return false;
            // Idle artifacts are sorted with mode 0 and the first one is taken as the best. The
            // dot shows when the hero wears none, or when ComparerEquipInfo(worn, best) is
            // positive.
            ItemMgr.SortList(0, ref _t_list);
            EquipmentInfo _t_wear = Singleton<ItemMgr>.instance.GetHeroEquipArtifact(_heroId);
            return null == _t_wear || ItemMgr.ComparerEquipInfo(_t_wear, _t_list[0]) > 0;
        }

        /// <summary>
        /// 当前英雄的这个部位有推荐装备
        /// </summary>
        public bool IsRecEquip(EnumEquipSlot _slot)
        {
            // False while no hero is set; otherwise it is the per-slot check for the hero being
            // shown.
            if (null == _m_curHeroData)
                return false;
            return _isRecSlot(_m_curHeroData.hero_id, _slot);
        }

        private bool _isRecSlot(int _heroId, EnumEquipSlot _slot)
        {
            // Same rule as IsRecArtifact, but for one equipment slot: no idle item for the slot
            // gives false, and an empty slot with any idle item gives true.
            List<EquipmentInfo> _t_list = Singleton<ItemMgr>.instance.GetAssignEquipSlotListWithNoWear(_slot);
            if (_t_list.Count == 0)
                return false;
            ItemMgr.SortList(0, ref _t_list);
            EquipmentInfo _t_wear = Singleton<ItemMgr>.instance.GetHeroEquipSlot(_heroId, _slot);
            return null == _t_wear || ItemMgr.ComparerEquipInfo(_t_wear, _t_list[0]) > 0;
        }
        #endregion
    }
}
