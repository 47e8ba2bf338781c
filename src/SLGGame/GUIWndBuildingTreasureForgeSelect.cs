/*
 * Shows every artifact of one quality in a grid and lets the player pick one to forge. Quality
 * tabs are built once in _onWndInitDone. Each show restores the last tab saved under the local key
 * "TreasureTogSelect". Picking a tab saves it again, rebuilds itemList from the item table and
 * refills the grid. A grid pick arrives as an UPDATE_HERO_EQUIP_DETAIL message, handled only
 * between show and hide, and sets curSelectItem for RefreshDetails and the forge button; unlock
 * state compares the forge building's level with the level the item requires.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndBuildingTreasureForgeSelect : SLGBasicUIWnd<GUIWndBuildingTreasureForgeSelect, GUIMonoBuildingTreasureForgeSelect>
    {
        #region 初始化与销毁

        public GUIWndBuildingTreasureForgeSelect() : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoBuildingTreasureForgeSelect.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoBuildingTreasureForgeSelect.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            //TabList
            _m_lTabList = new List<GUIWndTreasureQualityTog>();
            if (wnd.togList != null)
            {
                for (int i = 0; i < wnd.togList.Count; i++)
                {
                    var curTab = new GUIWndTreasureQualityTog(wnd.togList[i]);
                    // Clicking any tab goes through SetSelectTab, which deselects the previous tab
                    // before selecting this one.
                    curTab.clickSelectDelegate = SetSelectTab;
                    _m_lTabList.Add(curTab);
                }
            }
            if (null != wnd.monoGrid)
            {
                wndGrid = new GUIWndEquipInfoGrid(wnd.monoGrid);
            }
            
            if (null != wnd.monoItem)
            {
                wndItem = new GUIWndBackpackItem(wnd.monoItem);
            }
            
            
            if (wnd.upgradeAttributeList != null)
            {
                _m_lUpgradeAttributeList = new List<GUIWndAttribute>();
                for (int i = 0; i < wnd.upgradeAttributeList.Count; i++)
                {
                    _m_lUpgradeAttributeList.Add(new GUIWndAttribute(wnd.upgradeAttributeList[i]));
                    // Each attribute slot starts with empty description strings; RefreshDetails
                    // later fills or hides it for the selected item.
                    _m_lUpgradeAttributeList[i].SetDesc(string.Empty, string.Empty);
                }
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnForge, OnClickForge);

        }

        protected override void _onShowWnd()
        {
            if (wndGrid != null)
            {
                wndGrid.showWnd();
            }
            
            string localTab = LocalSave.GetString("TreasureTogSelect");
            // On a first show with nothing saved, the red tab is chosen and stored, so later shows
            // take the else branch.
            if (string.Empty == localTab)
            {
                curSelectTab = _m_lTabList.Find(x => x.tabType == RefData.EnumQuality.red);
                LocalSave.SetString("TreasureTogSelect",RefData.EnumQuality.red.ToString());
            }
            else
            {
                RefData.EnumQuality quality = RefData.EnumQuality.red;
                // If the saved text is not a name of EnumQuality, Enum.Parse throws, the error is
                // logged and quality stays red.
                try
                {
                    quality = (RefData.EnumQuality)System.Enum.Parse(typeof(RefData.EnumQuality), localTab);
                }
                catch
                {
                    Debug.LogError("选中本地key解析错误");
                }
                // Find returns null when no tab carries that quality; SetSelectTab then ignores it
                // and itemList keeps its previous value.
                curSelectTab = _m_lTabList.Find(x => x.tabType == quality);
            }
            
            SetSelectTab(curSelectTab);
            SetItemList();
            RefreshDetails();
            // Registered on every show and removed in _onHideWnd, so grid picks are handled only
            // while the window is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, OnUpdateEquipDetails);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, OnUpdateEquipDetails);
        }

        protected override void _onReset()
        {
            if (_m_lUpgradeAttributeList != null)
            {
                // After a reset the list is empty, so RefreshDetails updates no attribute slots.
                _m_lUpgradeAttributeList.Clear();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_lUpgradeAttributeList != null)
            {
                _m_lUpgradeAttributeList.Clear();
            }
            _m_lUpgradeAttributeList = null;
        }

        private void OnClickClose(GameObject _go)
        {
            // Closing hides this window and reopens the treasure building window.
            hideWnd();
            GUIWndBuildingTreasure.instance.OpenWnd();
        }

        /// <summary>
        /// 任务跳转：打开界面，并选中当前页签里第一个能锻造的宝物
        /// </summary>
        public void OpenWndEx()
        {
            showWnd();
            if (itemList == null)
            {
                return;
            }
            // Searches only the current tab's itemList; if no entry is both forgeable and
            // unlocked, the previous selection and details stay as they were.
            EquipmentInfo _t_item = itemList.Find(x => Singleton<ItemMgr>.instance.IsCanForge(x.refID) && IsUnlockArtifact(x));
            if (_t_item != null)
            {
                curSelectItem = _t_item;
                RefreshDetails();
            }
        }
        
        private void OnClickForge(GameObject _go)
        {
            // Opens the forge window in Force mode with the artifact last picked in the grid or by
            // OpenWndEx.
            GUIWndBuildingTreasureForge.instance.OpenWnd(ArtifactViewType.Force, curSelectItem);
        }
        #endregion

        private void SetSelectTab(GUIWndTreasureQualityTog _tab)
        {
            // A null tab, such as one from a failed Find in _onShowWnd, changes nothing.
            if (_tab == null)
            {
                return;
            }
            
            if (curSelectTab != null)
            {
                curSelectTab.SetSelected(false);
            }

            curSelectTab = _tab;
            if (curSelectTab != null)
            {
                curSelectTab.SetSelected(true);
                OnSelectTab();
            }
        }
        
        private void OnSelectTab()
        {
            // Saving here is what _onShowWnd reads back the next time the window opens.
            LocalSave.SetString("TreasureTogSelect",curSelectTab.tabType.ToString());
            // A fresh list is built on each tab switch, with counts read from ItemMgr at that
            // moment.
            itemList = GetArtifactByQuality(curSelectTab.tabType);
            SetItemList();
        }

        private void OnUpdateEquipDetails(object _objs)
        {
            // The message payload is the clicked grid cell; a cell without Info leaves the current
            // selection unchanged.
            var item = (GUIWndEquipInfoItem)_objs;
            if (item.Info != null)
            {
                curSelectItem = item.Info;
                RefreshDetails();
            }
          
        }

        private void SetItemList()
        {
            if (wndGrid != null)
            {
                // Clearing first drops the previous tab's cells before the new list is set.
                wndGrid.Clear();
                wndGrid.setItemsList(itemList, EquipUsageType.ArtifactForge);
            }
        }

        private List<EquipmentInfo> GetArtifactByQuality(RefData.EnumQuality _type)
        {
            List<EquipmentInfo> items = new List<EquipmentInfo>();
            for (int i = 0; i < RefData.ItemTable.Count; i++)
            {
                var item = RefData.ItemTable.Items(i);
                // Items are taken in table order, and only those of Artifact type with exactly the
                // tab's quality pass.
                if (item.ItemType == RefData.EnumItemType.Artifact && item.Quality == _type)
                {
                    var data = new EquipmentInfo();
                    data.SetData(item.Id, Singleton<ItemMgr>.instance.GetItemCount(item.Id));
                    data.sid = item.Id;
                    items.Add(data);
                }
            }
            return items;
        }

        private void RefreshDetails()
        {
            if (curSelectItem == null)
            {
                return;
            }
            
            if (wndItem!= null)
            {
                wndItem.SetItemData(curSelectItem);
                wndItem.SetCount(Singleton<ItemMgr>.instance.GetItemCount(curSelectItem.refID).ToString());
            }

            // The can-forge mark needs both ItemMgr's forge check and the building level check in
            // IsUnlockArtifact.
            ALUGUICommon.setGameObjEnable(wnd.goCanForge, Singleton<ItemMgr>.instance.IsCanForge(curSelectItem.itemRef.Id) && IsUnlockArtifact(curSelectItem));
            RefData.EquipInfo equipData = RefData.EquipInfoTable.EquipInfosByKey(curSelectItem.itemRef.Id);
            if (_m_lUpgradeAttributeList != null)
            {
                for (int i = 0; i < _m_lUpgradeAttributeList.Count; i++)
                {
                    // Slots past the item's base values are hidden; with 4 slots and 2 base
                    // values, slots 0 and 1 show and slots 2 and 3 hide.
                    if (i < equipData.BaseValueLength)
                    {
                        _m_lUpgradeAttributeList[i].showWnd();
                        _m_lUpgradeAttributeList[i].SetRuneAttr(equipData.BaseValue(i).Value.Type,
                            equipData.BaseValue(i).Value.Value);
                    }
                    else
                    {
                        _m_lUpgradeAttributeList[i].hideWnd();
                    }
                }
            }

            ALUGUICommon.setLabelTxt(wnd.txtUpgradeSkillInfo, Singleton<ItemMgr>.instance.GetEquipSkillDesc(equipData));
            // The unlock line is empty when the artifact is unlocked; otherwise it shows the
            // "TreasureUnlock2" text filled with the required building level.
            ALUGUICommon.setLabelTxt(wnd.txtUnlockLevel,
                IsUnlockArtifact(curSelectItem)
                    ? string.Empty
                    : SLGLanguageSqlite.instance.getLanguage("TreasureUnlock2",
                        Singleton<CityBuildModel>.instance.GetBuildingLevel(curSelectItem.equipInfoRef.RequireId)));
            ALUGUICommon.setGameObjEnable(wnd.goUnlockLevel, !IsUnlockArtifact(curSelectItem));
        }

        public bool IsUnlockArtifact(EquipmentInfo _info)
        {
            // With the forge at level 5 and a required level of 6, this gives false, so the item
            // counts as locked.
            return Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(RefData.EnumBuildingType.Froge).Level >=
                        Singleton<CityBuildModel>.instance.GetBuildingLevel(_info.equipInfoRef.RequireId);
        }
        
        private List<GUIWndTreasureQualityTog> _m_lTabList = null;
        /// <summary>
        /// Tab shown as selected, and the tab whose quality itemList was built from.
        /// </summary>
        private GUIWndTreasureQualityTog curSelectTab;
        private GUIWndEquipInfoGrid wndGrid;
        private GUIWndBackpackItem wndItem;
        /// <summary>
        /// Artifact whose details are shown and that the forge button passes on; set by grid
        /// messages or OpenWndEx.
        /// </summary>
        private EquipmentInfo curSelectItem;
        private List<EquipmentInfo> itemList;
        
        private List<GUIWndAttribute> _m_lUpgradeAttributeList = null;
    }
}
