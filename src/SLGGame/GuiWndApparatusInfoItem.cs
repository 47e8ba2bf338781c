/*
 * Fills one row of the level table built by GuiWndApparatusInfoGird. setContent writes the cell
 * texts and the level number, shows the info layout instead of the title layout, and picks the row
 * background. The two private helpers apply the same layout and background rules on their own.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    public class GuiWndApparatusInfoItem : _ATALUGUIBasicGridItemWnd<GuiMonoBuildingInfoItem>
    {
        public GuiWndApparatusInfoItem(GuiMonoBuildingInfoItem _wnd)
            : base(_wnd)
        {
        }

        #region override

        protected override void _onDiscard()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }

        }

        #endregion

        #region method

        #endregion

        #region other

        public void setContent(string[] _contents,int _currentlevel,int _level)
        {
            if (null == wnd)
            {
                return;
            }

            // Labels are matched to contents by position. Labels beyond the content count are
            // hidden, and contents beyond the label count are not shown.
            for (var i = 0; i < wnd.contentList.Count; i++)
            {
                var item = wnd.contentList[i];
                if (i < _contents.Length)
                {
                    ALUGUICommon.setGameObjEnable(item, true);
                    ALUGUICommon.setLabelTxt(item, _contents[i]);
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(item, false);
                }
            }
            ALUGUICommon.setLabelTxt(wnd.levelTxt, _level);

            ALUGUICommon.setGameObjEnable(wnd.normalInfoTitleGo,false);
            ALUGUICommon.setGameObjEnable(wnd.extraInfoTitleGo, false);
            ALUGUICommon.setGameObjEnable(wnd.titleGo, false);
            ALUGUICommon.setGameObjEnable(wnd.infoGo, true);

            // The current level gets the selected background. Other rows alternate, with even
            // levels on baseBgGo and odd levels on pluralBgGo, so level 3 gets pluralBgGo.
            if (_currentlevel == _level)
            {
                ALUGUICommon.setGameObjEnable(wnd.selBgGo, true);
                ALUGUICommon.setGameObjEnable(wnd.baseBgGo, false);
                ALUGUICommon.setGameObjEnable(wnd.pluralBgGo, false);
            }
            else
            {
                var isplu = _level % 2;
                ALUGUICommon.setGameObjEnable(wnd.selBgGo, false);
                ALUGUICommon.setGameObjEnable(wnd.baseBgGo, isplu == 0);
                ALUGUICommon.setGameObjEnable(wnd.pluralBgGo, isplu != 0);
            }
        }

        /// <summary>
        /// True shows the title layout and hides the info layout, and false does the reverse; both
        /// extra title objects stay hidden either way.
        /// </summary>
        private void setBaseGo(bool _isTitle)
        {
            if (null == wnd)
            {
                return;
            }

            ALUGUICommon.setGameObjEnable(wnd.normalInfoTitleGo, false);
            ALUGUICommon.setGameObjEnable(wnd.extraInfoTitleGo, false);
            ALUGUICommon.setGameObjEnable(wnd.titleGo, _isTitle);
            ALUGUICommon.setGameObjEnable(wnd.infoGo, !_isTitle);
        }

        /// <summary>
        /// Same background rule as setContent, with the parity taken from index instead of the
        /// level.
        /// </summary>
        private void setItemBg(bool _isCurrent,int index)
        {
            if (null == wnd)
            {
                return;
            }
            if (_isCurrent)
            {
                ALUGUICommon.setGameObjEnable(wnd.selBgGo, true);
                ALUGUICommon.setGameObjEnable(wnd.baseBgGo, false);
                ALUGUICommon.setGameObjEnable(wnd.pluralBgGo, false);
            }
            else
            {
                var isplu = index % 2;
                ALUGUICommon.setGameObjEnable(wnd.selBgGo, false);
                ALUGUICommon.setGameObjEnable(wnd.baseBgGo, isplu == 0);
                ALUGUICommon.setGameObjEnable(wnd.pluralBgGo, isplu != 0);
            }
        }
        #endregion
    }
}
