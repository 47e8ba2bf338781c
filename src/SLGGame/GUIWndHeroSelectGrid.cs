/*
 * Builds and orders the owned heroes offered for one team slot. RefreshList and
 * RefreshListForVisit both take BizHero's hero list and drop heroes whose attack type differs from
 * the slot's required one or, unless the camp is None, from the requested camp. Each then sorts
 * what remains, copies it into sortHeroList, sets the cell count and calls moveToLeft. The base
 * grid then calls _refreshItemwnd for each index, passing the hero together with the old hero id,
 * team, slot and recommended hero id. The sort comparers read _m_OldHeroID, which only ShowWin
 * sets, so the previous value stays in effect until ShowWin runs again.
 */
using GarvaFen;
using SLGGame.RefData;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace SLGGame
{
    using static HeroModule;
    using System;
    using UnityEngine.UI;

    public class GUIWndHeroSelectGrid : _AALUGUIBasicGridSubWnd<GUIMonoHeroSelectItem, GUIMonoHeroSelectGrid, GUIWndHeroSelectItem>
    {
        /// <summary>
        /// Holds the filtered list from the latest refresh; the visit path sorts it in place, while
        /// RefreshList only splits it into the two buckets.
        /// </summary>
        private List<DataHero> boHeroList;
        /// <summary>
        /// Backing list for the grid cells; it is allocated once and refilled by clearing it, so
        /// its index matches the cell index.
        /// </summary>
        private List<DataHero> sortHeroList;
        private int _m_TeamID;
        private int _m_Slot;
        /// <summary>
        /// This hero is pinned first by every sort comparer below.
        /// </summary>
        private int _m_OldHeroID;
        /// <summary>
        /// Only SortHeroVisitList assigns this, and no refresh clears it, so RefreshList passes on
        /// whatever value the last visit refresh left.
        /// </summary>
        private int _m_RecHeroID;
        /// <summary>
        /// Level-one heroes that are not in a team; RefreshList lists them after the battle bucket.
        /// </summary>
        private List<DataHero> _m_LevelOneHeroList;
        /// <summary>
        /// Every hero not placed in the level-one bucket, shown first by RefreshList.
        /// </summary>
        private List<DataHero> _m_BattleHeroList;

        public GUIWndHeroSelectGrid(GUIMonoHeroSelectGrid _containerMono) : base(_containerMono)
        {
            sortHeroList = new List<DataHero>();
            _m_LevelOneHeroList = new List<DataHero>();
            _m_BattleHeroList = new List<DataHero>();
        }

        protected override GUIWndHeroSelectItem _createItemWnd(GUIMonoHeroSelectItem _itemMono)
        {
            GUIWndHeroSelectItem _component = new GUIWndHeroSelectItem(_itemMono);

            return _component;
        }

        protected override void _refreshItemwnd(GUIWndHeroSelectItem _itemWnd, int _itemIdx)
        {
            // Indexes past the list return without InitInfo, so such a cell keeps what it last
            // showed.
            if (_itemIdx >= sortHeroList.Count)
            {
                return;
            }
            _itemWnd.InitInfo(_m_OldHeroID, _m_TeamID, _m_Slot, sortHeroList[_itemIdx], _m_RecHeroID);
        }

        protected override void _onWndInitDone()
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

        /// <summary>
        /// Only records the id and shows the window; the list is rebuilt only when a refresh method
        /// is called.
        /// </summary>
        public void ShowWin(int _oldHeroID)
        {
            this._m_OldHeroID = _oldHeroID;
            showWnd();
        }

        public void RefreshListForVisit(int _solt, int _teamID, WorldCityInfo _cityInfo, EnumActorCampType _type)
        {
            this._m_TeamID = _teamID;
            this._m_Slot = _solt;
            // FilterAttackTypes below removes entries from this same list object in place.
            boHeroList = BizHero.GetDataHeroList();
            General generalTable = GeneralTable.Instance;
            // The slot number picks the required attack type from GeneralTable, and that int is
            // narrowed to sbyte before becoming the enum.
            int heroAttackType = generalTable.HeroAttackType(_solt);
            this.FilterAttackTypes(boHeroList, (EnumHeroAttackType)((sbyte)heroAttackType), _type);
            this.SortHeroVisitList(_cityInfo, boHeroList, _m_OldHeroID, _solt, _teamID);
            sortHeroList.Clear();
            // The visit path keeps one sorted list with no level-one split, so its buckets are
            // left as they were.
            sortHeroList.AddRange(boHeroList);
            this.setItemCount(sortHeroList.Count);
            moveToLeft();
        }

        public void RefreshList(int _solt, int _teamID, EnumActorCampType _type)
        {
            this._m_TeamID = _teamID;
            this._m_Slot = _solt;
            boHeroList = BizHero.GetDataHeroList();
            General generalTable = GeneralTable.Instance;
            int heroAttackType = generalTable.HeroAttackType(_solt);
            this.FilterAttackTypes(boHeroList, (EnumHeroAttackType)((sbyte)heroAttackType), _type);

            // For team id 4 the split and ordering use IsHeroInArenaTeam; every other team uses
            // the battle-team index from IsHeroInBattleTeam.
            if (_teamID == 4)
            {
                this.SortHeroListAsync(boHeroList, _m_OldHeroID, _solt, _teamID);
            }
            else
            {
                this.SortHeroList(boHeroList, _m_OldHeroID, _solt, _teamID);
            }
            sortHeroList.Clear();
            // The battle bucket comes first, then the level-one bucket, giving each its own
            // internal order.
            sortHeroList.AddRange(_m_BattleHeroList);
            sortHeroList.AddRange(_m_LevelOneHeroList);
            this.setItemCount(sortHeroList.Count);
            moveToLeft();
        }

        private void FilterAttackTypes(List<DataHero> _boHeroList, EnumHeroAttackType _attackType, EnumActorCampType _campType)
        {
            // Walking backward keeps the entries still to be visited from shifting when index i is
            // removed.
            for (int i = _boHeroList.Count - 1; i >= 0; i--)
            {
                RefData.Actor actor = ActorTable.ActorsByKey(_boHeroList[i].hero_id);
                // A hero stays only if its attack type matches and either the camp is None or the
                // actor's camp matches; with camp None, any camp passes.
                if (actor.HeroAttackType != _attackType || ((_campType != EnumActorCampType.None) && (actor.ActorCampType != _campType)))
                {
                    _boHeroList.Remove(_boHeroList[i]);
                }
            }
        }

        private float GetHeroVisitRecommendVale(WorldCityInfo _cityInfo, int _heroID)
        {
            // Sums the hero's attributes over the city's listed visit abilities, so an ability
            // listed twice counts twice and other attributes add nothing; charm 50 and intellect
            // 30 give 80.
            float visitValue = 0f;
            BoHeroAttribute boHeroAttribute = BizHero.GetBoHeroAttribute(_heroID);
            for (int i = 0; i < _cityInfo.refData.VisitAbilityLength; i++)
            {
                switch (_cityInfo.refData.VisitAbility(i))
                {
                    case EnumAttribute.charm:
                        visitValue += boHeroAttribute.Charm;
                        break;

                    case EnumAttribute.intellect:
                        visitValue += boHeroAttribute.Intellect;
                        break;

                    case EnumAttribute.physique:
                        visitValue += boHeroAttribute.Physique;
                        break;

                    case EnumAttribute.strength:
                        visitValue += boHeroAttribute.Strength;
                        break;
                }
            }
            return visitValue;
        }


        private void SortHeroVisitList(WorldCityInfo _cityInfo, List<DataHero> _boHeroList, int _oldHeroID, int _solt, int _teamID)
        {

            // Picks the highest score among heroes whose team index is below zero; strict > keeps
            // the first hero on a tie, and if none scores above 0, _m_RecHeroID keeps its old
            // value.
            float maxVist = 0f;
            for (int i = 0; i < _boHeroList.Count; i++)
            {
                int index = Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_boHeroList[i].hero_id);
                if (index < 0)
                {
                    float visVale = GetHeroVisitRecommendVale(_cityInfo, _boHeroList[i].hero_id);
                    if (visVale > maxVist)
                    {
                        _m_RecHeroID = _boHeroList[i].hero_id;
                        maxVist = visVale;
                    }
                }
            }
            // Orders the old hero first, then the recommended hero, then score from high to low;
            // List.Sort is not stable, so heroes with equal scores have no fixed order.
            _boHeroList.Sort((_bo1, _bo2) =>
            {
                if ((_bo1.hero_id == _oldHeroID) && (_bo2.hero_id != _oldHeroID))
                {
                    return -1;
                }
                if ((_bo2.hero_id == _oldHeroID) && (_bo1.hero_id != _oldHeroID))
                {
                    return 1;
                }
                if ((_bo1.hero_id == _m_RecHeroID) && (_bo2.hero_id != _m_RecHeroID))
                {
                    return -1;
                }
                if ((_bo2.hero_id == _m_RecHeroID) && (_bo1.hero_id != _m_RecHeroID))
                {
                    return 1;
                }

                // Scores are recomputed from BizHero attributes on every comparison rather than
                // cached.
                float visVale1 = GetHeroVisitRecommendVale(_cityInfo, _bo1.hero_id);
                float visVale2 = GetHeroVisitRecommendVale(_cityInfo, _bo2.hero_id);
                if (visVale1 > visVale2)
                {
                    return -1;
                }
                if (visVale1 < visVale2)
                {
                    return 1;
                }
                return 0;
            });
        }

        private void SortHeroListAsync(List<DataHero> _boHeroList, int _oldHeroID, int _solt, int _teamID)
        {
            _m_LevelOneHeroList.Clear();
            _m_BattleHeroList.Clear();
            // A level 1 hero outside the arena team goes to the level-one bucket; every other hero
            // goes to the battle bucket.
            for (int i = 0; i < _boHeroList.Count; i++)
            {
                bool inArena = Singleton<BattleTeamMgr>.instance.IsHeroInArenaTeam(_boHeroList[i].hero_id);
                if ((_boHeroList[i].Level == 1) && !inArena)
                {
                    _m_LevelOneHeroList.Add(_boHeroList[i]);
                }
                else
                {
                    _m_BattleHeroList.Add(_boHeroList[i]);
                }
            }
            // The old hero goes first, then heroes outside the arena team before those in it, and
            // each group by FightPower from high to low.
            _m_BattleHeroList.Sort((_bo1, _bo2) =>
            {
                if ((_bo1.hero_id == _oldHeroID) && (_bo2.hero_id != _oldHeroID))
                {
                    return -1;
                }
                if ((_bo2.hero_id == _oldHeroID) && (_bo1.hero_id != _oldHeroID))
                {
                    return 1;
                }

                bool firstInArena = Singleton<BattleTeamMgr>.instance.IsHeroInArenaTeam(_bo1.hero_id);
                bool secondInArena = Singleton<BattleTeamMgr>.instance.IsHeroInArenaTeam(_bo2.hero_id);
                if (!firstInArena && secondInArena)
                {
                    return -1;
                }
                if (firstInArena && !secondInArena)
                {
                    return 1;
                }
                if (firstInArena && secondInArena)
                {
                    if (_bo1.FightPower > _bo2.FightPower)
                    {
                        return -1;
                    }
                    if (_bo1.FightPower < _bo2.FightPower)
                    {
                        return 1;
                    }
                    return 0;
                }
                if (!firstInArena && !secondInArena)
                {
                    if (_bo1.FightPower > _bo2.FightPower)
                    {
                        return -1;
                    }
                    if (_bo1.FightPower < _bo2.FightPower)
                    {
                        return 1;
                    }
                    return 0;
                }
                return 0;
            });

            // FightPower from high to low, with ties broken by the higher hero_id first, so powers
            // of 100 and 100 with ids 7 and 3 put 7 first.
            _m_LevelOneHeroList.Sort((_bo1, _bo2) =>
            {
                if (_bo1.FightPower > _bo2.FightPower)
                {
                    return -1;
                }
                if (_bo1.FightPower < _bo2.FightPower)
                {
                    return 1;
                }
                if (_bo1.hero_id > _bo2.hero_id)
                {
                    return -1;
                }
                if (_bo1.hero_id < _bo2.hero_id)
                {
                    return 1;
                }
                return 0;
            });
        }

        private void SortHeroList(List<DataHero> _boHeroList, int _oldHeroID, int _solt, int _teamID)
        {
            _m_LevelOneHeroList.Clear();
            _m_BattleHeroList.Clear();
            for (int i = 0; i < _boHeroList.Count; i++)
            {
                // A negative index means the hero is in no battle team, so only level 1 heroes
                // outside every team go to the level-one bucket.
                int index = Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_boHeroList[i].hero_id);
                if ((_boHeroList[i].Level == 1) && index < 0)
                {
                    _m_LevelOneHeroList.Add(_boHeroList[i]);
                }
                else
                {
                    _m_BattleHeroList.Add(_boHeroList[i]);
                }
            }
            // The old hero goes first, then heroes outside a team before heroes in one; team
            // members sort by ascending index, so index 0 comes before index 2, and the rest by
            // FightPower from high to low.
            _m_BattleHeroList.Sort((_bo1, _bo2) =>
            {
                if ((_bo1.hero_id == _oldHeroID) && (_bo2.hero_id != _oldHeroID))
                {
                    return -1;
                }
                if ((_bo2.hero_id == _oldHeroID) && (_bo1.hero_id != _oldHeroID))
                {
                    return 1;
                }

                int index1 = Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_bo1.hero_id);
                int index2 = Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_bo2.hero_id);
                if (index1 < 0 && index2 >= 0)
                {
                    return -1;
                }
                if (index1 >= 0 && index2 < 0)
                {
                    return 1;
                }
                if (index1 >= 0 && index2 >= 0)
                {
                    if (index1 < index2)
                    {
                        return -1;
                    }
                    if (index1 > index2)
                    {
                        return 1;
                    }
                    return 0;
                }
                if (index1 < 0 && index2 < 0)
                {
                    if (_bo1.FightPower > _bo2.FightPower)
                    {
                        return -1;
                    }
                    if (_bo1.FightPower < _bo2.FightPower)
                    {
                        return 1;
                    }
                    return 0;
                }
                return 0;
            });

            // Same ordering as the arena path's level-one sort: FightPower from high to low, then
            // the higher hero_id first.
            _m_LevelOneHeroList.Sort((_bo1, _bo2) =>
            {
                if (_bo1.FightPower > _bo2.FightPower)
                {
                    return -1;
                }
                if (_bo1.FightPower < _bo2.FightPower)
                {
                    return 1;
                }
                if (_bo1.hero_id > _bo2.hero_id)
                {
                    return -1;
                }
                if (_bo1.hero_id < _bo2.hero_id)
                {
                    return 1;
                }
                return 0;
            });
        }
    }
}
