/*
 * Displays one level row of the building info grid. The grid calls setCurrentItemInfo and then
 * setItemInfo for each item. setItemInfo switches the row to its info layout and picks a
 * background. It then shows as many content text slots as the building has upgrade info keys,
 * fills them through the shared formatter, and sets the level label.
 */
using GarvaFen;
using Google.FlatBuffers;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
    public class GuiWndBuildingInfoItem : _ATALUGUIBasicGridItemWnd<GuiMonoBuildingInfoItem>
    {
        /// <summary>
        /// The formatter shared from the grid; it writes the text for each visible content slot.
        /// </summary>
        public _BuildingInfoWndInterface currentInfo;
        public GuiWndBuildingInfoItem(GuiMonoBuildingInfoItem _wnd) : base(_wnd)
        {
        }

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
                return;
        }
        public void setCurrentItemInfo(_BuildingInfoWndInterface info)
        {
            currentInfo = info;
        }


        public void setItemInfo(BaseBuildingModel info, IFlatbufferObject data, int index)
        {
            if (null == wnd || info == null)
                return;
            setBaseGo();
            // The one-based row level is compared with the building's level to choose the
            // highlighted background.
            setItemBg(info.Level, index + 1);
            setPartOneContent(info, data, index);
        }

        void setPartOneContent(BaseBuildingModel info, IFlatbufferObject data, int index)
        {

            if (null == wnd)
                return;
            // contentGoList is indexed with the same i as contentList, so it needs at least as
            // many entries.
            for (int i = 0; i < wnd.contentList.Count; i++)
            {
                Text temp = wnd.contentList[i];
                if (i < info.RefData.UpgradeInfoKeyLength)
                {
                    ALUGUICommon.setGameObjEnable(wnd.contentGoList[i], true);
                    // With no formatter, the slot is still shown but its text is left untouched.
                    if (null != currentInfo)
                    {
                        currentInfo.setPartOneContentInfo(data, temp, i, index);
                    }
                }
                else
                {
                    ALUGUICommon.setGameObjEnable(wnd.contentGoList[i], false);
                }
            }
            ALUGUICommon.setLabelTxt(wnd.levelTxt, index + 1);
        }

        void setBaseGo()
        {
            if (null == wnd)
                return;
            ALUGUICommon.setGameObjEnable(wnd.normalInfoTitleGo, false);
            ALUGUICommon.setGameObjEnable(wnd.extraInfoTitleGo, false);
            ALUGUICommon.setGameObjEnable(wnd.titleGo, false);
            ALUGUICommon.setGameObjEnable(wnd.infoGo, true);
        }

        void setItemBg(int level, int index)
        {
            if (null == wnd)
                return;
            // With the building at level 3, row 3 gets the selected background. Row 4 (4 % 2 = 0)
            // gets the base background, and row 5 gets the plural background.
            if (level == index)
            {
                ALUGUICommon.setGameObjEnable(wnd.selBgGo, true);
                ALUGUICommon.setGameObjEnable(wnd.baseBgGo, false);
                ALUGUICommon.setGameObjEnable(wnd.pluralBgGo, false);
            }
            else
            {
                int t = index % 2;
                ALUGUICommon.setGameObjEnable(wnd.selBgGo, false);
                ALUGUICommon.setGameObjEnable(wnd.baseBgGo, t == 0 ? true : false);
                ALUGUICommon.setGameObjEnable(wnd.pluralBgGo, t != 0 ? true : false);
            }
        }
    }
}
