/*
 * Fills a container with one query item window per army id ranked for a chosen army kind, with the
 * rank lists read from GeneralTable. InitializeList clears both the container and _m_ItemList,
 * reloads _m_ArmyIDList for the kind, and adds one item window per id. RefreshList calls
 * InitializeList and then initializes each item with its id. The first build at init uses Dwarf
 * but does not initialize the items.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    public class GUIWndTeamSoliderGrid : _ATALUGUISubWndBasicContainer<GUIMonoSoliderQueryItem,
            GUIMonoTeamSoliderGrid,
        GUIWndSoliderQueryItem>
    {
        private List<GUIWndSoliderQueryItem> _m_ItemList;
        /// <summary>
        /// Holds the ranked army ids for the current kind; refilled by GetBastArmyList on every
        /// InitializeList.
        /// </summary>
        private List<int> _m_ArmyIDList = new List<int>();

        public GUIWndTeamSoliderGrid(GUIMonoTeamSoliderGrid _containerMono) : base(_containerMono)
        {
        }

        protected override GUIWndSoliderQueryItem _createItemWnd(GUIMonoSoliderQueryItem _itemMono)
        {
            GUIWndSoliderQueryItem itemWnd = new GUIWndSoliderQueryItem(_itemMono);
            return itemWnd;
        }

        protected override void _onWndInitDone()
        {
            _m_ItemList = new List<GUIWndSoliderQueryItem>();
            InitializeList(EnumArmyKindType.Dwarf);
        }

        protected override void _onDiscard()
        {
            _m_ItemList = null;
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

        /// <summary>
        /// Clears _m_ArmyIDList, then copies rank 0 through Length-1 of the matching table list,
        /// keeping the table order.
        /// </summary>
        private void GetBastArmyList(EnumArmyKindType _type)
        {
            _m_ArmyIDList.Clear();
            switch (_type)
            {
                case EnumArmyKindType.Archer:
                    for (int i = 0; i < GeneralTable.Instance.ArcherRankLength; i++)
                    {
                        _m_ArmyIDList.Add(GeneralTable.Instance.ArcherRank(i));
                    }
                    break;
                case EnumArmyKindType.Dwarf:
                    for (int i = 0; i < GeneralTable.Instance.DwarfRankLength; i++)
                    {
                        _m_ArmyIDList.Add(GeneralTable.Instance.DwarfRank(i));
                    }
                    break;
                case EnumArmyKindType.Raider:
                    for (int i = 0; i < GeneralTable.Instance.RaiderRankLength; i++)
                    {
                        _m_ArmyIDList.Add(GeneralTable.Instance.RaiderRank(i));
                    }
                    break;
                case EnumArmyKindType.Wing:
                    for (int i = 0; i < GeneralTable.Instance.WingRankLength; i++)
                    {
                        _m_ArmyIDList.Add(GeneralTable.Instance.WingRank(i));
                    }
                    break;
                case EnumArmyKindType.Witch:
                    for (int i = 0; i < GeneralTable.Instance.WitchRankLength; i++)
                    {
                        _m_ArmyIDList.Add(GeneralTable.Instance.WitchRank(i));
                    }
                    break;
                // An unlisted kind leaves the id list empty, so InitializeList adds no items.
                default:
                    break;
            }
        }

        /// <summary>
        /// This rebuilds the item windows through InitializeList for the new kind, so
        /// item i shows the army id at rank i of the new kind.
        /// </summary>
        public void RefreshList(EnumArmyKindType _type)
        {
            InitializeList(_type);
            // Items whose addItemWnd returned null were skipped, so _m_ItemList may be shorter
            // than _m_ArmyIDList. The loop runs over _m_ItemList, which keeps i within the id
            // list.
            for (int i = 0; i < _m_ItemList.Count; i++)
            {
                _m_ItemList[i].Initialize(_m_ArmyIDList[i]);
            }
        }

        public void InitializeList(EnumArmyKindType _type)
        {
            // Both the local list and the container's own items are cleared, so the two stay in
            // step before rebuilding.
            _m_ItemList.Clear();
            clearAll();

            GetBastArmyList(_type);

            for (int i = 0; i < _m_ArmyIDList.Count; i++)
            {
                var itemWnd = addItemWnd();
                // A null item window is skipped rather than stored, so the item at list index i
                // still matches id index i only when no earlier one was skipped.
                if (itemWnd == null) continue;
                _m_ItemList.Add(itemWnd);
            }
        }
    }
}
