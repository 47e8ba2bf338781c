/*
 * Shows a hero's active skill and passive skills for a chosen star level, and lets the player step
 * that level with left and right buttons. SetData loads the hero and a starting level. Every
 * change then goes through RefreshWnd, which refills the skill items, the next-level labels, the
 * buttons and the page counter from curStarLevel. The skill item wrappers are built once in
 * _onWndInitDone from the mono's slots and released in _onDiscard.
 */
using System.Collections.Generic;
using GarvaFen;
using static SLGGame.HeroModule;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndSubHeroPerSkillGrows : _ATALBasicUISubWnd<GUIMonoSubHeroPerSkillGrows>
    {
        /// <summary>
        /// Hero record re-read from BizHero by id; SetSkillInfo does nothing while it is null.
        /// </summary>
        private DataHero heroData;
        private GUIWndSubSkillItem _m_wActiveSkill;
        /// <summary>
        /// Holds one wrapper per passive slot in the mono, in the same order, so index i maps to
        /// entry i of the hero's skill list.
        /// </summary>
        private List<GUIWndSubSkillItem> _m_wPassiveSkill;
        /// <summary>
        /// Level row for the hero, fetched again on each SetSkillInfo call.
        /// </summary>
        private RefData.ActorLvl actorLv;
        /// <summary>
        /// Star level being viewed. The left and right buttons move it one step and are hidden at 0
        /// and at MaxStars, which keeps it in that range.
        /// </summary>
        private int curStarLevel;

        public GUIWndSubHeroPerSkillGrows(GUIMonoSubHeroPerSkillGrows _wnd) : base(_wnd)
        {
            _m_wPassiveSkill = new List<GUIWndSubSkillItem>();
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoActiveSkill)
            {
                // The active slot is optional; when the mono has none, no active skill is ever
                // set.
                _m_wActiveSkill = new GUIWndSubSkillItem(wnd.monoActiveSkill);
            }
            for (int i = 0; i < wnd.monoPassiveSkill.Count; i++)
            {
                GUIWndSubSkillItem item = new GUIWndSubSkillItem(wnd.monoPassiveSkill[i]);
                _m_wPassiveSkill.Add(item);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnLeft, OnClickLeft);
            ALUGUICommon.combineBtnClick(wnd.btnRight, OnClickRight);
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {
            // Turns the hero preview of GUIWndHeroInfoNEW back on as this panel closes.
            ALUGUICommon.setGameObjEnable(GUIWndHeroInfoNEW.instance.WndHeroPreview.getGameObj(), true);
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {
            if (_m_wActiveSkill != null)
            {
                _m_wActiveSkill.discard();
                _m_wActiveSkill = null;
            }
            // Each wrapper is discarded and its slot nulled before the list is cleared, so a later
            // _onWndInitDone starts from an empty list.
            for (int i = 0; i < _m_wPassiveSkill.Count; i++)
            {
                _m_wPassiveSkill[i].discard();
                _m_wPassiveSkill[i] = null;
            }
            _m_wPassiveSkill.Clear();
        }

        #region RegEvents

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickLeft(GameObject _go)
        {
            curStarLevel--;
            RefreshWnd();
        }

        private void OnClickRight(GameObject _go)
        {
            curStarLevel++;
            RefreshWnd();
        }

        #endregion

        /// <summary>
        /// Every part reads the same curStarLevel: skill items first, then the next-level labels,
        /// the buttons and the max-level switch.
        /// </summary>
        private void RefreshWnd()
        {
            SetSkillInfo();
            SetNextSkillInfo();
            SetButtonState();
            SetSwitchMaxSkillLevel();
        }

        public void SetData(DataHero _hero)
        {
            heroData = BizHero.GetDataHero(_hero.hero_id);
            // Starts the view at the hero's own star level; the two-argument overload starts at
            // any given level instead.
            curStarLevel = heroData.StarLevel;
            RefreshWnd();
        }

        /// <summary>
        /// 这个重载是客户端自己查看,比如查看下一级是什么效果
        /// </summary>
        /// <param name="_hero"></param>
        /// <param name="_starLevel"></param>
        public void SetData(DataHero _hero, int _starLevel)
        {
            heroData = BizHero.GetDataHero(_hero.hero_id);
            curStarLevel = _starLevel;
            RefreshWnd();
        }

        private void SetSkillInfo()
        {
            if (heroData == null)
            {
                return;
            }
            actorLv = RefData.ActorLvlTable.ActorLvlsByKey(heroData.hero_id);

            if (_m_wActiveSkill != null)
            {
                _m_wActiveSkill.SetActiveSkill(heroData.hero_id, curStarLevel);
            }
            // Slots beyond the hero's list are hidden. With three slots and a list of two, slots 0
            // and 1 show skills and slot 2 is hidden.
            for (int i = 0; i < _m_wPassiveSkill.Count; i++)
            {
                if (i < actorLv.StratocracySkillListLength)
                {
                    RefData.StratocracySkill skillData = RefData.StratocracySkillTable.StratocracySkillsByKey(actorLv.StratocracySkillList(i));
                    _m_wPassiveSkill[i].SetPassiveSkill(heroData.hero_id, skillData, curStarLevel, i);
                    _m_wPassiveSkill[i].showWnd();
                }
                else
                {
                    _m_wPassiveSkill[i].hideWnd();
                }
            }
        }

        private void SetNextSkillInfo()
        {
            // The labels show two above the current level, so at curStarLevel 0 the text reads
            // level 2. When curStarLevel equals MaxStars the method returns early, and
            // SetSwitchMaxSkillLevel hides both labels.
            int curStarLv = curStarLevel + 1;
            int levelForSkill = curStarLv + 1;
            if (curStarLv > DmConstant.MaxStars)
            {
                return;
            }
            ALUGUICommon.setLabelTxt(wnd.txtNextActiveSkillLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), levelForSkill));
            ALUGUICommon.setLabelTxt(wnd.txtNextPassiveSkillLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), levelForSkill));
        }

        private void SetButtonState()
        {
            ALUGUICommon.setGameObjEnable(wnd.btnLeft, curStarLevel != 0);
            ALUGUICommon.setGameObjEnable(wnd.btnRight, curStarLevel < DmConstant.MaxStars);
            // The counter is 1-based: with a MaxStars of 5, level 0 shows 1 of 6.
            ALUGUICommon.setLabelTxt(wnd.txtCurIndex, curStarLevel + 1);
            ALUGUICommon.setLabelTxt(wnd.txtTotalIndex, DmConstant.MaxStars + 1);
        }

        private void SetSwitchMaxSkillLevel()
        {
            ALUGUICommon.setGameObjEnable(wnd.txtNextActiveSkillLevel, (curStarLevel < DmConstant.MaxStars));
            ALUGUICommon.setGameObjEnable(wnd.txtNextPassiveSkillLevel, (curStarLevel < DmConstant.MaxStars));
        }
    }
}
