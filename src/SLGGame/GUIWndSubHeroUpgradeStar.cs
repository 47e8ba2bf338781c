/*
 * Runs the star tab of a hero's detail view. It shows star icons, current and next skill levels,
 * summed star bonuses for the current and next star, up to two cost items for the next star, and
 * the star-up request. Everything derives from the hero's StarLevel and HeroStarTable rows found
 * through TransitionUtil.GetHeroStarID, and a missing row for StarLevel + 1 marks the top star.
 * RefreshWnd re-reads the hero and redraws all of it. OnStarLevelUp redraws and then opens a
 * result panel that shows the new star's bonuses first and its skills after
 * OnClickUpgradeStarNext; two other panels let the player browse growth per star.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using static SLGGame.HeroModule;

namespace SLGGame
{
    /// <summary>
    /// 英雄信息的升星页：当前星级与下一星的技能等级（技能等级 = 星级 + 1）和星级加成（各星累加），
    /// 升星消耗（下一星配置的道具与数量），升星按钮；升星成功后显示新星级的加成与技能。
    /// 星级成长、技能成长按钮打开逐星查看的面板。
    /// </summary>
    public class GUIWndSubHeroUpgradeStar : _ATALBasicUISubWnd<GUIMonoSubHeroUpgradeStar>
    {
        /// <summary>升星消耗显示的格数</summary>
        private const int MAX_COST_COUNT = 2;

        /// <summary>
        /// Hero snapshot, null before OpenSubWnd and after discard. Every handler bails out on
        /// null, and RefreshWnd re-reads it by hero_id.
        /// </summary>
        private DataHero _m_heroData;
        /// <summary>
        /// Item wrappers for the two cost slots. Each is null when its widget is missing, and then
        /// _setCost skips the item but still sets the need label.
        /// </summary>
        private GUIWndBackpackItem _m_wCostItem0;
        private GUIWndBackpackItem _m_wCostItem1;
        /// <summary>
        /// The first pair opens from the growth buttons for browsing; the Show pair lives in the
        /// result panel after a successful star-up. Any of the four may be null, and every use
        /// checks.
        /// </summary>
        private GUIWndSubHeroPerStarGrows _m_wStarGrows;
        private GUIWndSubHeroPerSkillGrows _m_wSkillGrows;
        private GUIWndSubHeroPerStarGrows _m_wStarGrowsShow;
        private GUIWndSubHeroPerSkillGrows _m_wSkillGrowsShow;

        public GUIWndSubHeroUpgradeStar(GUIMonoSubHeroUpgradeStar _wnd) : base(_wnd)
        {
        }

        #region 重写基类方法
        protected override void _onWndInitDone()
        {
            if (null != wnd.monoPackItem0)
                _m_wCostItem0 = new GUIWndBackpackItem(wnd.monoPackItem0);
            if (null != wnd.monoPackItem1)
                _m_wCostItem1 = new GUIWndBackpackItem(wnd.monoPackItem1);
            if (null != wnd.monoStarGrows)
                _m_wStarGrows = new GUIWndSubHeroPerStarGrows(wnd.monoStarGrows);
            if (null != wnd.monoSkillGrows)
                _m_wSkillGrows = new GUIWndSubHeroPerSkillGrows(wnd.monoSkillGrows);
            if (null != wnd.monoStarGrowsShow)
                _m_wStarGrowsShow = new GUIWndSubHeroPerStarGrows(wnd.monoStarGrowsShow);
            if (null != wnd.monoSkillGrowsShow)
                _m_wSkillGrowsShow = new GUIWndSubHeroPerSkillGrows(wnd.monoSkillGrowsShow);

            ALUGUICommon.combineBtnClick(wnd.btnUpgradeStar, OnClickUpgradeStar);
            ALUGUICommon.combineBtnClick(wnd.btnCondition0, OnClickCondition0);
            ALUGUICommon.combineBtnClick(wnd.btnCondition1, OnClickCondition1);
            ALUGUICommon.combineBtnClick(wnd.btnStarGrows, OnClickStarGrows);
            ALUGUICommon.combineBtnClick(wnd.btnSkillGrows, OnClickSkillGrows);
            ALUGUICommon.combineBtnClick(wnd.btnCloseUpgradeStar, OnClickCloseUpgradeStar);
            ALUGUICommon.combineBtnClick(wnd.btnUpgradeStarNext, OnClickUpgradeStarNext);
        }

        protected override void _onShowWnd()
        {
            // The result panel is hidden on every show so that a result from an earlier visit does
            // not reappear.
            ALUGUICommon.setGameObjEnable(wnd.goUpgradeStar, false);
            // These registrations must stay paired with the UnregisterMsg calls in _onHideWnd.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_STARLEVEL, OnStarLevelUp);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NOTICE, OnRefresh);
            RefreshWnd();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_STARLEVEL, OnStarLevelUp);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NOTICE, OnRefresh);
            // Hiding the page also closes any growth panel and the result panel.
            _hideGrows();
            ALUGUICommon.setGameObjEnable(wnd.goUpgradeStar, false);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            // The cost wrappers are discarded and dropped, and the hero is cleared so that later
            // handlers bail out.
            if (null != _m_wCostItem0)
                _m_wCostItem0.discard();
            if (null != _m_wCostItem1)
                _m_wCostItem1.discard();
            _m_wCostItem0 = null;
            _m_wCostItem1 = null;
            _m_heroData = null;
        }
        #endregion

        /// <summary>
        /// 显示某个英雄的升星页
        /// </summary>
        public void OpenSubWnd(DataHero _hero)
        {
            // The hero is re-read by id. A visible page only redraws; otherwise showWnd runs
            // _onShowWnd, which registers handlers, hides the result panel and redraws.
            _m_heroData = BizHero.GetDataHero(_hero.hero_id);
            if (isShow)
                RefreshWnd();
            else
                showWnd();
        }

        #region 刷新
        private void OnRefresh(object _objs)
        {
            RefreshWnd();
        }

        private void RefreshWnd()
        {
            if (null == _m_heroData)
                return;
            _m_heroData = BizHero.GetDataHero(_m_heroData.hero_id);
            int _t_heroId = _m_heroData.hero_id;
            int _t_star = _m_heroData.StarLevel;

            if (null != wnd.goStarList)
            {
                // Icon i is lit when i is below the star count, so a 3-star hero lights the first
                // three icons.
                for (int i = 0; i < wnd.goStarList.Count; i++)
                    ALUGUICommon.setGameObjEnable(wnd.goStarList[i], i < _t_star);
            }

            // The top star is detected by the absence of a table row for the next star, not by a
            // fixed cap.
            bool _t_isMax = !HeroStarTable.ContainsKey(TransitionUtil.GetHeroStarID(_t_heroId, _t_star + 1));
            ALUGUICommon.setGameObjEnable(wnd.goUpgrade, !_t_isMax);
            ALUGUICommon.setGameObjEnable(wnd.goUpgradeMax, _t_isMax);
            ALUGUICommon.setGameObjEnable(wnd.goAtkArrow, !_t_isMax);
            ALUGUICommon.setGameObjEnable(wnd.goFarmArrow, !_t_isMax);
            ALUGUICommon.setGameObjEnable(wnd.goAtkMax, _t_isMax);
            ALUGUICommon.setGameObjEnable(wnd.goFarmMax, _t_isMax);

            // 技能等级 = 星级 + 1（主动技能与统帅技能同级）
            ALUGUICommon.setLabelTxt(wnd.txtAtkCurLv, _t_star + 1);
            ALUGUICommon.setLabelTxt(wnd.txtFarmCurLv, _t_star + 1);
            // The next levels are star + 2 and are shown only below the top; for example 3 stars
            // shows current 4 and next 5.
            ALUGUICommon.setLabelTxt(wnd.txtAtkNextLv, _t_star + 2, !_t_isMax);
            ALUGUICommon.setLabelTxt(wnd.txtFarmNextLv, _t_star + 2, !_t_isMax);

            // The first four bonuses are stored in hundredths of a percent and shown as
            // percentages, while anger and troops print as raw values.
            _setAttr(wnd.txtCurCrit, wnd.txtNextCrit, EnumAttribute.critValue, true, _t_isMax);
            _setAttr(wnd.txtCurPercision, wnd.txtNextPercision, EnumAttribute.percisionValue, true, _t_isMax);
            _setAttr(wnd.txtCurCritResist, wnd.txtNextCritResist, EnumAttribute.critResistValue, true, _t_isMax);
            _setAttr(wnd.txtCurDodge, wnd.txtNextDodge, EnumAttribute.dodgeValue, true, _t_isMax);
            _setAttr(wnd.txtCurAnger, wnd.txtNextAnger, EnumAttribute.anger, false, _t_isMax);
            _setAttr(wnd.txtCurTroops, wnd.txtNextTroops, EnumAttribute.troops, false, _t_isMax);

            _refreshCost(_t_isMax);
        }

        /// <summary>
        /// 当前星与下一星的累计加成
        /// </summary>
        private void _setAttr(UnityEngine.UI.Text _cur, UnityEngine.UI.Text _next, EnumAttribute _type, bool _percent, bool _isMax)
        {
            int _t_heroId = _m_heroData.hero_id;
            int _t_star = _m_heroData.StarLevel;
            // Both figures are running totals from star 0, so the next value includes the current
            // one rather than showing only the increase.
            ALUGUICommon.setLabelTxt(_cur, _attrString(GetStarAdditionValue(_t_heroId, _t_star, _type), _percent));
            // On the top star the next label is blanked and hidden.
            if (_isMax)
                ALUGUICommon.setLabelTxt(_next, string.Empty, false);
            else
                ALUGUICommon.setLabelTxt(_next, _attrString(GetStarAdditionValue(_t_heroId, _t_star + 1, _type), _percent), true);
        }

        /// <summary>
        /// The "0.##" format drops trailing zeros: 1200 shows "+12%" and 1234 shows "+12.34%".
        /// </summary>
        private static string _attrString(float _value, bool _percent)
        {
            // 百分比属性以万分之一存：1250 显示 "+12.5%"
            if (_percent)
                return StringUtil.StringBuild("+", (_value / 100f).ToString("0.##"), "%");
            // Non-percent values print the float as it is, for example "+5" for 5.
            return StringUtil.StringBuild("+", _value);
        }

        /// <summary>
        /// 英雄 0 星到 _starLevel 星的某项星级加成之和
        /// </summary>
        public static float GetStarAdditionValue(int _heroId, int _starLevel, EnumAttribute _type)
        {
            float _t_value = 0;
            // The loop is inclusive, so star 2 sums the rows for stars 0, 1 and 2. Ids with no row
            // are skipped, so gaps add nothing and an unknown hero returns 0.
            for (int i = 0; i <= _starLevel; i++)
            {
                int _t_id = TransitionUtil.GetHeroStarID(_heroId, i);
                if (!HeroStarTable.ContainsKey(_t_id))
                    continue;
                HeroStar _t_star = HeroStarTable.HeroStarsByKey(_t_id);
                // Attribute types not listed add nothing to the total.
                switch (_type)
                {
                    case EnumAttribute.critValue: _t_value += _t_star.CritValue; break;
                    case EnumAttribute.percisionValue: _t_value += _t_star.PercisionValue; break;
                    case EnumAttribute.critResistValue: _t_value += _t_star.CritResistValue; break;
                    case EnumAttribute.dodgeValue: _t_value += _t_star.DodgeValue; break;
                    case EnumAttribute.anger: _t_value += _t_star.Anger; break;
                    case EnumAttribute.troops: _t_value += _t_star.Troops; break;
                }
            }
            return _t_value;
        }

        /// <summary>
        /// 升星消耗：下一星配置的道具（最多两项），显示拥有/需要
        /// </summary>
        private void _refreshCost(bool _isMax)
        {
            // On the top star _t_next stays default and the cost count stays 0, so _setCost hides
            // both slots without reading the struct.
            HeroStar _t_next = default(HeroStar);
            int _t_costCount = 0;
            if (!_isMax)
            {
                // This lookup runs only below the top, where RefreshWnd has just confirmed the row
                // exists.
                _t_next = HeroStarTable.HeroStarsByKey(TransitionUtil.GetHeroStarID(_m_heroData.hero_id, _m_heroData.StarLevel + 1));
                _t_costCount = _t_next.StarCostLength;
            }
            _setCost(0, _t_next, _t_costCount, _m_wCostItem0, wnd.btnCondition0, wnd.txtNeedNum0);
            _setCost(1, _t_next, _t_costCount, _m_wCostItem1, wnd.btnCondition1, wnd.txtNeedNum1);
        }

        private void _setCost(int _index, HeroStar _next, int _costCount, GUIWndBackpackItem _item, GameObject _btn, UnityEngine.UI.Text _txtNeed)
        {
            // A slot is shown only when the row has a cost at this index and the index is under
            // MAX_COST_COUNT, so a third cost in the table is never displayed.
            bool _t_show = _index < _costCount && _index < MAX_COST_COUNT;
            ALUGUICommon.setGameObjEnable(_btn, _t_show);
            if (!_t_show)
                return;
            StructCostMaterialList _t_cost = _next.StarCost(_index).Value;
            // The owned count comes from ItemMgr by item id. The wrapper shows the item with that
            // count, and the need label is formatted by GetBasicNeedCount from owned and required.
            int _t_have = Singleton<ItemMgr>.instance.GetItemCount(_t_cost.ItemType);
            if (null != _item)
            {
                _item.SetItemData(new ItemInfo(_t_cost.ItemType, _t_have), false, false);
                _item.showWnd();
            }
            ALUGUICommon.setLabelTxt(_txtNeed, Singleton<ItemMgr>.instance.GetBasicNeedCount(_t_have, _t_cost.ItemNum));
        }

        private int _getCostItemId(int _index)
        {
            if (null == _m_heroData)
                return 0;
            // Re-reads the row at click time instead of reusing the drawn one. It returns 0 for no
            // hero, the top star, or an index beyond the row's costs, and callers treat 0 as
            // nothing to open.
            int _t_id = TransitionUtil.GetHeroStarID(_m_heroData.hero_id, _m_heroData.StarLevel + 1);
            if (!HeroStarTable.ContainsKey(_t_id))
                return 0;
            HeroStar _t_next = HeroStarTable.HeroStarsByKey(_t_id);
            return _index < _t_next.StarCostLength ? _t_next.StarCost(_index).Value.ItemType : 0;
        }
        #endregion

        #region 按钮
        private void OnClickUpgradeStar(GameObject _go)
        {
            if (null == _m_heroData)
                return;
            // Eligibility is decided by GUIWndHeroInfoNEW.CanUpgradeStar, not by this page's cost
            // display. On failure only one generic tip shows and no request is sent.
            if (!SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.CanUpgradeStar(_m_heroData.hero_id, -1))
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("HeroStarNotEnough"));
                return;
            }
            // Results are handled in OnStarLevelUp when UPDATE_HERO_STARLEVEL arrives.
            BizHero.RequestActorStarUp(_m_heroData.hero_id);
        }

        /// <summary>
        /// 消耗格：打开道具的获取途径
        /// </summary>
        private void OnClickCondition0(GameObject _go)
        {
            int _t_itemId = _getCostItemId(0);
            if (_t_itemId > 0)
                SLGBasicUIWnd<GUIWndSource, GUIMonoSource>.instance.OpenWnd(_t_itemId);
        }

        private void OnClickCondition1(GameObject _go)
        {
            int _t_itemId = _getCostItemId(1);
            if (_t_itemId > 0)
                SLGBasicUIWnd<GUIWndSource, GUIMonoSource>.instance.OpenWnd(_t_itemId);
        }

        private void OnClickStarGrows(GameObject _go)
        {
            if (null == _m_heroData || null == _m_wStarGrows)
                return;
            // All growth panels, including the result ones, are closed first so that the chosen
            // browse panel opens alone; the hero preview is then hidden behind it.
            _hideGrows();
            _m_wStarGrows.SetData(_m_heroData.hero_id, _m_heroData.StarLevel);
            _m_wStarGrows.showWnd();
            // 成长面板盖住英雄预览，关闭面板时恢复
            ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.WndHeroPreview.getGameObj(), false);
        }

        private void OnClickSkillGrows(GameObject _go)
        {
            if (null == _m_heroData || null == _m_wSkillGrows)
                return;
            _hideGrows();
            _m_wSkillGrows.SetData(_m_heroData);
            _m_wSkillGrows.showWnd();
            ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndHeroInfoNEW, GUIMonoHeroInfoNEW>.instance.WndHeroPreview.getGameObj(), false);
        }

        private void _hideGrows()
        {
            // The isShow checks skip panels that are already hidden.
            if (null != _m_wStarGrows && _m_wStarGrows.isShow)
                _m_wStarGrows.hideWnd();
            if (null != _m_wSkillGrows && _m_wSkillGrows.isShow)
                _m_wSkillGrows.hideWnd();
            if (null != _m_wStarGrowsShow && _m_wStarGrowsShow.isShow)
                _m_wStarGrowsShow.hideWnd();
            if (null != _m_wSkillGrowsShow && _m_wSkillGrowsShow.isShow)
                _m_wSkillGrowsShow.hideWnd();
        }

        /// <summary>
        /// 升星成功：刷新，并显示新星级的加成（下一步看技能）
        /// </summary>
        private void OnStarLevelUp(object _objs)
        {
            // The payload is expected to be a SlgMsgStarLevel; the direct cast throws for any
            // other type.
            SlgMsgStarLevel _t_msg = (SlgMsgStarLevel)_objs;
            // Messages for other heroes are ignored, as is any message that arrives before a hero
            // is set.
            if (null == _m_heroData || _t_msg.heroId != _m_heroData.hero_id)
                return;
            RefreshWnd();
            ALUGUICommon.setGameObjEnable(wnd.goUpgradeStar, true);
            if (null != _m_wStarGrowsShow)
            {
                // The star panel uses the star level carried by the message. The skill panel is
                // hidden so that the result opens on the bonuses.
                _m_wStarGrowsShow.SetData(_m_heroData.hero_id, _t_msg.starLevel);
                _m_wStarGrowsShow.showWnd();
            }
            if (null != _m_wSkillGrowsShow && _m_wSkillGrowsShow.isShow)
                _m_wSkillGrowsShow.hideWnd();
        }

        private void OnClickUpgradeStarNext(GameObject _go)
        {
            if (null == _m_heroData)
                return;
            if (null != _m_wStarGrowsShow && _m_wStarGrowsShow.isShow)
                _m_wStarGrowsShow.hideWnd();
            if (null != _m_wSkillGrowsShow)
            {
                // The skill step uses StarLevel from the snapshot that RefreshWnd re-read when the
                // result arrived.
                _m_wSkillGrowsShow.SetData(_m_heroData, _m_heroData.StarLevel);
                _m_wSkillGrowsShow.showWnd();
            }
        }

        private void OnClickCloseUpgradeStar(GameObject _go)
        {
            if (null != _m_wStarGrowsShow && _m_wStarGrowsShow.isShow)
                _m_wStarGrowsShow.hideWnd();
            if (null != _m_wSkillGrowsShow && _m_wSkillGrowsShow.isShow)
                _m_wSkillGrowsShow.hideWnd();
            // Closing hides both result panels and their container, and leaves the browse panels
            // as they are.
            ALUGUICommon.setGameObjEnable(wnd.goUpgradeStar, false);
        }
        #endregion
    }
}
