/*
 * A skill entry that is filled in one of three ways. SetData takes values from the caller;
 * SetActiveSkill reads a hero's active skill from the level tables; SetPassiveSkill reads a
 * stratocracy skill whose unlock depends on the hero's rank. Each sets the labels and icon, grays
 * or un-grays the icon and frame, and stores name, desc, lv and lock state in public fields. A
 * click passes the item to _m_dClickItemDelegate, so its owner can read those fields.
 * _onWndInitDone creates the icon wrapper and the text colors, so it must run before any setter.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Google.FlatBuffers;
using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using UnityEngine.EventSystems;
using XLua;

namespace SLGGame
{
    [Hotfix]
    public class GUIWndSubSkillItem : _ATALBasicUISubWnd<GUIMonoSubSkillItem>
    {
        /// <summary>
        /// Icon wrapper. It is null when the mono has no icon image, and every use checks for that.
        /// </summary>
        WCGGuiWndSprite _m_wIcon;

        /// <summary>
        /// Set by the owner. OnClick passes this item to it, and the handler can then read the
        /// public fields that describe what is shown.
        /// </summary>
        public Action<GUIWndSubSkillItem> _m_dClickItemDelegate;

        public bool isUnlock = false;
        public bool isActive = true;
        public int postionIndex;

        public ActorLvl actorLv;
        public StratocracySkill stratoSkill;

        public string name;
        public string desc;
        public int lv;

        public Color colorActivity;
        public Color colorStratocracy;
        public GUIWndSubSkillItem(GUIMonoSubSkillItem _wnd) :
            base(_wnd)
        { }

        #region _ATALBasicUISubWnd
        protected override void _onWndInitDone()
        {
            if (null != wnd.imgSkillIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgSkillIcon);
            }
            ALUGUICommon.combineBtnClick(wnd.btnGo, OnClick);

            // Name and description colors for unlocked skills; locked text uses gray.
            // SetPassiveSkill and SetTextColor read these values.
            colorActivity = new Color(0.24f, 0.19f, 0.12f);
            colorStratocracy = new Color(0.49f, 0.42f, 0.305f);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (_m_wIcon != null)
            {
                // Reset only drops the loaded texture and keeps the wrapper for reuse. Discard
                // releases the wrapper itself.
                _m_wIcon.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wIcon != null)
            {
                _m_wIcon.discard();
            }
            _m_wIcon = null;
        }
        #endregion

        void OnClick(GameObject _go)
        {
            if(_m_dClickItemDelegate != null)
            {
                _m_dClickItemDelegate(this);
            }
        }

        /// <summary>
        /// 用于普通武将技能或符文等级技能
        /// </summary>
        public void SetData(int _mainId, int _subId, string _name, string _desc, bool _isUnlock, int _lv)
        {
            // The lock state is used as given. When _isUnlock is false, the lock marker shows and
            // the icon and frame are grayed.
            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                _m_wIcon.setTexture(_mainId, _subId);
            }
            name = _name;
            desc = _desc;
            lv = _lv;
            isUnlock = _isUnlock;
            ALUGUICommon.setLabelTxt(wnd.txtSkillName, _name);
            ALUGUICommon.setLabelTxt(wnd.txtSkillDesc, _desc);
            ALUGUICommon.setLabelTxt(wnd.txtSkillLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _lv));
            ALUGUICommon.setGameObjEnable(wnd.goUnlock, !_isUnlock);
            if (isUnlock)
            {
                if (_m_wIcon != null) SLGGameCommonInfo.disgrayImage(_m_wIcon.image);
                SLGGameCommonInfo.disgrayImage(wnd.imgFrame);
            }
            else
            {
                if (_m_wIcon != null) SLGGameCommonInfo.grayImage(_m_wIcon.image);
                SLGGameCommonInfo.grayImage(wnd.imgFrame); 
            }
        }

        /// <summary>
        /// Finds the hero's level row by ref id, then the skill level by the active skill id for
        /// this star level. Its description arguments fill the localized description template.
        /// </summary>
        public void SetActiveSkill(int _heroRefId, int _starLevel, bool _showNextDetail = false)
        {
            isActive = true;

            actorLv = ActorLvlTable.ActorLvlsByKey(_heroRefId);
            SkillLevel skillLevel = SkillLevelTable.SkillLevelsByKey(actorLv.ActiveSkillId(_starLevel));
            string[] values = new string[skillLevel.DescArgsLength];
            for (int i = 0; i < skillLevel.DescArgsLength; i++)
            {
                values[i] = skillLevel.DescArgs(i).ToString();
                if (_showNextDetail)
                {
                    // No star exists past the max to compare with, so the preview is skipped
                    // there. Example: argument 10 whose next-star value is 12 becomes 10(->
                    // followed by 12 in green.
                    if (_starLevel != GeneralTable.Instance.CurrentMaxHeroStar)
                    {
                        SkillLevel skillLevelNext = SkillLevelTable.SkillLevelsByKey(actorLv.ActiveSkillId(_starLevel + 1));
                        if (skillLevel.DescArgs(i) != skillLevelNext.DescArgs(i))
                        {
                            values[i] = StringUtil.StringBuild(values[i], "(->", DmConstant.DmColorStringGreen, skillLevelNext.DescArgs(i), DmConstant.DmColorEnd, ")");
                        }
                    }
                }
            }

            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                _m_wIcon.setTexture(skillLevel.Icon(0).Value.MainId, skillLevel.Icon(0).Value.SubId);
            }
            ALUGUICommon.setLabelTxt(wnd.txtSkillName, SLGLanguageSqlite.instance.GetLanguage(skillLevel.Name));
            ALUGUICommon.setLabelTxt(wnd.txtSkillDesc, SLGLanguageSqlite.instance.getLanguage(skillLevel.Desc, values));
            ALUGUICommon.setLabelTxt(wnd.txtSkillLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), skillLevel.Level));
            // Active skills are shown as available: the lock marker is hidden and the icon and
            // frame are un-grayed.
            ALUGUICommon.setGameObjEnable(wnd.goUnlock, false);
            isUnlock = false;
            name = SLGLanguageSqlite.instance.GetLanguage(skillLevel.Name);
            desc =  SLGLanguageSqlite.instance.getLanguage(skillLevel.Desc, values);
            lv = skillLevel.Level;
            if (_m_wIcon != null) SLGGameCommonInfo.disgrayImage(_m_wIcon.image);
            SLGGameCommonInfo.disgrayImage(wnd.imgFrame);
        }

        /// <summary>
        /// The entry counts as unlocked when the max-rune display flag is set. Otherwise the hero's
        /// RundStage must reach the rank limit that GeneralTable gives for this position index.
        /// </summary>
        public void SetPassiveSkill(int _heroRefId, StratocracySkill _stratoSkill, int _starLevel, int _postionIndex, bool _showNextDetail = false, bool _isMaxRuneLevelShow = false)
        {
            isActive = false;
            stratoSkill = _stratoSkill;
            postionIndex = _postionIndex;
            if (_isMaxRuneLevelShow)
            {
                isUnlock = true;
            }
            else
            {
                DataHero dataHero = BizHero.GetDataHero(_heroRefId);
                isUnlock = dataHero.RundStage >= GeneralTable.Instance.StratocracySkillLimitByRank(_postionIndex);
            }

            //NOTE：显示的等级需加一
            int lv = _starLevel + 1;
            string values = string.Empty;
            // The science key is the skill id times 100 plus the shown level. Example: id 12 at
            // star 2 gives level 3 and key 1203, and the next-level preview uses 1204.
            values = TransitionUtil.GetScienceDescValue(_stratoSkill.Id * 100 + lv, _stratoSkill.SciencePlusType);

            if (_showNextDetail)
            {
                if (_starLevel != GeneralTable.Instance.CurrentMaxHeroStar)
                {
                    values = StringUtil.StringBuild(values, "(->", DmConstant.DmColorStringGreen, TransitionUtil.GetScienceDescValue(_stratoSkill.Id * 100 + lv + 1, _stratoSkill.SciencePlusType), DmConstant.DmColorEnd, ")");
                }
            }

            if (_m_wIcon != null)
            {
                _m_wIcon.showWnd();
                _m_wIcon.setTexture(_stratoSkill.ScienceIcon(0).Value.MainId, _stratoSkill.ScienceIcon(0).Value.SubId);
            }
            ALUGUICommon.setLabelTxt(wnd.txtSkillName, SLGLanguageSqlite.instance.GetLanguage(_stratoSkill.ScienceName));
            ALUGUICommon.setLabelTxt(wnd.txtSkillDesc, SLGLanguageSqlite.instance.getLanguage(_stratoSkill.ScienceIntroduce, values));
            ALUGUICommon.setLabelTxt(wnd.txtSkillLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), lv));
            ALUGUICommon.setGameObjEnable(wnd.goUnlock, !isUnlock);
            name = SLGLanguageSqlite.instance.GetLanguage(_stratoSkill.ScienceName);
            desc = string.Format(SLGLanguageSqlite.instance.GetLanguage(_stratoSkill.ScienceIntroduce), values);
            // The local lv hides the field, so this. is needed to store the shown level.
            this.lv = lv;

            // Locked entries get gray text and grayed images, the same rule SetTextColor applies.
            if (null != wnd.txtSkillName)
                wnd.txtSkillName.color = isUnlock ? colorActivity : Color.gray;

            if (null != wnd.txtSkillDesc)
                wnd.txtSkillDesc.color = isUnlock ? colorStratocracy : Color.gray;

            if (isUnlock)
            {
                if (_m_wIcon != null) SLGGameCommonInfo.disgrayImage(_m_wIcon.image);
                SLGGameCommonInfo.disgrayImage(wnd.imgFrame);
            }
            else
            {
                if (_m_wIcon != null) SLGGameCommonInfo.grayImage(_m_wIcon.image);
                SLGGameCommonInfo.grayImage(wnd.imgFrame);
            }
        }
        /// <summary>
        /// Shows or hides the selection highlight object.
        /// </summary>
        public void SetSelectFrame(bool _isSelect)
        {
            ALUGUICommon.setGameObjEnable(wnd.btnSelectGo, _isSelect);
        }

        /// <summary>
        /// Applies the locked or unlocked look to the text and images without reloading any skill
        /// data.
        /// </summary>
        public void SetTextColor(bool _isUnlock)
        {
            if (null != wnd.txtSkillName)
                wnd.txtSkillName.color = _isUnlock ? colorActivity : Color.gray;

            if (null != wnd.txtSkillDesc)
                wnd.txtSkillDesc.color = _isUnlock ? colorStratocracy : Color.gray;

            if (_isUnlock)
            {
                if (_m_wIcon != null) SLGGameCommonInfo.disgrayImage(_m_wIcon.image);
                SLGGameCommonInfo.disgrayImage(wnd.imgFrame);
            }
            else
            {
                if (_m_wIcon != null) SLGGameCommonInfo.grayImage(_m_wIcon.image);
                SLGGameCommonInfo.grayImage(wnd.imgFrame);
            }
        }
    }
}
