using GarvaFen;
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// Grid container for the talent bonus rows. RefreshListData builds one MasterSkillDoc per
    /// level, from 1 to ScienceLvLimt, and sets the item count. The base grid then calls
    /// _refreshItemwnd for each visible index, passing the row's doc, the talent's current level
    /// and the index. currentModel must be set before any row refreshes. The lifecycle hooks are
    /// empty.
    /// </summary>
    public class GuiWndPlayerTalentBonusGird : _AALUGUIBasicGridSubWnd<GUIMonoPlayerTalentBonusItem, GUIMonoPlayerTalentBonusGird, GUIWndPlayerTalentBonusItem>
    {
        List<MasterSkillDoc> infoList;
        LordItemModel currentModel;
       public GuiWndPlayerTalentBonusGird(GUIMonoPlayerTalentBonusGird _containerMono) : base(_containerMono)
        {
            infoList = new List<MasterSkillDoc>();
        }

        protected override GUIWndPlayerTalentBonusItem _createItemWnd(GUIMonoPlayerTalentBonusItem _itemMono)
        {
            GUIWndPlayerTalentBonusItem wnd = new GUIWndPlayerTalentBonusItem(_itemMono);
            return wnd;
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
            
        }

        public override void showWnd()
        {
            base.showWnd();
        }

        protected override void _refreshItemwnd(GUIWndPlayerTalentBonusItem _itemWnd, int _itemIdx)
        {
            if (null == infoList)
            {
                return;
            }

            // Indexes past the built list are left untouched.
            if(_itemIdx>=infoList.Count)
            {
                return;
            }
            var model = infoList[_itemIdx];
            // The current level is passed so the row can mark itself as current.
            _itemWnd.SetItemInfo(model, currentModel.RefData.ScienceLv, _itemIdx);
        }
        public void RefreshListData(LordItemModel model)
        {
            currentModel = model;
            // Scrolls back to the top before the list is rebuilt for the new talent.
            moveToTop();
            infoList.Clear();
            for (int i = 1; i <= model.TypeRefData.ScienceLvLimt; i++)
            {
                // Keys combine type id and level, e.g. type id 12 with a limit of 3 gives 1201,
                // 1202 and 1203.
                int tempId = model.TypeRefData.Id * 100 + i;
                var temp = MasterSkillDocTable.MasterSkillDocsByKey(tempId);
                infoList.Add(temp);
            }
            if (null == infoList)
            {
                setInitItemCount(0);
            }
            else
            {
                // The count equals ScienceLvLimt, or 0 when the limit is below 1.
                setInitItemCount(infoList.Count);
            }
        }
    }
}
