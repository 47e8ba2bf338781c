/*
 * Fills one grid row for a city visit team. setItemInfo picks the team's strongest hero for the
 * icon, sets elapsed visit time, current and expected progress labels, the box name and icon, and
 * spreads each progress value over a row of sliders. While the row is shown, a once-per-second
 * timer message advances the elapsed time label. The sprite and hero icon wrappers are created in
 * _onWndInitDone, so setItemInfo relies on that having run.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    public class GuiWndVisitTeamGridItem : _ATALBasicUISubWnd<GuiMonoVisitTeamGridItem>
    {
        private WCGGuiWndSprite boxIcon;
        private GUIWndHeroIconItem wndHeroIcon;
        /// <summary>
        /// Elapsed visit seconds. They are seeded by setItemInfo and incremented by Update.
        /// </summary>
        private int time;

        public GuiWndVisitTeamGridItem(GuiMonoVisitTeamGridItem _wnd) : base(_wnd)
        {
        }

        protected override void _onDiscard()
        {
            if (boxIcon != null)
            {
                boxIcon.discard();
                boxIcon = null;
            }
        }

        protected override void _onHideWnd()
        {
            // Registration is paired with _onShowWnd, so the elapsed time only ticks while the row
            // is visible.
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, Update);
        }


        protected override void _onReset()
        {
            if (boxIcon != null)
            {
                boxIcon.discardTexture();
            }
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, Update);
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            boxIcon = new WCGGuiWndSprite(wnd.boxImg);
            wndHeroIcon = new GUIWndHeroIconItem(wnd.heroIcon);
        }

        /// <summary>
        /// Runs on each TimerInSecond message and adds one second to the label, starting from the
        /// value setItemInfo stored.
        /// </summary>
        private void Update(object _objs)
        {
            time++;
            ALUGUICommon.setLabelTxt(wnd.visitTimeTxt, TimeUtil.ConvertSecondsToStringByActivity(time));
        }

        public void setItemInfo(GC2GS.GC2GS_WorldCityVisitTeamInfo _info)
        {
            if (null == wnd)
            {
                return;
            }
            BattleTeamInfo teamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_info.getTeamId());
            if (teamInfo != null)
            {
                // The hero with the largest sum of Charm, Strength, Intellect and Physique is
                // chosen. Because the comparison is strict and starts at 0, ties keep the earlier
                // hero, and if no sum exceeds 0 (or the list is empty) a null hero is passed to
                // the icon.
                HeroModule.DataHero currHero = null;
                float currCharm = 0;
                for (int i = 0; i < teamInfo.HeroList.Count; i++)
                {
                    HeroModule.BoHeroAttribute heroAttr = HeroModule.BizHero.GetBoHeroAttribute(teamInfo.HeroList[i].HeroID);
                    if (heroAttr.Charm + heroAttr.Strength + heroAttr.Intellect + heroAttr.Physique > currCharm)
                    {
                        currCharm = heroAttr.Charm + heroAttr.Strength + heroAttr.Intellect + heroAttr.Physique;
                        currHero = HeroModule.BizHero.GetDataHero(teamInfo.HeroList[i].HeroID);
                    }
                }
                wndHeroIcon.SetItemInfo(currHero);
            }
            ALUGUICommon.setLabelTxt(wnd.visitTimeTxt, TimeUtil.ConvertSecondsToStringByActivity(_info.getHadVisitSec()));
            // Seeds the counter so later Update ticks continue from the server-reported seconds.
            this.time = _info.getHadVisitSec();
            ALUGUICommon.setLabelTxt(wnd.curRateTxt, _info.getCurProgress() + "%");
            ALUGUICommon.setLabelTxt(wnd.preRateTxt, _info.getExpectProgress() + "%");
            ALUGUICommon.setLabelTxt(wnd.boxNameTxt, GuiWndVisitTeam.GetVisitBoxName(_info.getExpectProgress() / 100f));
            boxIcon.setTexture(GuiWndVisitTeam.GetVisitBoxIcom(_info.getExpectProgress() / 100f));

            // Progress is in percent, and each slider holds 100 of it. For example, 250 gives 2.5:
            // slider 0 and slider 1 get 1.0, slider 2 gets 0.5, the rest get 0, and only slider 2
            // shows its handle. Any amount beyond the last slider is dropped. curIndex is clamped
            // up to Length, so progress at or past Length*100 shows no handle.
            float curRate = _info.getCurProgress() / 100f;
            int curIndex = Mathf.Clamp((int)curRate, 0, wnd.rateSldArray2.Length);
            for (int i = 0; i < wnd.rateSldArray2.Length; i++)
            {
                if (wnd.rateSldArray2[i].handleRect != null)
                {
                    wnd.rateSldArray2[i].handleRect.gameObject.SetActive(i == curIndex);
                }
                if (curRate > 1)
                {
                    wnd.rateSldArray2[i].value = 1.0f;
                    curRate--;
                }
                else
                {
                    wnd.rateSldArray2[i].value = curRate;
                    curRate = 0;
                }
            }

            // Same slider fill as above, applied to the expected progress and the second slider
            // row.
            float preRate = _info.getExpectProgress() / 100f;
            int preIndex = Mathf.Clamp((int)preRate, 0, wnd.rateSldArray.Length);
            for (int i = 0; i < wnd.rateSldArray.Length; i++)
            {
                if (wnd.rateSldArray[i].handleRect != null)
                {
                    wnd.rateSldArray[i].handleRect.gameObject.SetActive(i == preIndex);
                }
                if (preRate > 1)
                {
                    wnd.rateSldArray[i].value = 1.0f;
                    preRate--;
                }
                else
                {
                    wnd.rateSldArray[i].value = preRate;
                    preRate = 0;
                }
            }
        }
    }

}
