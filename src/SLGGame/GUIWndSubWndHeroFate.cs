/*
 * Shows the fate entries of the current hero as a row of toggles, each backed by a detail panel
 * sized for the number of heroes in that fate. OpenSubWnd takes the hero from the hero info window
 * and shows this window. Showing rebuilds everything through SetData and starts listening for
 * SELECT_HERO_CHANGE, which rebuilds for the new hero until the window is hidden. Panels are
 * cloned from one template per fate size and kept in one pool per size, so later rebuilds reuse
 * them. wndHeroFate holds the panels of the current build, indexed like the toggles, and
 * OnClickToggle shows the panel whose toggle is on.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndSubWndHeroFate : _ATALBasicUISubWnd<GUIMonoSubWndHeroFate>
    {
        #region M & F

        /// <summary>
        /// Hero id whose fates are shown; set by OpenSubWnd or by the hero change message before
        /// SetData runs.
        /// </summary>
        private int selectHeroId;

        /// <summary>
        /// Panels used in the current build, at the same index as their toggle; the other three
        /// lists are pools per fate size that only grow.
        /// </summary>
        private List<GUIWndSubHeroFate> wndHeroFate;
        private List<GUIWndSubHeroFate> wndHeroFateTwo;
        private List<GUIWndSubHeroFate> wndHeroFateThree;
        private List<GUIWndSubHeroFate> wndHeroFateFour;

        #endregion

        #region 构造函数

        public GUIWndSubWndHeroFate(GUIMonoSubWndHeroFate _wnd) : base(_wnd)
        {
            wndHeroFate = new List<GUIWndSubHeroFate>();
            wndHeroFateTwo = new List<GUIWndSubHeroFate>();
            wndHeroFateThree = new List<GUIWndSubHeroFate>();
            wndHeroFateFour = new List<GUIWndSubHeroFate>();
        }

        #endregion

        #region 生命周期

        protected override void _onWndInitDone()
        {
            for (int i = 0; i < wnd.togListFate.Count; i++)
            {
                // One handler serves all toggles; it rescans every toggle instead of knowing which
                // one changed.
                wnd.togListFate[i].onValueChanged.AddListener(OnClickToggle);
            }
        }

        protected override void _onShowWnd()
        {
            SetData();
            SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_HERO_CHANGE, OnChangeHero);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.SELECT_HERO_CHANGE, OnChangeHero);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        #endregion

        #region 设置数据

        /// <summary>
        /// 设置界面数据
        /// </summary>
        public void SetData()
        {
            // Panels from the previous build are hidden and their toggles cleared before the list
            // is emptied, so no stale panel stays visible.
            for (int i = 0; i < wndHeroFate.Count; i++)
            {
                wndHeroFate[i].hideWnd();
                wnd.togListFate[i].isOn = false;
            }

            // Fates are read from the level table row keyed by the hero id, and fate slot j maps
            // to toggle j.
            var heroLvlRef = ActorLvlTable.ActorLvlsByKey(selectHeroId);

            wndHeroFate.Clear();

            GUIWndSubHeroFate wndTemp = null;
            // Pool cursors restart at zero on each build, so existing panels are reused first;
            // e.g. if the last hero used two two-hero panels and this one needs three, only the
            // third is cloned.
            int curHeroFateTwoIndex = 0;
            int curHeroFateThreeIndex = 0;
            int curHeroFateFourIndex = 0;

            for (int j = 0; j < wnd.togListFate.Count; j++)
            {
                if (j < heroLvlRef.FateIdLength)
                {
                    var heroFate = FateDocTable.FateDocsByKey(heroLvlRef.FateId(j));

                    // The number of heroes a fate lists is cast to HeroFateNumType to pick which
                    // template and pool serve it.
                    HeroFateNumType heroFateType = (HeroFateNumType)heroFate.HeroIdLength;

                    switch (heroFateType)
                    {
                        case HeroFateNumType.TwoFate:
                            if (curHeroFateTwoIndex >= wndHeroFateTwo.Count)
                            {
                                wndTemp = addItemWnd(wnd.monoHeroFateTwo, heroFateType);
                                if (wndTemp == null) continue;
                                wndHeroFateTwo.Add(wndTemp);
                            }
                            wndTemp = wndHeroFateTwo[curHeroFateTwoIndex];
                            wndTemp.SetData(heroFate);
                            curHeroFateTwoIndex++;
                            break;
                        case HeroFateNumType.ThreeFate:
                            if (curHeroFateThreeIndex >= wndHeroFateThree.Count)
                            {
                                wndTemp = addItemWnd(wnd.monoHeroFateThree, heroFateType);
                                if (wndTemp == null) continue;
                                wndHeroFateThree.Add(wndTemp);
                            }
                            wndTemp = wndHeroFateThree[curHeroFateThreeIndex];
                            wndTemp.SetData(heroFate);
                            curHeroFateThreeIndex++;
                            break;
                        case HeroFateNumType.FourFate:
                            if (curHeroFateFourIndex >= wndHeroFateFour.Count)
                            {
                                wndTemp = addItemWnd(wnd.monoHeroFateFour, heroFateType);
                                if (wndTemp == null) continue;
                                wndHeroFateFour.Add(wndTemp);
                            }
                            wndTemp = wndHeroFateFour[curHeroFateFourIndex];
                            wndTemp.SetData(heroFate);
                            curHeroFateFourIndex++;
                            break;
                    }

                    wndHeroFate.Add(wndTemp);

                    ALUGUICommon.setLabelTxt(wnd.txtListFate[j], SLGLanguageSqlite.instance.GetLanguage(heroFate.FateName));
                    // Toggles that have a fate are shown and marked activated or not; slots past
                    // the hero's fate count are hidden.
                    ALUGUICommon.setGameObjEnable(wnd.togListFate[j].gameObject);
                    ALUGUICommon.setGameObjEnable(wnd.goActivationSign[j], IsActivationFate(heroFate));
                    ALUGUICommon.setGameObjEnable(wnd.goInactivatedSign[j], !IsActivationFate(heroFate));
                }
                else
                {
                    ALUGUICommon.setGameObjDisable(wnd.togListFate[j].gameObject);
                }
            }
       
            // The first panel is opened and its toggle checked by default; a hero with no fates
            // only logs an error.
            if (wndHeroFate.Count > 0)
            {
                wndHeroFate[0].showWnd();
                wnd.togListFate[0].isOn = true;
            }
            else
            {
                Debug.LogError("英雄ID：" + selectHeroId + " 没有配置天命ID");
            }
        }

        /// <summary>
        /// 增加子集
        /// </summary>
        /// <returns></returns>
        private GUIWndSubHeroFate addItemWnd(GUIMonoSubHeroFate _mono, HeroFateNumType _type)
        {
            // The template is copied and placed under goParent. Its local x and y are kept, z is
            // forced to 0 and scale is reset to one, because reparenting keeps the world position
            // and so changes these local values.
            GUIMonoSubHeroFate monoItemWnd = Object.Instantiate<GUIMonoSubHeroFate>(_mono);

            var wndItemWnd = new GUIWndSubHeroFate(monoItemWnd, _type);

            var newVec3 = new Vector3(wndItemWnd.wnd.transform.localPosition.x, wndItemWnd.wnd.transform.localPosition.y, 0);

            wndItemWnd.wnd.transform.SetParent(wnd.goParent.transform);

            wndItemWnd.wnd.GetComponent<RectTransform>().anchoredPosition3D = newVec3;

            wndItemWnd.wnd.transform.localScale = Vector3.one;

            return wndItemWnd;
        }

        #endregion

        #region func

        private void OnClickToggle(bool _value)
        {
            // Only a toggle turning on triggers work. Then each active toggle's panel is shown or
            // hidden to match, relying on wndHeroFate having an entry at each active toggle's
            // index.
            if (_value)
            {
                for (int i = 0; i < wnd.togListFate.Count; i++)
                {
                    if (wnd.togListFate[i].IsActive())
                    {
                        if (wnd.togListFate[i].isOn)
                        {
                            wndHeroFate[i].showWnd();
                        }
                        else
                        {
                            wndHeroFate[i].hideWnd();
                        }
                    }
                }
            }
        }

        private void OnChangeHero(object _objs)
        {
            // The message carries the new hero id as an SlgMsgInt.
            selectHeroId = ((SlgMsgInt)_objs).value;
            SetData();
        }

        public bool IsActivationFate(FateDoc _fateRef)
        {
            // A fate counts as activated only when the player owns every hero it lists; a fate
            // that lists no heroes counts as activated.
            bool ret = true;

            for (int i = 0; i < _fateRef.HeroIdLength; i++)
            {
                if (!HeroModule.BizHero.IsHaveHero(_fateRef.HeroId(i)))
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        public void OpenSubWnd()
        {
            // The id must be set before showWnd, because showing calls SetData for selectHeroId.
            selectHeroId = GUIWndHeroInfoNEW.instance.CurHeroData.hero_id;
            showWnd();
        }

        #endregion
    }
}
