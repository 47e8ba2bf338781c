/*
 * Runs the rune tab of a hero's detail view. It shows the hero's level, exp bar and fight power,
 * and spends hero stive to level up once or as far as the stock allows. It also lists the slots of
 * the rune stage in progress and opens the stage-upgrade window. OpenSubWnd stores the hero, and
 * every redraw goes through RefreshWnd, which re-reads the hero by id and then fills the level
 * block and then the rune block. Static helpers hold the stage, slot-status and level-up rules, so
 * redraws and click handlers apply the same checks. Message handlers exist only between show and
 * hide.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using static SLGGame.HeroModule;

namespace SLGGame
{
    /// <summary>
    /// 英雄信息的符文页：英雄等级、经验与战力，用英雄经验（ExpStive）升一级或连升（升到玩家等级或经验用完），
    /// 正在进行的符文阶的符文格（背包里有符文时点击装上），符文都装上后打开升阶界面升到下一阶（消耗金币，且英雄等级要够）。
    /// 正在进行的符文阶配置 id：RoleType * 100 + 阶 + 1（见 DataHero.CalculateRuneProperties）。
    /// </summary>
    public class GUIWndSubHeroRune : _ATALBasicUISubWnd<GUIMonoSubHeroRune>
    {
        /// <summary>
        /// Hero snapshot on display. It is null until OpenSubWnd runs and again after discard,
        /// which is why every handler returns early on null. RefreshWnd replaces it with a fresh
        /// copy looked up by hero_id before each redraw.
        /// </summary>
        private DataHero _m_heroData;
        /// <summary>
        /// One wrapper per rune slot widget, built once at init. Index i here is paired with slot
        /// index i of the current stage in both _refreshRunes and OnClickRune.
        /// </summary>
        private List<GUIWndRuneItem> _m_lRuneItems = new List<GUIWndRuneItem>();

        public GUIWndSubHeroRune(GUIMonoSubHeroRune _wnd) : base(_wnd)
        {
        }

        #region 重写基类方法
        protected override void _onWndInitDone()
        {
            // Rune slots and stage buttons are wired only when the rune view exists, while the
            // level buttons below are wired regardless. _refreshRunes repeats the same null check
            // before drawing.
            if (null != wnd.monoRuneView && null != wnd.monoRuneView.runeItems)
            {
                for (int i = 0; i < wnd.monoRuneView.runeItems.Count; i++)
                {
                    GUIWndRuneItem _t_item = new GUIWndRuneItem(wnd.monoRuneView.runeItems[i]);
                    // The slot reports the clicked rune and its index back; OnClickRune uses the
                    // index to look up that slot's current status.
                    _t_item._m_dClickItemDelegate = OnClickRune;
                    _m_lRuneItems.Add(_t_item);
                }
                ALUGUICommon.combineBtnClick(wnd.monoRuneView.btnUpgradeStage, OnClickUpgradeStage);
                ALUGUICommon.combineBtnClick(wnd.monoRuneView.btnUpgradeStagGray, OnClickUpgradeStageGray);
            }
            ALUGUICommon.combineBtnClick(wnd.btnUpgradeOne, OnClickUpgradeOne);
            ALUGUICommon.combineBtnClick(wnd.btnUpgradeQuick, OnClickUpgradeQuick);
            ALUGUICommon.combineBtnClick(wnd.btnViewAttribute, OnClickViewAttribute);
        }

        protected override void _onShowWnd()
        {
            for (int i = 0; i < _m_lRuneItems.Count; i++)
                _m_lRuneItems[i].showWnd();
            // Each RegisterMsg here pairs with an UnregisterMsg in _onHideWnd. Adding one without
            // the other would keep a handler firing while hidden or register it twice on the next
            // show.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_LEVEL, OnRefresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_RUNELIST, OnRuneListUpdate);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_HEROSTIVE, OnRefresh);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NOTICE, OnRefresh);
            RefreshWnd();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_LEVEL, OnRefresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_RUNELIST, OnRuneListUpdate);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_HEROSTIVE, OnRefresh);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NOTICE, OnRefresh);
            for (int i = 0; i < _m_lRuneItems.Count; i++)
                _m_lRuneItems[i].hideWnd();
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lRuneItems.Count; i++)
                _m_lRuneItems[i].discard();
            _m_lRuneItems.Clear();
            _m_heroData = null;
        }
        #endregion

        /// <summary>
        /// 显示某个英雄的符文页
        /// </summary>
        public void OpenSubWnd(DataHero _hero)
        {
            // The hero is re-read by id instead of keeping the passed object. When the page is
            // already visible it only redraws; otherwise showWnd runs _onShowWnd, which registers
            // the handlers and redraws.
            _m_heroData = BizHero.GetDataHero(_hero.hero_id);
            if (isShow)
                RefreshWnd();
            else
                showWnd();
        }

        #region 符文数据
        /// <summary>
        /// 英雄正在进行的符文阶的符文格：已装上的为已激活，背包里有的为可激活，其余未激活
        /// </summary>
        public static List<RuneGroupData> GetRuneGroupList(DataHero _hero)
        {
            List<RuneGroupData> _t_list = new List<RuneGroupData>();
            HeroRuneStage _t_stage = GetCurRuneStage(_hero);
            for (int i = 0; i < _t_stage.RankTalListLength; i++)
            {
                int _t_runeId = _t_stage.RankTalList(i);
                ActivationStatus _t_status = ActivationStatus.NotActivated;
                // Worn takes priority over owned, so a rune that is equipped and also in the bag
                // counts as activated. Only unequipped runes with enough stock in ItemMgr become
                // activatable.
                if (IsRuneWorn(_hero, _t_runeId))
                    _t_status = ActivationStatus.Activiated;
                else if (Singleton<ItemMgr>.instance.IsEnoughRune(_t_runeId))
                    _t_status = ActivationStatus.BeActiviated;
                RuneGroupData _t_data = new RuneGroupData();
                // The slot index i travels with the rune so that a click can pass it on to
                // BizHero.OnActorRune.
                _t_data.SetData(i, _t_runeId, _t_status);
                _t_list.Add(_t_data);
            }
            return _t_list;
        }

        /// <summary>
        /// 英雄正在进行的（下一）符文阶的配置
        /// </summary>
        public static HeroRuneStage GetCurRuneStage(DataHero _hero)
        {
            // Example: RoleType 3 with RundStage 2 reads key 303, which is the stage being worked
            // towards, not the one already finished.
            return HeroRuneStageTable.HeroRuneStagesByKey((int)_hero.RoleType * 100 + _hero.RundStage + 1);
        }

        public static bool IsRuneWorn(DataHero _hero, int _runeId)
        {
            for (int i = 0; i < _hero.RuneInfoList.Count; i++)
            {
                // A slot holding item id 0 never matches, so a _runeId of 0 always gives false.
                // Any other id counts as worn if it sits in any slot, whatever its position.
                if (_hero.RuneInfoList[i].getItemId() != 0 && _hero.RuneInfoList[i].getItemId() == _runeId)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 能升到下一符文阶：没到最高阶，这一阶的符文都装上了，英雄等级够，金币够；_showTip 时给出不能升的原因
        /// </summary>
        public static bool CanUpgradeStage(DataHero _hero, bool _showTip)
        {
            // The checks run in a fixed order (top stage, all runes worn, hero level, gold) and
            // stop at the first failure, so with _showTip only the earliest reason is shown.
            if (_hero.RundStage >= GeneralTable.Instance.CurrentMaxHeroRank)
            {
                if (_showTip)
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("HeroRankMax"));
                return false;
            }
            HeroRuneStage _t_stage = GetCurRuneStage(_hero);
            for (int i = 0; i < _t_stage.RankTalListLength; i++)
            {
                if (!IsRuneWorn(_hero, _t_stage.RankTalList(i)))
                {
                    if (_showTip)
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("RuneNeedAllActived"));
                    return false;
                }
            }
            // HeroLevelLimit comes from the stage being entered, and a hero exactly at the limit
            // passes.
            if (_hero.Level < _t_stage.HeroLevelLimit)
            {
                if (_showTip)
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(string.Format(SLGLanguageSqlite.instance.GetLanguage("RuneNeedHeroLevel"), _t_stage.HeroLevelLimit));
                return false;
            }
            if (!Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Gold, _t_stage.CostGold))
            {
                if (_showTip)
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GoldNotEnough"));
                return false;
            }
            return true;
        }
        #endregion

        #region 刷新
        private void OnRefresh(object _objs)
        {
            RefreshWnd();
        }

        private void OnRuneListUpdate(object _objs)
        {
            // 升阶成功时播放升阶特效
            SlgMsgBool _t_msg = _objs as SlgMsgBool;
            // Only a SlgMsgBool payload with value true plays the effect; any other payload just
            // redraws.
            if (null != _t_msg && _t_msg.value && null != wnd.monoRuneView)
            {
                // Switching the effect object off and back on makes Unity run its enable again, so
                // the effect replays even if it was still active from an earlier upgrade.
                ALUGUICommon.setGameObjEnable(wnd.monoRuneView.goEffect, false);
                ALUGUICommon.setGameObjEnable(wnd.monoRuneView.goEffect, true);
            }
            RefreshWnd();
        }

        private void RefreshWnd()
        {
            if (null == _m_heroData)
                return;
            // Re-fetching by id means every redraw uses the hero's current level, exp, stage and
            // worn runes rather than the copy taken when the page opened.
            _m_heroData = BizHero.GetDataHero(_m_heroData.hero_id);
            _refreshLevel();
            _refreshRunes();
        }

        /// <summary>
        /// 等级、经验条、战力与升级按钮
        /// </summary>
        private void _refreshLevel()
        {
            int _t_level = _m_heroData.Level;
            // The hero's level cap is the player's level.
            int _t_maxLevel = Singleton<CharacterMgr>.instance.PlayerLevel;
            int _t_stive = Singleton<CurrencyMgr>.instance.HeroStive;
            ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _t_level));
            ALUGUICommon.setLabelTxt(wnd.txtPower, _m_heroData.FightPower);
            ALUGUICommon.setLabelTxt(wnd.txtCurExp, _t_stive);

            // At or above the cap, the upgrade block is hidden, the max-level label is shown and
            // the bar is drawn full. The cost labels keep their last text because the method
            // returns early.
            bool _t_isMax = _t_level >= _t_maxLevel;
            ALUGUICommon.setGameObjEnable(wnd.goUpgrade, !_t_isMax);
            ALUGUICommon.setLabelTxt(wnd.txtMaxLvl, SLGLanguageSqlite.instance.GetLanguage("HeroLevelMax"), _t_isMax);
            if (_t_isMax)
            {
                if (null != wnd.sliderExp)
                    wnd.sliderExp.value = 1f;
                return;
            }

            // The table is keyed by the current level and gives the exp needed to reach the next
            // level. Example: Exp 30 with a need of 120 fills the bar to 0.25. A need of 0 gives
            // an empty bar instead of dividing by zero.
            int _t_need = HeroExpTable.HeroExpsByKey(_t_level).Exp;
            if (null != wnd.sliderExp)
                wnd.sliderExp.value = _t_need > 0 ? (float)_m_heroData.Exp / _t_need : 0f;

            // 升一级所需经验
            int _t_oneExp = Mathf.Max(0, _t_need - _m_heroData.Exp);
            // The cost shown is the difference clamped at zero, so a hero whose stored exp already
            // meets the need shows 0, not a negative cost.
            ALUGUICommon.setLabelTxt(wnd.txtUpgradeOne, _t_oneExp);
            ALUGUICommon.setLabelTxt(wnd.txtOneLvl, StringUtil.StringBuild("+", 1));

            // 连升：经验够几级升几级，最多到玩家等级
            int _t_quickLevel;
            // OnClickUpgradeQuick calls the same method, so the label and the request use the same
            // calculation.
            int _t_quickExp = GetQuickUpgradeExp(_m_heroData, _t_stive, out _t_quickLevel);
            ALUGUICommon.setLabelTxt(wnd.txtUpgradeQuick, _t_quickExp);
            ALUGUICommon.setLabelTxt(wnd.txtQuickLvl, StringUtil.StringBuild("+", _t_quickLevel));
        }

        /// <summary>
        /// 用 _stive 点经验连升能升几级（_levels）、要用多少经验（返回值）；一级都升不了时按升一级算
        /// </summary>
        public static int GetQuickUpgradeExp(DataHero _hero, int _stive, out int _levels)
        {
            int _t_maxLevel = Singleton<CharacterMgr>.instance.PlayerLevel;
            int _t_level = _hero.Level;
            int _t_used = 0;
            int _t_curExp = _hero.Exp;
            _levels = 0;
            // Each pass pays the rest of one level: the first pass subtracts the hero's partial
            // exp, and later passes start from zero. Example: level 5, player level 8, Exp 40,
            // table needs 100, 150 and 200, with 300 stive. It pays 60, then 150 for a total of
            // 210; the next 200 would make 410, so it stops at two levels and returns 210.
            while (_t_level < _t_maxLevel)
            {
                int _t_need = HeroExpTable.HeroExpsByKey(_t_level).Exp - _t_curExp;
                // A level that cannot be fully paid is not bought, so stive left over below the
                // next level's cost is never spent.
                if (_t_used + _t_need > _stive)
                    break;
                _t_used += _t_need;
                _t_curExp = 0;
                _t_level++;
                _levels++;
            }
            // Zero levels happens when stive cannot cover the first level or the hero already sits
            // at the player level. The method then reports one level at the one-level cost, for
            // example 60 in the case above with only 50 stive, and _requestLevelUp turns that
            // request down.
            if (_levels == 0)
            {
                _levels = 1;
                return Mathf.Max(0, HeroExpTable.HeroExpsByKey(_hero.Level).Exp - _hero.Exp);
            }
            return _t_used;
        }

        /// <summary>
        /// 符文格与升阶按钮
        /// </summary>
        private void _refreshRunes()
        {
            if (null == wnd.monoRuneView)
                return;
            // On the top stage every slot is still drawn, and worn slots get the max look.
            bool _t_isMaxStage = _m_heroData.RundStage >= GeneralTable.Instance.CurrentMaxHeroRank;
            List<RuneGroupData> _t_runes = GetRuneGroupList(_m_heroData);
            for (int i = 0; i < _m_lRuneItems.Count; i++)
            {
                // Widgets beyond the stage's slot count are hidden, and slots beyond the widget
                // count are not shown.
                if (i < _t_runes.Count)
                {
                    _m_lRuneItems[i].showWnd();
                    _m_lRuneItems[i].SetRuneInfo(_t_runes[i]);
                    if (_t_isMaxStage && _t_runes[i].status == ActivationStatus.Activiated)
                        _m_lRuneItems[i].SetRuneMax();
                }
                else
                {
                    _m_lRuneItems[i].hideWnd();
                }
            }

            // Computed with tips off. CanUpgradeStage is always false on the top stage, so there
            // both buttons and the red dot are off; below the top exactly one of the normal and
            // grey buttons shows.
            bool _t_canUp = CanUpgradeStage(_m_heroData, false);
            ALUGUICommon.setGameObjEnable(wnd.monoRuneView.goMaxStage, _t_isMaxStage);
            ALUGUICommon.setGameObjEnable(wnd.monoRuneView.maxStageLevel, _t_isMaxStage);
            ALUGUICommon.setGameObjEnable(wnd.monoRuneView.btnUpgradeStage, !_t_isMaxStage && _t_canUp);
            ALUGUICommon.setGameObjEnable(wnd.monoRuneView.btnUpgradeStagGray, !_t_isMaxStage && !_t_canUp);
            ALUGUICommon.setGameObjEnable(wnd.monoRuneView.goOneKeyUpRed, _t_canUp);
            // The label is "+" plus the next stage number, styled through the hero's quality, and
            // it is blank on the top stage.
            ALUGUICommon.setLabelTxt(wnd.monoRuneView.txtNextStage, _t_isMaxStage ? string.Empty
                : TransitionUtil.GetQualityString(_m_heroData.hero_id, StringUtil.StringBuild("+", _m_heroData.RundStage + 1)));
        }
        #endregion

        #region 按钮
        private void OnClickRune(HeroRune _rune, int _index)
        {
            if (null == _m_heroData)
                return;
            // The list is rebuilt at click time, so the status reflects current inventory rather
            // than the last redraw.
            List<RuneGroupData> _t_runes = GetRuneGroupList(_m_heroData);
            if (_index < 0 || _index >= _t_runes.Count)
                return;
            // Activated slots do nothing. BeActiviated asks BizHero to equip by slot index, and
            // any redraw then comes from the registered UPDATE_HERO_RUNELIST handler.
            switch (_t_runes[_index].status)
            {
                case ActivationStatus.BeActiviated:
                    BizHero.OnActorRune(_m_heroData.hero_id, _index);
                    break;
                case ActivationStatus.NotActivated:
                    // 没有这个符文：打开它的获取途径
                    SLGBasicUIWnd<GUIWndSource, GUIMonoSource>.instance.OpenWnd(_rune.Id);
                    break;
            }
        }

        /// <summary>
        /// 升阶：打开升阶界面（显示下一阶的属性与消耗，在那里确认）
        /// </summary>
        private void OnClickUpgradeStage(GameObject _go)
        {
            if (null == _m_heroData)
                return;
            // This button is only visible when CanUpgradeStage passed at the last redraw, and no
            // check is repeated here. The opened window receives the stage being entered and the
            // hero.
            SLGBasicUIWnd<GUIWndRuneStage, GUIMonoRuneStage>.instance.OpenShowInfoWnd(GetCurRuneStage(_m_heroData), _m_heroData);
        }

        private void OnClickUpgradeStageGray(GameObject _go)
        {
            if (null == _m_heroData)
                return;
            // The grey button explains why the upgrade is blocked: the same check runs with tips
            // on, and its result is dropped.
            CanUpgradeStage(_m_heroData, true);
        }

        private void OnClickUpgradeOne(GameObject _go)
        {
            if (null == _m_heroData)
                return;
            // Same one-level cost as the label drawn in _refreshLevel.
            int _t_need = Mathf.Max(0, HeroExpTable.HeroExpsByKey(_m_heroData.Level).Exp - _m_heroData.Exp);
            _requestLevelUp(_t_need);
        }

        private void OnClickUpgradeQuick(GameObject _go)
        {
            if (null == _m_heroData)
                return;
            int _t_levels;
            // The level count is discarded; only the stive amount goes into the request.
            _requestLevelUp(GetQuickUpgradeExp(_m_heroData, Singleton<CurrencyMgr>.instance.HeroStive, out _t_levels));
        }

        private void _requestLevelUp(int _exp)
        {
            // The order matters: the level cap is reported before the stive check, so a capped
            // hero gets the max-level tip even with plenty of stive.
            if (_m_heroData.Level >= Singleton<CharacterMgr>.instance.PlayerLevel)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("HeroLevelMax"));
                return;
            }
            // An amount of zero or less, which happens when exp already covers the level, is
            // rejected with the same tip as too little stive.
            if (_exp <= 0 || Singleton<CurrencyMgr>.instance.HeroStive < _exp)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("HeroExpNotEnough"));
                return;
            }
            // No callback is passed, so any redraw after the level-up relies on the messages
            // registered in _onShowWnd.
            BizHero.RequestActorLvlUp(_m_heroData.hero_id, _exp, null);
        }

        private void OnClickViewAttribute(GameObject _go)
        {
            if (null == _m_heroData)
                return;
            SLGBasicUIWnd<GUIWndHeroAttributeDetai, GUIMonoHeroAttributeDetai>.instance.OpenWnd(_m_heroData);
        }
        #endregion
    }
}
