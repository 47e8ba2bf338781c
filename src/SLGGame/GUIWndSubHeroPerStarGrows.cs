/*
 * Shows the cumulative attribute bonuses a hero gains at a chosen star level, beside the totals
 * for the following level, and lets the player step through levels with left and right buttons.
 * SetData stores the hero id and level, and each step runs RefreshHeroStarInfo. That method lights
 * the star icons and sets the buttons, then fills the current and next columns by summing
 * HeroStarTable rows from star 0 upward. The ani field holds the one star animation now playing.
 * _onShowWnd, SetStarLevel and _onHideWnd each rewind it to its first frame and stop it before
 * starting another or closing.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndSubHeroPerStarGrows : _ATALBasicUISubWnd<GUIMonoSubHeroPerStarGrows>
    {
        /// <summary>
        /// Key part for HeroStarTable rows; it is combined with a star level through
        /// TransitionUtil.GetHeroStarID.
        /// </summary>
        private int heroID;
        private int curStarLevel;
        /// <summary>
        /// Animation on the star icon at index curStarLevel, or null when none is playing.
        /// </summary>
        private Animation ani;
        public GUIWndSubHeroPerStarGrows(GUIMonoSubHeroPerStarGrows _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnLeft, OnClickLeft);
            ALUGUICommon.combineBtnClick(wnd.btnRight, OnClickRight);
        }

        protected override void _onShowWnd()
        {
            // Rewinds every star icon's animation so only the one at curStarLevel plays. At or
            // above CurrentMaxHeroStar, no animation is started.
            if(curStarLevel < RefData.GeneralTable.Instance.CurrentMaxHeroStar)
            {
                for (int i = 0; i < wnd.goNextStars.Count; ++i)
                {
                    // 对动画复位
                    // 第一次进入界面，会发生下一颗星点亮动画
                    Animation anim = wnd.goNextStars[i].GetComponent<Animation>();
                    if (anim != null)
                    {
                        // Setting time to 0, sampling, then stopping leaves the icon drawn at the
                        // animation's first frame rather than wherever it last stopped.
                        anim["HeroUpgradeStar2"].time = 0;
                        anim.Sample();
                        anim.Stop();                        
                    }
                }

                ani = wnd.goNextStars[curStarLevel].GetComponent<Animation>();
                if (null != ani)
                {
                    ani.Play("HeroUpgradeStar2");
                }
            }
        }

        protected override void _onHideWnd()
        {
            // Turns the hero preview of GUIWndHeroInfoNEW back on as this panel closes. It also
            // rewinds the playing animation so it starts fresh the next time.
            ALUGUICommon.setGameObjEnable(GUIWndHeroInfoNEW.instance.WndHeroPreview.getGameObj(), true);

            if (null != ani)
            {
                ani["HeroUpgradeStar2"].time = 0;
                ani.Sample();
                ani.Stop();

                ani = null;
            }
        }

        protected override void _onReset()
        {

        }

        protected override void _onDiscard()
        {

        }

        #region RegEvents

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        private void OnClickLeft(GameObject _go)
        {
            curStarLevel--;
            RefreshHeroStarInfo();
        }

        private void OnClickRight(GameObject _go)
        {
            curStarLevel++;
            RefreshHeroStarInfo();
        }

        #endregion

        public void SetData(int _heroID, int _starLevel)
        {
            heroID = _heroID;
            curStarLevel = _starLevel;
            RefreshHeroStarInfo();
        }

        private void RefreshHeroStarInfo()
        {
            SetStarLevel();
            SetButtonState();

            // The current column shows running totals. Percentage attributes are stored in
            // hundredths, so a summed crit of 150 shows as "+1.5%". Anger and troops show as whole
            // sums with no division.
            var curRefData = RefData.HeroStarTable.HeroStarsByKey(TransitionUtil.GetHeroStarID(heroID, curStarLevel));

            ALUGUICommon.setLabelTxt(wnd.txtCurCrit, StringUtil.StringBuild("+", (GetAdditionValue(curRefData, RefData.EnumAttribute.critValue) / 100f).ToString("0.##"), "%"));
            ALUGUICommon.setLabelTxt(wnd.txtCurPercision, StringUtil.StringBuild("+", (GetAdditionValue(curRefData, RefData.EnumAttribute.percisionValue) / 100f).ToString("0.##"), "%"));
            ALUGUICommon.setLabelTxt(wnd.txtCurCritResist, StringUtil.StringBuild("+", (GetAdditionValue(curRefData, RefData.EnumAttribute.critResistValue) / 100f).ToString("0.##"), "%"));
            ALUGUICommon.setLabelTxt(wnd.txtCurDodge, StringUtil.StringBuild("+", (GetAdditionValue(curRefData, RefData.EnumAttribute.dodgeValue) / 100f).ToString("0.##"), "%"));
            ALUGUICommon.setLabelTxt(wnd.txtCurAnger, StringUtil.StringBuild("+", GetAdditionValue(curRefData, RefData.EnumAttribute.anger)));
            ALUGUICommon.setLabelTxt(wnd.txtCurTroops, StringUtil.StringBuild("+", GetAdditionValue(curRefData, RefData.EnumAttribute.troops)));

            // The top level is found by the missing next row in HeroStarTable, not by MaxStars. So
            // the next-level labels hide at the same level where Right is hidden.
            bool isStarLevelMax = !RefData.HeroStarTable.ContainsKey(TransitionUtil.GetHeroStarID(heroID, curStarLevel + 1));
            // Enables all next-level labels before SetLabelTxt runs. SetLabelTxt only hides labels
            // and never turns them back on, so this order is what brings a hidden label back on a
            // later step.
            RefreshPanel(isStarLevelMax);

            if (isStarLevelMax)
            {
                return;
            }

            var nextRefData = RefData.HeroStarTable.HeroStarsByKey(TransitionUtil.GetHeroStarID(heroID, curStarLevel + 1));
            // 填充下一级属性
            SetLabelTxt(wnd.txtNextCrit, nextRefData.CritValue , nextRefData , RefData.EnumAttribute.critValue);
            SetLabelTxt(wnd.txtNextPercision, nextRefData.PercisionValue , nextRefData , RefData.EnumAttribute.percisionValue);
            SetLabelTxt(wnd.txtNextCritResist, nextRefData.CritResistValue , nextRefData , RefData.EnumAttribute.critResistValue);
            SetLabelTxt(wnd.txtNextDodge, nextRefData.DodgeValue , nextRefData , RefData.EnumAttribute.dodgeValue);
            SetLabelTxt(wnd.txtNextAnger, nextRefData.Anger , nextRefData , RefData.EnumAttribute.anger, false);
            SetLabelTxt(wnd.txtNextTroops, nextRefData.Troops , nextRefData , RefData.EnumAttribute.troops , false);
        }

        /// <summary>
        /// Hides the label when the next row adds nothing to this attribute; _value is that row's
        /// own increment, not the total. Otherwise it shows the running total through that row, as
        /// a percent or as a plain number.
        /// </summary>
        private void SetLabelTxt(Text _text, float _value, RefData.HeroStar _refData, RefData.EnumAttribute _attrType, bool _percent = true)
        {
            string tagStr = _percent ? "%" : string.Empty;
            if (_value == 0)
            {
                ALUGUICommon.setGameObjEnable(_text, false);
            }
            else
            {
                ALUGUICommon.setLabelTxt(_text, _percent ? StringUtil.StringBuild((GetAdditionValue(_refData, _attrType) / 100f).ToString("0.##"), tagStr) : GetAdditionValue(_refData, _attrType).ToString());
            }
        }

        /// <summary>
        /// 获取所有的加成属性
        /// </summary>
        /// <param name="_refData"></param>
        /// <param name="_attrType"></param>
        /// <returns></returns>
        private float GetAdditionValue(RefData.HeroStar _refData, RefData.EnumAttribute _attrType)
        {
            float value = 0;
            // Sums every row from star 0 through the row's StarLv, so each row holds only its own
            // increment. For example, crit of 100, 50 and 0 at stars 0, 1 and 2 gives 150 at star
            // 2.
            for (int i = 0; i <= _refData.StarLv; ++i)
            {
                var starData = RefData.HeroStarTable.HeroStarsByKey(TransitionUtil.GetHeroStarID(heroID, i));
                switch (_attrType)
                {
                    case RefData.EnumAttribute.critValue:
                        value += starData.CritValue;
                        break;
                    case RefData.EnumAttribute.percisionValue:
                        value += starData.PercisionValue;
                        break;
                    case RefData.EnumAttribute.critResistValue:
                        value += starData.CritResistValue;
                        break;
                    case RefData.EnumAttribute.dodgeValue:
                        value += starData.DodgeValue;
                        break;
                    case RefData.EnumAttribute.anger:
                        value += starData.Anger;
                        break;
                    case RefData.EnumAttribute.troops:
                        value += starData.Troops;
                        break;
                }
            }

            return value;
        }

        private void SetStarLevel()
        {
            for (int i = 0; i < wnd.goNextStars.Count; i++)
            {
                // Icons with index up to curStarLevel are shown. At level 2, icons 0, 1 and 2 are
                // on and the rest are off.
                ALUGUICommon.setGameObjEnable(wnd.goNextStars[i], i < curStarLevel + 1);
            }
            // 对属性值未更新之前，gameobject的动画复位
            if (null != ani)
            {
                ani["HeroUpgradeStar2"].time = 0;
                ani.Sample();
                ani.Stop();
                ani = null;
            }
            if (curStarLevel < RefData.GeneralTable.Instance.CurrentMaxHeroStar)
            {
                // Guards the list before indexing it; curStarLevel must also be a valid index into
                // goNextStars.
                if (wnd.goNextStars == null || wnd.goNextStars.Count == 0) return;
                ani = wnd.goNextStars[curStarLevel].GetComponent<Animation>();
                if (null != ani)
                {
                    ani.Play("HeroUpgradeStar2");
                }
            }
            
        }

        private void SetButtonState()
        {
            ALUGUICommon.setGameObjEnable(wnd.btnLeft, curStarLevel != 0);
            // Right appears only while the level is below MaxStars and a row for the next level
            // exists, which matches isStarLevelMax in RefreshHeroStarInfo.
            ALUGUICommon.setGameObjEnable(wnd.btnRight, curStarLevel < DmConstant.MaxStars && RefData.HeroStarTable.ContainsKey(TransitionUtil.GetHeroStarID(heroID, curStarLevel + 1)));
            // Unlike the skill panel, this counter shows curStarLevel and MaxStars as they are,
            // without adding one.
            ALUGUICommon.setLabelTxt(wnd.txtCurIndex, curStarLevel);
            ALUGUICommon.setLabelTxt(wnd.txtTotalIndex, DmConstant.MaxStars);
        }

        private void RefreshPanel(bool _isStarLevelMax)
        {
            ALUGUICommon.setGameObjEnable(wnd.txtNextCrit, !_isStarLevelMax);
            ALUGUICommon.setGameObjEnable(wnd.txtNextPercision, !_isStarLevelMax);
            ALUGUICommon.setGameObjEnable(wnd.txtNextCritResist, !_isStarLevelMax);
            ALUGUICommon.setGameObjEnable(wnd.txtNextDodge, !_isStarLevelMax);
            ALUGUICommon.setGameObjEnable(wnd.txtNextAnger, !_isStarLevelMax);
            ALUGUICommon.setGameObjEnable(wnd.txtNextTroops, !_isStarLevelMax);
        }
    }
}
