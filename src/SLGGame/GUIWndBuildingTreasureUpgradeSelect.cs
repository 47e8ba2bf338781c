/*
 * Lists the player's assigned artifacts, worn ones included, and opens the forge window in upgrade
 * mode for the one picked. Each show reloads and sorts the list into the grid and listens for
 * UPDATE_HERO_EQUIP_DETAIL messages until hide. A message carrying an item fills and shows the
 * detail sub-window, and one without an item hides it. The upgrade button builds a one-count
 * target from the picked artifact's promotion data.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndBuildingTreasureUpgradeSelect : SLGBasicUIWnd<GUIWndBuildingTreasureUpgradeSelect, GUIMonoBuildingTreasureUpgradeSelect>
    {
        #region 初始化与销毁

        public GUIWndBuildingTreasureUpgradeSelect() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoBuildingTreasureUpgradeSelect.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBuildingTreasureUpgradeSelect.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoGrid)
            {
                wndGrid = new GUIWndEquipInfoGrid(wnd.monoGrid);
            }
            
            if (null != wnd.monoSubArtifactDetail)
            {
                wndSubArtifactDetail = new GUIWndSubArtifactDetail(wnd.monoSubArtifactDetail);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnUpgrade, OnClickUpgrade);
        }

        protected override void _onShowWnd()
        {
            if (wndGrid != null)
            {
                wndGrid.showWnd();
            }
            
            List<EquipmentInfo> assignArtifactList = Singleton<ItemMgr>.instance.GetAssignArtifactListWithWear();
            // Sorted in place, so the grid receives the ordered list.
            ItemMgr.SortList(0, ref assignArtifactList);
            if (wndGrid != null)
            {
                wndGrid.Clear();
                wndGrid.setItemsList(assignArtifactList,EquipUsageType.ArtifactUpgrade);
            }
            // With no artifacts there is nothing to select, so the detail panel is hidden.
            if (assignArtifactList.Count == 0 && wndSubArtifactDetail != null)
            {
                wndSubArtifactDetail.hideWnd();
            }
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, OnUpdateEquipDetails);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, OnUpdateEquipDetails);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        private void OnClickClose(GameObject _go)
        {
            // Close goes through OnReturn rather than hideWnd.
            OnReturn();
        }
        
        private void OnClickUpgrade(GameObject _go)
        {
            if (curSelectItem == null)
            {
                // If nothing has been picked yet, the button does nothing.
                return;
            }

            EquipmentInfo targetInfo = new EquipmentInfo();
            // The target is the promoted artifact when PromotedId is set; a PromotedId of 0 means
            // the artifact's own refID is used.
            int clickId = curSelectItem.equipInfoRef.PromotedId == 0 ? curSelectItem.refID : curSelectItem.equipInfoRef.PromotedId;
            targetInfo.SetData(clickId, 1);
            GUIWndBuildingTreasureForge.instance.OpenWnd(ArtifactViewType.Upgrade, targetInfo);
        }

        private void OnUpdateEquipDetails(object _objs)
        {
            var item = (GUIWndEquipInfoItem)_objs;
            if (item.Info != null)
            {
                curSelectItem = item.Info;
                if (wndSubArtifactDetail != null)
                {
                    wndSubArtifactDetail.RefreshDetailView(curSelectItem);
                    wndSubArtifactDetail.showWnd();
                }
            }
            else if (wndSubArtifactDetail != null)
            {
                // A cell without Info hides the panel but leaves curSelectItem at its last value.
                wndSubArtifactDetail.hideWnd();
            }
          
        }

        #endregion

        private GUIWndEquipInfoGrid wndGrid;
        /// <summary>
        /// Not cleared on hide or reset, so it keeps the last pick across reopenings until a new
        /// grid message arrives.
        /// </summary>
        private EquipmentInfo curSelectItem;
        private List<EquipmentInfo> itemList;
        private GUIWndSubArtifactDetail wndSubArtifactDetail;
    }
}
