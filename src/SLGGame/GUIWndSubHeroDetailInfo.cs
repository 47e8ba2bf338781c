/*
 * Fills a hero detail panel from reference tables for one hero ref id: attribute labels, the
 * active skill, the passive skill slots, the fate toggles and six evaluation sprites.
 * _onWndInitDone must run before SetData, because it creates the skill item wrappers and sprite
 * wrappers that SetData fills. Skill clicks go through OnClickSkill, which keeps a single
 * highlighted item and writes the description labels. Fate toggles call OnTogClicked with their
 * index, which reads the actorLv row stored by SetData. _onReset releases the sprite textures but
 * keeps their wrappers, while _onDiscard discards the wrappers and clears the fields.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndSubHeroDetailInfo : _ATALBasicUISubWnd<GUIMonoSubHeroDetailInfo>
    {
        private GUIWndSubSkillItem _m_wActiveSkill;
        private System.Collections.Generic.List<GUIWndSubSkillItem> _m_wPassiveSkill;
        /// <summary>
        /// The highlighted skill item; OnClickSkill turns off the previous frame before marking the
        /// new one, so only one frame is on through this path.
        /// </summary>
        private GUIWndSubSkillItem curSelectSkill;
        private WCGGuiWndSprite _m_wSptAtk;
        private WCGGuiWndSprite _m_wSptDef;
        private WCGGuiWndSprite _m_wSptAux;
        private WCGGuiWndSprite _m_wSptStrategy;
        private WCGGuiWndSprite _m_wSptInterior;
        private WCGGuiWndSprite _m_wSpCharm;

        /// <summary>
        /// Stored by SetData and read later by the fate toggle listeners, so those listeners depend
        /// on SetData having run first.
        /// </summary>
        private ActorLvl actorLv;

        public GUIWndSubHeroDetailInfo(GUIMonoSubHeroDetailInfo _wnd) : base(_wnd)
        {
            _m_wPassiveSkill = new System.Collections.Generic.List<GUIWndSubSkillItem>();
        }

        protected override void _onWndInitDone()
        {
            int i;
            if (null != wnd.monoActiveSkill)
            {
                _m_wActiveSkill = new GUIWndSubSkillItem(wnd.monoActiveSkill);
                _m_wActiveSkill._m_dClickItemDelegate = OnClickSkill;
            }
            GUIWndSubSkillItem wndItem;
            // One wrapper is made per passive skill component, in order, so wrapper i always
            // matches component i; SetData relies on this order.
            for (i = 0; i < wnd.monoPassiveSkill.Count; i++)
            {
                wndItem = new GUIWndSubSkillItem(wnd.monoPassiveSkill[i]);
                wndItem._m_dClickItemDelegate = OnClickSkill;
                _m_wPassiveSkill.Add(wndItem);
            }
            for (i = 0; i < wnd.togListFate.Count; i++)
            {
                // Copies the loop variable so that each listener keeps its own index; a C#
                // for-loop variable is shared by every iteration, so a captured i would read
                // togListFate.Count in every listener.
                int index = i;
                wnd.togListFate[i].onValueChanged.AddListener((bool _isOn) => { OnTogClicked(_isOn, index); });
            }
            if (null != wnd.imgEvaluateAtk)
            {
                _m_wSptAtk = new WCGGuiWndSprite(wnd.imgEvaluateAtk);
            }
            if (null != wnd.imgEvaluateDef)
            {
                _m_wSptDef = new WCGGuiWndSprite(wnd.imgEvaluateDef);
            }
            if (null != wnd.imgEvaluateAux)
            {
                _m_wSptAux = new WCGGuiWndSprite(wnd.imgEvaluateAux);
            }
            if (null != wnd.imgEvaluateStrategy)
            {
                _m_wSptStrategy = new WCGGuiWndSprite(wnd.imgEvaluateStrategy);
            }
            if (null != wnd.imgEvaluateInterior)
            {
                _m_wSptInterior = new WCGGuiWndSprite(wnd.imgEvaluateInterior);
            }
            if (null != wnd.imgEvaluateCharm)
            {
                _m_wSpCharm = new WCGGuiWndSprite(wnd.imgEvaluateCharm);
            }
        }
        protected override void _onShowWnd()
        {
        }
        protected override void _onHideWnd()
        {
        }
        /// <summary>
        /// Only the textures are released here; the wrappers stay so that a later SetData can load
        /// new ones into them.
        /// </summary>
        protected override void _onReset()
        {
            if (_m_wSptAtk != null)
            {
                _m_wSptAtk.discardTexture();
            }
            if (_m_wSptDef != null)
            {
                _m_wSptDef.discardTexture();
            }
            if (_m_wSptAux != null)
            {
                _m_wSptAux.discardTexture();
            }
            if (_m_wSptStrategy != null)
            {
                _m_wSptStrategy.discardTexture();
            }
            if (_m_wSptInterior != null)
            {
                _m_wSptInterior.discardTexture();
            }
            if (_m_wSpCharm != null)
            {
                _m_wSpCharm.discardTexture();
            }
        }
        protected override void _onDiscard()
        {
            if (_m_wSptAtk != null)
            {
                _m_wSptAtk.discard();
            }
            if (_m_wSptDef != null)
            {
                _m_wSptDef.discard();
            }
            if (_m_wSptAux != null)
            {
                _m_wSptAux.discard();
            }
            if (_m_wSptStrategy != null)
            {
                _m_wSptStrategy.discard();
            }
            if (_m_wSptInterior != null)
            {
                _m_wSptInterior.discard();
            }
            if (_m_wSpCharm != null)
            {
                _m_wSpCharm.discard();
            }
            _m_wSptAtk = null;
            _m_wSptDef = null;
            _m_wSptAux = null;
            _m_wSptStrategy = null;
            _m_wSptInterior = null;
            _m_wSpCharm = null;
        }

        /// <summary>
        /// Each call overwrites all labels and the selection, so calling it again with another id
        /// fully replaces the previous hero.
        /// </summary>
        public void SetData(int _heroRefId)
        {
            actorLv = ActorLvlTable.ActorLvlsByKey(_heroRefId);
            ALUGUICommon.setLabelTxt(wnd.txtStrength, actorLv.Strength);
            ALUGUICommon.setLabelTxt(wnd.txtIntellect, actorLv.Intellect);
            ALUGUICommon.setLabelTxt(wnd.txtPhysique, actorLv.Physique);
            ALUGUICommon.setLabelTxt(wnd.txtCharm, actorLv.Charm);
            // Takes the last id in the ActiveSkillId list (length 3 reads index 2) and shows that
            // skill at its Level minus one (Level 5 is passed as 4).
            SkillLevel skillLv = SkillLevelTable.SkillLevelsByKey(actorLv.ActiveSkillId(actorLv.ActiveSkillIdLength - 1));
            _m_wActiveSkill.SetActiveSkill(_heroRefId, skillLv.Level - 1, false);
            // Slot i is shown only if the hero has a stratocracy skill at index i; with 4 slots
            // and 2 skills, slots 0 and 1 are filled and slots 2 and 3 are hidden. Skills beyond
            // the slot count are not shown.
            for (int i = 0; i < _m_wPassiveSkill.Count; i++)
            {
                if (i < actorLv.StratocracySkillListLength)
                {
                    StratocracySkill stratocracySkill = StratocracySkillTable.StratocracySkillsByKey(actorLv.StratocracySkillList(i));
                    // Passes the skill's ScienceLvLimt minus one as the level and the slot index.
                    _m_wPassiveSkill[i].SetPassiveSkill(_heroRefId, stratocracySkill, stratocracySkill.ScienceLvLimt - 1, i, false, true);
                    _m_wPassiveSkill[i].showWnd();
                }
                else
                {
                    _m_wPassiveSkill[i].hideWnd();
                }
            }
            // Selects the active skill by default, so the description labels always start on it.
            OnClickSkill(_m_wActiveSkill);
            // Exactly one of the no-fate and fate objects is enabled, depending on whether the
            // hero has any fate ids.
            ALUGUICommon.setGameObjEnable(wnd.goNoFate, actorLv.FateIdLength == 0);
            ALUGUICommon.setGameObjEnable(wnd.goFate, actorLv.FateIdLength > 0);
            // Toggles past the hero's fate count are hidden, and their labels keep whatever text
            // they had before.
            for (int i = 0; i < wnd.togListFate.Count; i++)
            {
                if (i < actorLv.FateIdLength)
                {
                    FateDoc tmpFateDoc = FateDocTable.FateDocsByKey(actorLv.FateId(i));
                    ALUGUICommon.setLabelTxt(wnd.txtListFate[i], SLGLanguageSqlite.instance.GetLanguage(tmpFateDoc.FateName));
                }
                ALUGUICommon.setGameObjEnable(wnd.togListFate[i].gameObject, i < actorLv.FateIdLength);
            }
            // Turning toggle 0 on raises onValueChanged only if its value actually changes, so the
            // explicit call refreshes the fate labels even when toggle 0 was already on.
            if (actorLv.FateIdLength > 0)
            {
                wnd.togListFate[0].isOn = true;
                OnTogClicked(true, 0);
            }
            // Every existing evaluation sprite gets its texture from this actor row, with the same
            // first argument of 40000 and its own evaluation field; missing sprites are skipped.
            Actor refDataActor = ActorTable.ActorsByKey(_heroRefId);
            if (_m_wSptAtk != null)
            {
                _m_wSptAtk.setTexture(40000, refDataActor.ActorEvaluateAtk);
            }
            if (_m_wSptDef != null)
            {
                _m_wSptDef.setTexture(40000, refDataActor.ActorEvaluateDef);
            }
            if (_m_wSptAux != null)
            {
                _m_wSptAux.setTexture(40000, refDataActor.ActorEvaluateAux);
            }
            if (_m_wSptStrategy != null)
            {
                _m_wSptStrategy.setTexture(40000, refDataActor.ActorEvaluateStrategy);
            }
            if (_m_wSptInterior != null)
            {
                _m_wSptInterior.setTexture(40000, refDataActor.ActorEvaluateInterior);
            }
            if (_m_wSpCharm != null)
            {
                _m_wSpCharm.setTexture(40000, refDataActor.ActorEvaluateCharm);
            }
		}

        /// <summary>
        /// Updates the highlight and then writes the skill type, level, name and description from
        /// the item's own fields.
        /// </summary>
        private void OnClickSkill(GUIWndSubSkillItem _item)
        {
            if (curSelectSkill != null)
            {
                curSelectSkill.SetSelectFrame(false);
            }
            curSelectSkill = _item;
            curSelectSkill.SetSelectFrame(true);

			// The type label shows one of two language keys, chosen by the item's isActive flag.
			ALUGUICommon.setLabelTxt(wnd.txtSkillType, _item.isActive ? SLGLanguageSqlite.instance.getLanguage("$SlaySkill") : SLGLanguageSqlite.instance.getLanguage("$MilitaryPoliticalSkills"));
            // The level text is built from the localized "Level1" string and the item's lv.
            ALUGUICommon.setLabelTxt(wnd.txtSkillLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _item.lv));
            ALUGUICommon.setLabelTxt(wnd.txtSkillName, _item.name);
            ALUGUICommon.setLabelTxt(wnd.txtSkillDesc, _item.desc);
        }

        /// <summary>
        /// Produces the same condition and buff text as the index overload, but takes the fate row
        /// directly instead of looking it up through actorLv.
        /// </summary>
        private void OnTogClicked(bool _value, FateDoc _refdata)
        {
            if (_value)
            {
                UnityEngine.Debug.LogError(_refdata.Id);
                string[] names = new string[_refdata.HeroIdLength];
                for (int i = 0; i < _refdata.HeroIdLength; i++)
                {
                    Actor tmpActor = ActorTable.ActorsByKey(_refdata.HeroId(i));
                    names[i] = SLGLanguageSqlite.instance.GetLanguage(tmpActor.Name);
                }
                ALUGUICommon.setLabelTxt(wnd.txtFateCondition, string.Format(SLGLanguageSqlite.instance.GetLanguage("FateOwer"),
                    string.Join(SLGLanguageSqlite.instance.GetLanguage("NameSeparator"), names)));
                ALUGUICommon.setLabelTxt(wnd.txtFateBuff, TransitionUtil.GetScienceDesc(_refdata.ScienceValue, _refdata.SciencePlusType));
            }
        }

        /// <summary>
        /// Only a toggle turning on changes the labels; turning off leaves the last fate shown. The
        /// fate's hero names are looked up and localized, joined with the localized separator
        /// (three heroes give two separators), and placed into the "FateOwer" template.
        /// </summary>
        private void OnTogClicked(bool _value, int _index)
        {
            if (_value)
            {
                FateDoc _refdata = FateDocTable.FateDocsByKey(actorLv.FateId(_index));
                string[] names = new string[_refdata.HeroIdLength];
                for (var i = 0; i < _refdata.HeroIdLength; i++)
                {
                    Actor tmpActor = ActorTable.ActorsByKey(_refdata.HeroId(i));
                    names[i] = SLGLanguageSqlite.instance.GetLanguage(tmpActor.Name);
                }
                ALUGUICommon.setLabelTxt(wnd.txtFateCondition, string.Format(SLGLanguageSqlite.instance.GetLanguage("FateOwer"),
                   string.Join(SLGLanguageSqlite.instance.GetLanguage("NameSeparator"), names)));
                ALUGUICommon.setLabelTxt(wnd.txtFateBuff, TransitionUtil.GetScienceDesc(_refdata.ScienceValue, _refdata.SciencePlusType));
            }
        }
    }
}
