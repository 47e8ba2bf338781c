/*
 * Keeps the client's copy of the player's owned heroes and recomputes their stats whenever server
 * messages change them. BizHero is a static entry point: it sends hero requests, and receive
 * handlers such as the star, rune and equipment ones look up a DataHero in the shared
 * HeroPersistent dictionary, change it, then rebuild its stats and power.
 * DataHero.CalculateProperties rebuilds stats from the level table in a fixed order, so main-city
 * percent buffs scale base, level and soldier values but not the star, equipment, resonance, job
 * and rune bonuses added after them. InitSoliderDic must run before any DataHero is constructed,
 * because the constructor reads GetTopSolider.
 */
using System;
using System.Collections.Generic;
using SLGGame.RefData;
using GC2GS;
using GC2GS.p004_ActorOp;
namespace SLGGame
{
    /// <summary>
    /// Only groups nested types and declares no fields of its own, so all shared hero state lives
    /// in the static fields of BizHero and in HeroPersistent.HaveHeroDict.
    /// </summary>
    public class HeroModule
    {
        /// <summary>
        /// Static API over the owned-hero dictionary. Besides lookups it follows the server
        /// protocol: request methods push a packet through WCGGSClientListener, and receive
        /// handlers apply the reply to the matching DataHero. It also holds mapping helpers from
        /// army kind or attack type to main-city passive effect types, which GetArmyProperties uses
        /// to total soldier bonuses.
        /// </summary>
        public class BizHero
        {
            /// <summary>
            /// Linear growth from one ActorLvl row: the base plus (level - 1) steps of the matching
            /// growth value, so level 1 returns the base. Example: HeroPhyAtk 100, HeroGrowPhyAtk
            /// 5, level 10 gives 100 + 9 * 5 = 145. Only the four hero attack and defense
            /// attributes are handled; any other attribute returns 0.
            /// DataHero.CalculateLevelProperties adds the same (level - 1) growth to a hero's
            /// stats.
            /// </summary>
            public static float GetHeroLevelProperties(EnumAttribute _type, ActorLvl _actorLvl, int _level)
            {
                float _res = 0;
                switch (_type)
                {
                    case EnumAttribute.heroPhyAtk:
                        {
                            _res = _actorLvl.HeroPhyAtk + (_level - 1) * _actorLvl.HeroGrowPhyAtk;
                            break;
                        }
                    case EnumAttribute.heroPhyDef:
                        {
                            _res = _actorLvl.HeroPhyDef + (_level - 1) * _actorLvl.HeroGrowPhyDef;
                            break;
                        }
                    case EnumAttribute.heroMagAtk:
                        {
                            _res = _actorLvl.HeroMagAtk + (_level - 1) * _actorLvl.HeroGrowMagAtk;
                            break;
                        }
                    case EnumAttribute.heroMagDef:
                        {
                            _res = _actorLvl.HeroMagDef + (_level - 1) * _actorLvl.HeroGrowMagDef;
                            break;
                        }
                }
                return _res;
            }
            /// <summary>
            /// Maps an army kind to its kind-specific soldier HP effect. Kinds outside the five
            /// listed, such as EnumArmyKindType.None, give EnumPassiveEffectType.None, which
            /// GetArmyProperties treats as no bonus to look up.
            /// </summary>
            public static EnumPassiveEffectType GetSpecialArmyEffectTypeForHP(EnumArmyKindType _type)
            {
                EnumPassiveEffectType _res = EnumPassiveEffectType.None;
                switch (_type)
                {
                    case EnumArmyKindType.Archer:
                        {
                            _res = EnumPassiveEffectType.ArcherSoldierHp;
                            break;
                        }
                    case EnumArmyKindType.Dwarf:
                        {
                            _res = EnumPassiveEffectType.DwarfSoldierHp;
                            break;
                        }
                    case EnumArmyKindType.Raider:
                        {
                            _res = EnumPassiveEffectType.RaiderSoldierHp;
                            break;
                        }
                    case EnumArmyKindType.Witch:
                        {
                            _res = EnumPassiveEffectType.WitchSoldierHp;
                            break;
                        }
                    case EnumArmyKindType.Wing:
                        {
                            _res = EnumPassiveEffectType.WingSoldierHp;
                            break;
                        }
                }
                return _res;
            }

            /// <summary>
            /// Only Witch and Wing have a kind-specific magic attack effect; Archer, Dwarf and
            /// Raider fall into empty cases and return None. This matches
            /// DataHero.CalPercentSoldierValue, which registers kind-specific magic attack bonuses
            /// only for those two kinds.
            /// </summary>
            public static EnumPassiveEffectType GetSpecialArmyEffectTypeForMagAtk(EnumArmyKindType _type)
            {
                EnumPassiveEffectType _res = EnumPassiveEffectType.None;
                switch (_type)
                {
                    case EnumArmyKindType.Archer:
                        {
                            break;
                        }
                    case EnumArmyKindType.Dwarf:
                        {
                            break;
                        }
                    case EnumArmyKindType.Raider:
                        {
                            break;
                        }
                    case EnumArmyKindType.Witch:
                        {
                            _res = EnumPassiveEffectType.WitchSoldierMagAtk;
                            break;
                        }
                    case EnumArmyKindType.Wing:
                        {
                            _res = EnumPassiveEffectType.WingSoldierMagAtk;
                            break;
                        }
                }
                return _res;
            }

            /// <summary>
            /// Each of the five listed kinds has its own magic defense effect; any other kind
            /// returns None.
            /// </summary>
            public static EnumPassiveEffectType GetSpecialArmyEffectTypeForMagDef(EnumArmyKindType _type)
            {
                EnumPassiveEffectType _res = EnumPassiveEffectType.None;
                switch (_type)
                {
                    case EnumArmyKindType.Archer:
                        {
                            _res = EnumPassiveEffectType.ArcherSoldierMagDef;
                            break;
                        }
                    case EnumArmyKindType.Dwarf:
                        {
                            _res = EnumPassiveEffectType.DwarfSoldierMagDef;
                            break;
                        }
                    case EnumArmyKindType.Raider:
                        {
                            _res = EnumPassiveEffectType.RaiderSoldierMagDef;
                            break;
                        }
                    case EnumArmyKindType.Witch:
                        {
                            _res = EnumPassiveEffectType.WitchSoldierMagDef;
                            break;
                        }
                    case EnumArmyKindType.Wing:
                        {
                            _res = EnumPassiveEffectType.WingSoldierMagDef;
                            break;
                        }
                }
                return _res;
            }

            /// <summary>
            /// Same shape as the magic defense mapping: each of the five listed kinds has a
            /// physical defense effect, anything else returns None.
            /// </summary>
            public static EnumPassiveEffectType GetSpecialArmyEffectTypeForPhyDef(EnumArmyKindType _type)
            {
                EnumPassiveEffectType _res = EnumPassiveEffectType.None;
                switch (_type)
                {
                    case EnumArmyKindType.Archer:
                        {
                            _res = EnumPassiveEffectType.ArcherSoldierPhyDef;
                            break;
                        }
                    case EnumArmyKindType.Dwarf:
                        {
                            _res = EnumPassiveEffectType.DwarfSoldierPhyDef;
                            break;
                        }
                    case EnumArmyKindType.Raider:
                        {
                            _res = EnumPassiveEffectType.RaiderSoldierPhyDef;
                            break;
                        }
                    case EnumArmyKindType.Witch:
                        {
                            _res = EnumPassiveEffectType.WitchSoldierPhyDef;
                            break;
                        }
                    case EnumArmyKindType.Wing:
                        {
                            _res = EnumPassiveEffectType.WingSoldierPhyDef;
                            break;
                        }
                }
                return _res;
            }

            /// <summary>
            /// Mirror image of the magic attack mapping: only Archer, Dwarf and Raider get a
            /// physical attack effect, while Witch and Wing return None, matching the kind-specific
            /// sets in CalPercentSoldierValue.
            /// </summary>
            public static EnumPassiveEffectType GetSpecialArmyEffectTypeForPhyAtk(EnumArmyKindType _type)
            {
                EnumPassiveEffectType _res = EnumPassiveEffectType.None;
                switch (_type)
                {
                    case EnumArmyKindType.Archer:
                        {
                            _res = EnumPassiveEffectType.ArcherSoldierPhyAtk;
                            break;
                        }
                    case EnumArmyKindType.Dwarf:
                        {
                            _res = EnumPassiveEffectType.DwarfSoldierPhyAtk;
                            break;
                        }
                    case EnumArmyKindType.Raider:
                        {
                            _res = EnumPassiveEffectType.RaiderSoldierPhyAtk;
                            break;
                        }
                    case EnumArmyKindType.Witch:
                        {
                            break;
                        }
                    case EnumArmyKindType.Wing:
                        {
                            break;
                        }
                }
                return _res;
            }

            /// <summary>
            /// Chooses the melee (SR) or ranged (LR) variant of a soldier effect. The pair of
            /// attack type and soldier attribute picks one of ten effects; any other attack type,
            /// or a non-soldier attribute such as heroPhyAtk, leaves the result at None.
            /// </summary>
            public static EnumPassiveEffectType GetAttackTypeArms(EnumHeroAttackType _type, EnumAttribute _attributeType)
            {
                EnumPassiveEffectType _res = EnumPassiveEffectType.None;
                if (_type == EnumHeroAttackType.Melee)
                {
                    switch (_attributeType)
                    {
                        case EnumAttribute.soldierPhyAtk:
                            {
                                _res = EnumPassiveEffectType.SRSoldierPhyAtk;
                                break;
                            }
                        case EnumAttribute.soldierPhyDef:
                            {
                                _res = EnumPassiveEffectType.SRSoldierPhyDef;
                                break;
                            }
                        case EnumAttribute.soldierMagAtk:
                            {
                                _res = EnumPassiveEffectType.SRSoldierMagAtk;
                                break;
                            }
                        case EnumAttribute.soldierMagDef:
                            {
                                _res = EnumPassiveEffectType.SRSoldierMagDef;
                                break;
                            }
                        case EnumAttribute.soldierHp:
                            {
                                _res = EnumPassiveEffectType.SRSoldierHp;
                                break;
                            }
                    }
                }
                else if (_type == EnumHeroAttackType.Ranged)
                {
                    switch (_attributeType)
                    {
                        case EnumAttribute.soldierPhyAtk:
                            {
                                _res = EnumPassiveEffectType.LRSoldierPhyAtk;
                                break;
                            }
                        case EnumAttribute.soldierPhyDef:
                            {
                                _res = EnumPassiveEffectType.LRSoldierPhyDef;
                                break;
                            }
                        case EnumAttribute.soldierMagAtk:
                            {
                                _res = EnumPassiveEffectType.LRSoldierMagAtk;
                                break;
                            }
                        case EnumAttribute.soldierMagDef:
                            {
                                _res = EnumPassiveEffectType.LRSoldierMagDef;
                                break;
                            }
                        case EnumAttribute.soldierHp:
                            {
                                _res = EnumPassiveEffectType.LRSoldierHp;
                                break;
                            }
                    }
                }
                return _res;
            }
            /// <summary>
            /// Absolute soldier stat of the army's level row at its top level: base + topLevel *
            /// growth. The multiplier is the full level, not level - 1 as in the hero formula, so
            /// level 1 already adds one growth step. Example: SoldierPhyAtk 200, SoldierGrowPhyAtk
            /// 10, top level 3 gives 230. Non-soldier attributes return 0. DataHero.InitArmData
            /// computes the same values for a hero's ArmData.
            /// </summary>
            public static float GetArmyLevelAdditionProperties(int _armyID, EnumAttribute _type)
            {
                float _addCoefficient = 0;
                float _baseValue = 0;
                var data = ActorLvlTable.ActorLvlsByKey(_armyID);
                // The level comes from TransitionUtil for this army id, not from any hero, so the
                // result is the same for every hero fielding this army.
                int  armyTopLvl = TransitionUtil.GetSoliderTopLv(_armyID);
                switch (_type)
                {
                    case EnumAttribute.soldierPhyAtk:
                        {
                            _baseValue = data.SoldierPhyAtk;
                            _addCoefficient = data.SoldierGrowPhyAtk;
                            break;
                        }
                    case EnumAttribute.soldierPhyDef:
                        {
                            _baseValue = data.SoldierPhyDef;
                            _addCoefficient = data.SoldierGrowPhyDef;
                            break;
                        }
                    case EnumAttribute.soldierMagAtk:
                        {
                            _baseValue = data.SoldierMagAtk;
                            _addCoefficient = data.SoldierGrowMagAtk;
                            break;
                        }
                    case EnumAttribute.soldierMagDef:
                        {
                            _baseValue = data.SoldierMagDef;
                            _addCoefficient = data.SoldierGrowMagDef;
                            break;
                        }
                    case EnumAttribute.soldierHp:
                        {
                            _baseValue = data.SoldierHp;
                            _addCoefficient = data.SoldierGrowHP;
                            break;
                        }
                }
                return _baseValue + armyTopLvl * _addCoefficient;
            }
            /// <summary>
            /// Total main-city percent bonus for one soldier attribute of an army, summed from
            /// three sources: the generic soldier effect, the kind-specific effect and the melee or
            /// ranged effect chosen by the actor's HeroAttackType. The result is a fraction, not a
            /// stat value: with 0.10 generic, 0.05 kind-specific and no attack-type bonus it
            /// returns 0.15. A non-soldier attribute leaves all three types at None and returns 0.
            /// </summary>
            public static float GetArmyProperties(int _armyID,EnumAttribute _type)
            {
                // The army id is looked up in ActorTable here for its kind and attack type,
                // whereas GetArmyLevelAdditionProperties reads ActorLvlTable with the same id.
                var data=ActorTable.ActorsByKey(_armyID);
                int armyTopLvl = TransitionUtil.GetSoliderTopLv(_armyID);
                var passiveEffectType = EnumPassiveEffectType.None;
                float _res = 0;
                var SpecialEffectType = EnumPassiveEffectType.None;
                var armyTypeEffect = EnumPassiveEffectType.None;
                switch (_type)
                {
                    case EnumAttribute.soldierPhyAtk:
                        {
                            passiveEffectType = EnumPassiveEffectType.SoldierPhyAtk;
                            SpecialEffectType = GetSpecialArmyEffectTypeForPhyAtk(data.ArmyKindtype);
                            armyTypeEffect = GetAttackTypeArms(data.HeroAttackType, _type);
                            break;
                        }
                    case EnumAttribute.soldierPhyDef:
                        {
                            passiveEffectType = EnumPassiveEffectType.SoldierPhyDef;
                            SpecialEffectType = GetSpecialArmyEffectTypeForPhyDef(data.ArmyKindtype);
                            armyTypeEffect = GetAttackTypeArms(data.HeroAttackType, _type);
                            break;
                        }
                    case EnumAttribute.soldierMagAtk:
                        {
                            passiveEffectType = EnumPassiveEffectType.SoldierMagAtk;
                            SpecialEffectType = GetSpecialArmyEffectTypeForMagAtk(data.ArmyKindtype);
                            armyTypeEffect = GetAttackTypeArms(data.HeroAttackType, _type);
                            break;
                        }
                    case EnumAttribute.soldierMagDef:
                        {
                            passiveEffectType = EnumPassiveEffectType.SoldierMagDef;
                            SpecialEffectType = GetSpecialArmyEffectTypeForMagDef(data.ArmyKindtype);
                            armyTypeEffect = GetAttackTypeArms(data.HeroAttackType, _type);
                            break;
                        }
                    case EnumAttribute.soldierHp:
                        {
                            passiveEffectType = EnumPassiveEffectType.SoldierHp;
                            SpecialEffectType = GetSpecialArmyEffectTypeForHP(data.ArmyKindtype);
                            armyTypeEffect = GetAttackTypeArms(data.HeroAttackType, _type);
                            break;
                        }
                }
                // Each source is queried only when a type was chosen, so a kind without a specific
                // effect contributes nothing instead of querying None. The first query assigns
                // rather than adds, which gives the same sum because _res starts at 0.
                if(passiveEffectType!=EnumPassiveEffectType.None)
                    _res = MainCityModel.instance.GetValueByPassiveEffectType(passiveEffectType, BuffValueType.Percent);
                if (SpecialEffectType != EnumPassiveEffectType.None)
                    _res += MainCityModel.instance.GetValueByPassiveEffectType(SpecialEffectType, BuffValueType.Percent);

                if(armyTypeEffect!=EnumPassiveEffectType.None)
                    _res += MainCityModel.instance.GetValueByPassiveEffectType(armyTypeEffect,BuffValueType.Percent);
                  return _res;
            }

            /// <summary>
            /// Single slot for the level-up completion callback. A second RequestActorLvlUp before
            /// the reply arrives replaces the first callback, and OnRecvActorLvlUp clears the slot
            /// right after invoking it, so one stored callback fires for one reply.
            /// </summary>
            private static System.Action _m_ActorLvlUpCallBack = null ;

            /// <summary>
            /// Army kind (as int) to the top soldier id for that kind, rebuilt wholesale by
            /// InitSoliderDic. The DataHero constructor reads it through GetTopSolider, so it has
            /// to be filled before any hero is created.
            /// </summary>
            private static Dictionary<int, int> _soliderDic = new Dictionary<int, int>();

            /// <summary>
            /// Full replacement of the owned-hero set from a server list: the dictionary is emptied
            /// first, then each entry goes through RefreshHero. An empty list leaves the player
            /// with no heroes, and for an id listed twice only the first entry is kept.
            /// </summary>
            public static void InitServerHero(List<GC2GS_ActorInfo> _hero_set)
            {
                // 添加玩家拥有的武将
                HeroPersistent.HaveHeroDict.Clear();
                for (int i = 0; i < _hero_set.Count; i++)
                {
                    RefreshHero(_hero_set[i]);
                }
            }

            /// <summary>
            /// Rebuilds the kind-to-top-soldier map for every value of EnumArmyKindType, None
            /// included. RefreshHero calls it for every hero it adds and CalculateAllProperties
            /// calls it before recalculating, so the map reflects the soldier data at the time of
            /// that call.
            /// </summary>
            public static void InitSoliderDic()
            {
                if (_soliderDic == null)
                {
                    _soliderDic = new Dictionary<int, int>();
                }
                _soliderDic.Clear();
                foreach (EnumArmyKindType elem in Enum.GetValues(typeof(EnumArmyKindType)))
                {
                    var _type = (int)elem;
                    _soliderDic[_type] = TransitionUtil.GetTopSolider((EnumArmyKindType) elem);
                }
            }

            /// <summary>
            /// Before InitSoliderDic has run, the field is an empty dictionary and the indexer
            /// throws KeyNotFoundException for any kind; that is why RefreshHero builds the map
            /// before constructing a DataHero. Once the map is built, every enum value has a key.
            /// </summary>
            public static int GetTopSolider(EnumArmyKindType _type)
            {
                if (_soliderDic == null)
                    return -1;
                return _soliderDic[(int)_type];
            }

            /// <summary>
            /// Adds a hero only if its id is not owned yet; an already owned hero is left
            /// untouched, so this path never updates existing data. The map is rebuilt first
            /// because the DataHero constructor needs the top soldier of the hero's army kind.
            /// </summary>
            private static void RefreshHero(GC2GS_ActorInfo _data)
            {
                InitSoliderDic();
                if (!HeroPersistent.HaveHeroDict.ContainsKey(_data.getRefId()))
                {
                    var temp = new DataHero(_data.getRefId());
                    // The hero is inserted before InitInfo and CalculateProperties because
                    // DataHero.Actived is dictionary membership: if CalculateProperties ran before
                    // the insert, it would zero the stats and return early.
                    HeroPersistent.HaveHeroDict.Add(_data.getRefId(), temp);
                    temp.InitInfo(_data);
                    temp.CalculateProperties();
                }
            }

            /// <summary>
            /// Incremental version of InitServerHero: adds new heroes without clearing and ignores
            /// ids that are already owned.
            /// </summary>
            public static void OnAddHeroList(List<GC2GS_ActorInfo> _data)
            {
                for (int i = 0; i < _data.Count; i++)
                {
                    RefreshHero(_data[i]);
                }
            }

            /// <summary>
            /// Removes each listed id that is owned; unknown ids are skipped. Once removed, the
            /// DataHero reports Actived as false, and later lookups through GetHero return null.
            /// </summary>
            public static void OnDelHeroList(List<int> _data)
            {
                for (int i = 0; i < _data.Count; i++)
                {
                    var id = _data[i];
                    if (HeroPersistent.HaveHeroDict.ContainsKey(id))
                    {
                        HeroPersistent.HaveHeroDict.Remove(id);
                    }
                }
            }

            /// <summary>
            /// Returns null for an id that is not owned. Several handlers below use the result
            /// directly, so they require the hero to be in the dictionary.
            /// </summary>
            private static DataHero GetHero(int _id)
            {
                if (HeroPersistent.HaveHeroDict.ContainsKey(_id))
                {
                    return HeroPersistent.HaveHeroDict[_id];
                }
                return null;
            }

            /// <summary>
            /// Counts entries of the item manager's hero chip list, not owned heroes;
            /// GetActivedHeroCount gives the owned count.
            /// </summary>
            public static int GetHeroCount()
            {
                return ItemMgr.instance.GetAllHeroChipList().Count;
            }

            /// <summary>
            /// Resolves the card row for the hero id, then returns how many items with that row's
            /// ActorId the bag holds.
            /// </summary>
            public static int GetHeroCardCount(int _heroID)
            {
                HeroCard data = HeroCardTable.HeroCardsByKey(_heroID);
                return ItemMgr.instance.GetItemCount(data.ActorId);
            }

            /// <summary>
            /// Equal to the number of owned heroes, since ownership and activation are read from
            /// the same dictionary.
            /// </summary>
            public static int GetActivedHeroCount()
            {
                // 激活的在招募的时候就已经激活了
                return HeroPersistent.HaveHeroDict.Count;
            }

            /// <summary>
            /// False for a hero that is not owned; for an owned hero Actived also reads dictionary
            /// membership, so this gives the same answer as IsHaveHero.
            /// </summary>
            public static bool IsHeroActived(int _hero_id)
            {
                var hero = GetHero(_hero_id);
                if (hero == null)
                {
                    return false;
                }
                return hero.Actived;
            }

            public static bool IsHaveHero(int _heroId)
            {
                return HeroPersistent.HaveHeroDict.ContainsKey(_heroId);
            }

            /// <summary>
            /// Recomputes stats and power for every owned hero. The soldier map is rebuilt first,
            /// but each hero's ArmData was set in its constructor, so the army stats used here are
            /// the ones stored at construction.
            /// </summary>
            public static void CalculateAllProperties()
            {
                InitSoliderDic();
                foreach (var temp in HeroPersistent.HaveHeroDict)
                {
                    temp.Value.CalculateProperties();
                }
            }

            /// <summary>
            /// Public lookup that logs the missing id before returning null; callers still have to
            /// handle null.
            /// </summary>
            public static DataHero GetDataHero(int _id)
            {
                var _hero = GetHero(_id);
                if (_hero == null)
                {
                    UnityEngine.Debug.Log(string.Format("所指定的{0}英雄不存在", _id));
                    return null;
                }
                return _hero;
            }

            /// <summary>
            /// Returns 0 for a hero that is not owned, which cannot be told apart from a real star
            /// level of 0.
            /// </summary>
            public static int GetStarLvl(int _id)
            {
                var _hero = GetHero(_id);
                if (_hero == null)
                {
                    UnityEngine.Debug.Log(string.Format("所指定的{0}英雄不存在", _id));
                    return 0;
                }
                return _hero.StarLevel;
            }

            /// <summary>
            /// Returns 0 for an unknown hero, otherwise the stored level as last set by InitInfo or
            /// SetLevel.
            /// </summary>
            public static int GetHeroLvl(int _id)
            {
                var _hero = GetHero(_id);
                if (_hero == null)
                {
                    UnityEngine.Debug.Log(string.Format("所指定的{0}英雄不存在", _id));
                    return 0;
                }
                return _hero.Level;
            }

            /// <summary>
            /// Returns the live Properties dictionary, not a snapshot: CalculateProperties clears
            /// and refills this same instance, so later rebuilds change what the caller holds. Null
            /// for an unknown hero.
            /// </summary>
            public static Dictionary<EnumAttribute, float> GetHeroFightAttribute(int _id)
            {
                var _hero = GetHero(_id);
                if (_hero == null)
                {
                    UnityEngine.Debug.Log(string.Format("所指定的{0}英雄不存在", _id));
                    return null;
                }
                return _hero.Properties;
            }

            /// <summary>
            /// Copies the current stats into a value struct, so unlike GetHeroFightAttribute the
            /// result does not change when the hero is recalculated. An unknown hero yields a
            /// default struct with every field at 0. HP is written as 0 in every case, and each
            /// indexed attribute must already be a key in Properties or the indexer throws.
            /// </summary>
            public static BoHeroAttribute GetBoHeroAttribute(int _id)
            {
                var _hero = GetHero(_id);
                if (_hero == null)
                {
                    UnityEngine.Debug.Log(string.Format("所指定的{0}英雄不存在", _id));
                    return new BoHeroAttribute();
                }
                return new BoHeroAttribute()
                {
                    Level = _hero.Level,
                    HeroID = _hero.hero_id,
                    Charm = _hero.Properties[EnumAttribute.charm],
                    Intellect = _hero.Properties[EnumAttribute.intellect],
                    Physique = _hero.Properties[EnumAttribute.physique],
                    Politics = _hero.Properties[EnumAttribute.politics],
                    Strength = _hero.Properties[EnumAttribute.strength],
                    Troops = _hero.Properties[EnumAttribute.troops],
                    HP = 0,
                    Anger = _hero.Properties[EnumAttribute.anger],
                    MagAtk = _hero.Properties[EnumAttribute.heroMagAtk],
                    MagDef = _hero.Properties[EnumAttribute.heroMagDef],
                    PhyAtk = _hero.Properties[EnumAttribute.heroPhyAtk],
                    PhyDef = _hero.Properties[EnumAttribute.heroPhyDef],
                    PercisionValue = _hero.Properties[EnumAttribute.percisionValue],
                    CritDamagePer = _hero.Properties[EnumAttribute.critDamagePer],
                    CritResistValue = _hero.Properties[EnumAttribute.critResistValue],
                    CritValue = _hero.Properties[EnumAttribute.critValue],
                    DodgeValue = _hero.Properties[EnumAttribute.dodgeValue],
                    SkillDmgBounus = _hero.Properties[EnumAttribute.skillDmgBounus],
                    SkillDmgReduction = _hero.Properties[EnumAttribute.skillDmgReduction],
                    NormalAtkDmgBounus = _hero.Properties[EnumAttribute.normalAtkDmgBounus],
                    NormalAtkDmgReduction = _hero.Properties[EnumAttribute.normalAtkDmgReduction],
                    PhysDmgBounus = _hero.Properties[EnumAttribute.physDmgBounus],
                    PhysDmgReduction = _hero.Properties[EnumAttribute.physDmgReduction],
                    MagicDmgBounus = _hero.Properties[EnumAttribute.magicDmgBounus],
                    MagicDmgReduction = _hero.Properties[EnumAttribute.magicDmgReduction],
                    FinalDmgBounus = _hero.Properties[EnumAttribute.finalDmgBounus],
                    FinalDmgReduction = _hero.Properties[EnumAttribute.finalDmgReduction],
                };
            }

            /// <summary>
            /// Reusable buffer handed out by GetDataHeroList.
            /// </summary>
            private static List<DataHero> boHeroList = new List<DataHero>();

            /// <summary>
            /// Refills the shared buffer from the owned dictionary and returns it. Every call
            /// returns the same List instance, so a list obtained earlier is cleared and refilled
            /// by the next call; callers that need a stable list must copy it.
            /// </summary>
            public static List<DataHero> GetDataHeroList()
            {
                boHeroList.Clear();
                foreach (var value in HeroPersistent.HaveHeroDict)
                {
                    boHeroList.Add(value.Value);
                }
                return boHeroList;
            }

            /// <summary>
            /// Counts owned heroes whose actor row has the given attack type, skipping the hero
            /// whose id equals _heroID when it is non-zero. Example: owning three heroes, two of
            /// them Melee, and passing one of the Melee ones as _heroID, a Melee query returns 1.
            /// </summary>
            public static int GetSortDataHeroCount(EnumHeroAttackType _type, int _heroID = 0, bool _only_actived = true)
            {
                var count = 0;
                foreach (var _hero in HeroPersistent.HaveHeroDict)
                {
                    if (_heroID != 0)
                    {
                        if (_heroID == _hero.Key)
                            continue;
                    }
                    // GetDataHero finds the hero here because the key was just read from the same
                    // dictionary.
                    var data = GetDataHero(_hero.Key);
                    var actor = data.ActorRefdata;
                    if (actor.HeroAttackType != _type)
                        continue;
                    count++;
                }
                return count;
            }

            /// <summary>
            /// Reads one computed stat; the hero must be owned and the attribute must be a key in
            /// Properties.
            /// </summary>
            public static float GetSingleHeroAttribute(int _heroID, EnumAttribute _type)
            {
                var hero = GetHero(_heroID);
                return hero.Properties[_type];
            }

            /// <summary>
            /// Troops after all bonuses, read from the computed Properties rather than the level
            /// table.
            /// </summary>
            public static float GetMaxTroops(int _heroID)
            {
                var hero = GetHero(_heroID);
                return hero.Properties[EnumAttribute.troops];
            }

            /// <summary>
            /// Scans regular equipment only (the artifact is held separately and never matched
            /// here) and returns the first item whose slot matches, or null when that slot is
            /// empty.
            /// </summary>
            public static EquipmentInfo GetHeroEquipmentInfo(int _heroID,EnumEquipSlot _slot)
            {
                var hero = GetHero(_heroID);
                foreach (var _infoSid in hero.EquipInfosDic)
                {
                    if (_infoSid.Value.equipInfoRef.Slot == _slot)
                        return _infoSid.Value;
                }
                return null;
            }

            /// <summary>
            /// Null when no artifact is equipped.
            /// </summary>
            public static EquipmentInfo GetHeroArtifactInfo(int _heroID)
            {
                var hero = GetHero(_heroID);
                return hero.EquipArtifact;
            }

            /// <summary>
            /// 请求英雄宠升级
            /// </summary>
            /// <param name="_heroID"></param>
            /// <param name="_exp"></param>
            public static void RequestActorLvlUp(int _heroID, int _exp, System.Action _callBack)
            {
                // The callback is stored before the packet goes out, so the reply handler finds it
                // in place.
                _m_ActorLvlUpCallBack = _callBack;
                WCGGSClientListener.instance.sendMesByLog(GCWriter_004_002_ActorLvlUp.make_004_002_ActorLvlUp(_heroID, _exp));
            }

            /// <summary>
            /// Applies one level and exp update without the success tip and without running or
            /// clearing the stored level-up callback.
            /// </summary>
            public static void OnRecvCustomsActorLvlUp(int _actorID, int _newLevel, int _newExp)
            {
                HeroLevelUp(_actorID, _newLevel, _newExp);
            } 

            /// <summary>
            /// 英雄等级升级收到服务器通知
            /// </summary>
            /// <param name="_actorExp"></param>
            public static void OnRecvActorLvlUp(List<GC2GS_ActorExp> _actorExp)
            {
                // Counts how many of the listed heroes actually changed level; entries that only
                // change exp are not counted.
                int _num = 0;
                for (int i = 0; i < _actorExp.Count; i++)
                {
                    var _isLvlUp = HeroLevelUp(_actorExp[i].getActorItemId(), _actorExp[i].getNowLevel(), _actorExp[i].getNowExp());
                    if (_isLvlUp)
                    {
                        _num++;
                    }
                }

                // One success tip for the whole batch, shown only if at least one level changed.
                if (_num > 0)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                        SLGLanguageSqlite.instance.GetLanguage("HeroUpgradeOk"));
                }

                // The callback runs after every reply, including one where no hero leveled, and is
                // then cleared.
                if (_m_ActorLvlUpCallBack != null)
                {
                    _m_ActorLvlUpCallBack();
                    _m_ActorLvlUpCallBack = null;
                }
            }

            /// <summary>
            /// Exp is overwritten in every case; the level, the full stat rebuild, the power and
            /// the UPDATE_HERO_LEVEL message happen only when the server's level differs from the
            /// stored one. Returns whether that happened. The hero must be owned.
            /// </summary>
            private static bool HeroLevelUp(int _actorID, int _newLevel, int _newExp)
            {
                var _hero = GetHero(_actorID);
                int oldLevel = _hero.Level;
                _hero.SetExp(_newExp);
                if (oldLevel != _newLevel)
                {
                    _hero.SetLevel(_newLevel);
                    // Level drives the (level - 1) growth in CalculateLevelProperties, so stats
                    // are rebuilt right after SetLevel.
                    _hero.CalculateProperties();
                    _hero.CalculatePower();
                    SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_LEVEL, null);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// 英雄升星请求
            /// </summary>
            /// <param name="_heroID"></param>

            public static void RequestActorStarUp(int _heroID)
            {
                // Only sends the request; the star level changes when OnRecvActorStarUp handles
                // the reply.
                WCGGSClientListener.instance.sendMesByLog(GCWriter_004_008_ActorStar.make_004_008_ActorStar(_heroID));
            }

            /// <summary>
            /// 英雄升星响应
            /// </summary>
            /// <param name="_heroID"></param>
            /// <param name="_starLevel"></param>
            public static void OnRecvActorStarUp(int _heroID, int _starLevel)
            {
                // Star bonuses are summed over all star rows up to the new level (see
                // GetAdditionValue), so the whole stat set is rebuilt rather than patched. The
                // message carries the hero id and new star level for listeners.
                var _hero = GetHero(_heroID);
                _hero.SetStarLevel(_starLevel);
                _hero.CalculateProperties();
                _hero.CalculatePower();
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_STARLEVEL, new SlgMsgStarLevel() { heroId = _heroID, starLevel = _starLevel });
            }

            /// <summary>
            /// 英雄就业状态改变
            /// </summary>
            /// <param name="_heroID"></param>
            /// <param name="_jobID"></param>
            /// <param name="_add"></param>
            public static void OnRecvSetJobChange(int _heroID, int _jobID, bool _add)
            {
                // Patches the current stats instead of rebuilding them. With _add true the job id
                // is read again from BuildingSetJobMgr and _jobID is ignored; with _add false the
                // attributes of _jobID are subtracted. Because CalculateProperties adds job
                // attributes after the main-city percent multipliers, adding or subtracting them
                // later gives the same totals as a rebuild with the same job.
                DataHero _hero = GetHero(_heroID);
                _hero.CalculateSetJobProperties(_add, _jobID);
                _hero.CalculatePower();
            }

            /// <summary>
            /// Id of the last hero sent for synthesis. The reply handler takes no id and uses this
            /// one, so a reply is applied to the most recently requested hero.
            /// </summary>
            private static int actorSynthesisID;

            /// <summary>
            /// 请求英雄合成
            /// </summary>
            /// <param name="_heroID"></param>
            public static void RequestActorSynthesisRes(int _heroID)
            {
                actorSynthesisID = _heroID;
                WCGGSClientListener.instance.sendMesByLog(GCWriter_004_004_ActorSynthesisRes.make_004_004_ActorSynthesis(_heroID));
            }

            /// <summary>
            /// 英雄合成
            /// </summary>
            public static void OnRequestActorSynthesisRes()
            {
                // The hero must already be owned for GetHero to find it; after it is marked,
                // UPDATE_HERO_ACTIVE is broadcast with no payload.
                var _hero = GetHero(actorSynthesisID);
                _hero.SetActive(true);
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_ACTIVE, null);
            }

            /// <summary>
            /// Sends the rune request only; no local state changes here.
            /// </summary>
            public static void OnActorRune(int _heroID, int _index)
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_004_005_ActorRune.make_004_005_ActorRune(_heroID, _index));
            }
            /// <summary>
            /// Sends a stage upgrade request for one hero; local stage and rune data change only
            /// when a reply handler applies them.
            /// </summary>
            public static void OnActorUpgradeStage(int _heroID)
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_004_006_ActorUpgradeStage.make_004_006_ActorUpgradeStage(_heroID));
            }
            /// <summary>
            /// Same as OnActorUpgradeStage but with the one-key packet; nothing is changed locally.
            /// </summary>
            public static void OnActorOneKeyUpgradeStage(int _heroID)
            {
                WCGGSClientListener.instance.sendMesByLog(GCWriter_004_007_ActorOneKeyUpgradeStage.make_004_007_ActorOneKeyUpgradeStage(_heroID));
            }


            /// <summary>
            /// Replaces the rune stage and the socketed rune list with the server's values, then
            /// rebuilds. CalculateProperties itself clears Properties and applies runes again as
            /// its last bonus step, so the final stats come from that rebuild.
            /// </summary>
            public static void GetActorRuneListRes(int _heroID, int _runeStage, List<GC2GS_RuneInfo> _runeInfoList,
                bool _isUpgradeLevel)
            {
                DataHero _hero = GetHero(_heroID);
                _hero.SetRuneStage(_runeStage);
                _hero.SetRuneList(_runeInfoList);
                _hero.CalculateRuneProperties();
                _hero.CalculateProperties();
                _hero.CalculatePower();
                // Listeners receive the _isUpgradeLevel flag wrapped in SlgMsgBool.
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_RUNELIST, new SlgMsgBool(_isUpgradeLevel));
            }

            /// <summary>
            /// 穿戴装备
            /// </summary>
            /// <param name="_sids"></param>
            public static void GetEquipPutOnRes(int _heroID, List<long> _sids)
            {
                // Adds the listed items to the hero, then rebuilds stats and power; no message is
                // posted here.
                DataHero _hero = GetHero(_heroID);
                _hero.SetEquipAdd(_sids);
                _hero.CalculateProperties();
                _hero.CalculatePower();
            }

            /// <summary>
            /// 卸下装备
            /// </summary>
            /// <param name="_sids"></param>
            public static void GetEquipTakeOffRes(int _heroID, List<long> _sids)
            {
                // Removes the listed items and rebuilds. The bag entries must still exist, since
                // SetEquipRemove reads their item type from ItemMgr.
                var _hero = GetHero(_heroID);
                _hero.SetEquipRemove(_sids);
                _hero.CalculateProperties();
                _hero.CalculatePower();
            }

            /// <summary>
            /// 刷新装备信息
            /// </summary>
            /// <param name="_info"></param>
            public static void GetEquipUpdateRes(int _heroID, GC2GS_EquipInfo _info)
            {
                // Refreshes one equipped item's data in place and rebuilds, so changed item
                // attributes reach Properties.
                var _hero = GetHero(_heroID);
                _hero.SetEquipUpdate(_info);
                _hero.CalculateProperties();
                _hero.CalculatePower();
            }

            /// <summary>
            /// 清楚武将养成数据
            /// 退还武将经验
            /// 退还武将就职状态
            /// </summary>
            /// <param name="_msg"></param>
            public static void ClearHeroData(GC2GS_004_013_ActorInfoUpdateRes _msg)
            {
                // Overwrites exp, level, star level, rune stage and rune list with the server's
                // values. Equipment is left alone, and no recalculation or message follows here,
                // so Properties and FightPower keep their old values until something calls
                // CalculateProperties.
                var _hero = GetHero(_msg.getActorId());
                //退还 武将经验
                _hero.SetExp(_msg.getExp());
                //退还 武将等级
                _hero.SetLevel(_msg.getLevel());
                //退还 武将星级
                _hero.SetStarLevel(_msg.getStarLevel());
                //退还 武将符阶级
                _hero.SetRuneStage(_msg.getGrade());
                //退还 武将附属符
                _hero.SetRuneList(_msg.getRuneInfoList());
            }

            /// <summary>
            /// Casts the int to EnumArmyKindType; a value outside the listed kinds ends up with the
            /// default sprite in the other overload.
            /// </summary>
            public static WCGGSpriteIndex GetArmyTypeSprite(int _type)
            {
                return GetArmyTypeSprite((EnumArmyKindType)_type);
            }

            /// <summary>
            /// Starts from a fixed default sprite index and overwrites it with the GeneralTable
            /// entry for the five listed kinds; None and any other value keep the default.
            /// </summary>
            public static WCGGSpriteIndex GetArmyTypeSprite(EnumArmyKindType _type)
            {
                var _rec = new WCGGSpriteIndex() { mainId = 40000, subId = 1 };
                switch (_type)
                {
                    case EnumArmyKindType.None:
                        break;
                    case EnumArmyKindType.Dwarf:
                        _rec.mainId = GeneralTable.Instance.Dwarf.Value.MainId;
                        _rec.subId = GeneralTable.Instance.Dwarf.Value.SubId;
                        break;
                    case EnumArmyKindType.Raider:
                        _rec.mainId = GeneralTable.Instance.Raider.Value.MainId;
                        _rec.subId = GeneralTable.Instance.Raider.Value.SubId;
                        break;
                    case EnumArmyKindType.Wing:
                        _rec.mainId = GeneralTable.Instance.Wing.Value.MainId;
                        _rec.subId = GeneralTable.Instance.Wing.Value.SubId;
                        break;
                    case EnumArmyKindType.Archer:
                        _rec.mainId = GeneralTable.Instance.Archer.Value.MainId;
                        _rec.subId = GeneralTable.Instance.Archer.Value.SubId;
                        break;
                    case EnumArmyKindType.Witch:
                        _rec.mainId = GeneralTable.Instance.Witch.Value.MainId;
                        _rec.subId = GeneralTable.Instance.Witch.Value.SubId;
                        break;
                    default:
                        break;
                }
                return _rec;
            }
            /// <summary>
            /// Same pattern for camps: Myth, Fantasy and History read their GeneralTable icons, any
            /// other camp keeps the default index.
            /// </summary>
            public static WCGGSpriteIndex GetCampTypeSprite(EnumActorCampType _type)
            {
                var _rec = new WCGGSpriteIndex() { mainId = 40000, subId = 1 };
                switch (_type)
                {
                    case EnumActorCampType.Myth:
                        _rec.mainId = GeneralTable.Instance.ActorCampTypeIconMyth.Value.MainId;
                        _rec.subId = GeneralTable.Instance.ActorCampTypeIconMyth.Value.SubId;
                        break;
                    case EnumActorCampType.Fantasy:
                        _rec.mainId = GeneralTable.Instance.ActorCampTypeIconFantasy.Value.MainId;
                        _rec.subId = GeneralTable.Instance.ActorCampTypeIconFantasy.Value.SubId;
                        break;
                    case EnumActorCampType.History:
                        _rec.mainId = GeneralTable.Instance.ActorCampTypeIconHistory.Value.MainId;
                        _rec.subId = GeneralTable.Instance.ActorCampTypeIconHistory.Value.SubId;
                        break;
                    default:
                        break;
                }
                return _rec;
            }

            /// <summary>
            /// Maps a camp to a language key and returns the localized text: History uses
            /// CampInstructions1, Myth CampInstructions2 and Fantasy CampInstructions3. Any other
            /// camp passes string.Empty to GetLanguage.
            /// </summary>
            public static string GetCampTypeDesc(EnumActorCampType _type)
            {
                var des = string.Empty;
                switch (_type)
                {
                    case EnumActorCampType.Myth:
                        des = "CampInstructions2";
                        break;
                    case EnumActorCampType.Fantasy:
                        des = "CampInstructions3";
                        break;
                    case EnumActorCampType.History:
                        des = "CampInstructions1";
                        break;
                    default:
                        break;
                }
                return SLGLanguageSqlite.instance.GetLanguage(des);
            }

            /// <summary>
            /// Formats a stat for display. The listed rate attributes are shown as value / 100 with
            /// at most two decimals and a percent sign: 1250 becomes "12.5%", 300 becomes "3%", 5
            /// becomes "0.05%". Every other attribute uses the plain float ToString.
            /// </summary>
            public static string GetStringAttrValue(EnumAttribute _attrType, float _value)
            {
                var _res = string.Empty;
                switch (_attrType)
                {
                    case EnumAttribute.dodgeValue:
                    case EnumAttribute.critValue:
                    case EnumAttribute.percisionValue:
                    case EnumAttribute.critResistValue:
                    case EnumAttribute.critDamagePer:
                    case EnumAttribute.physDmgBounus:
                    case EnumAttribute.physDmgReduction:
                    case EnumAttribute.magicDmgBounus:
                    case EnumAttribute.magicDmgReduction:
                    case EnumAttribute.normalAtkDmgBounus:
                    case EnumAttribute.normalAtkDmgReduction:
                    case EnumAttribute.skillDmgBounus:
                    case EnumAttribute.skillDmgReduction:
                    case EnumAttribute.finalDmgBounus:
                    case EnumAttribute.finalDmgReduction:
                        {
                            _res = StringUtil.StringBuild((_value / 100f).ToString("0.##"), "%");
                            break;
                        }
                    default:
                        {
                            _res = _value.ToString();
                            break;
                        }
                }
                return _res;
            }

            /// <summary>
            /// Totals passive skill values for every hero slot of a battle team. For each filled
            /// slot it walks the hero's stratocracy skill list in order, stops at the first index
            /// whose rank limit is above the hero's rune stage, skips non-passive skills, and sums
            /// each passive skill's value under its skill type. Returns skill type (as int) to
            /// summed value; a team with no heroes gives an empty dictionary.
            /// </summary>
            public static Dictionary<int, int> GetPassiveEffectDic(int _teamId)
            {
                var _res = new Dictionary<int, int>();
                var data = BattleTeamMgr.instance.GetBattleTeamInfo(_teamId);
                for (int i = 0; i < data.HeroList.Count; ++i)
                {
                    var _heroID = data.HeroList[i].HeroID;
                    // HeroID 0 marks an empty slot.
                    if (_heroID == 0)
                    {
                        continue;
                    }
                    // The skill list comes from the ActorLvl row, the same row DataHero copies
                    // into StratocracySkillList.
                    var _actorlevel = ActorLvlTable.ActorLvlsByKey(_heroID);
                    // The team's heroes must be owned, since GetDataHero returns null otherwise.
                    var _hero = GetDataHero(_heroID);
                    for (int j = 0; j < _actorlevel.StratocracySkillListLength; ++j)
                    {
                        // break rather than continue: once an index is locked by rank, later
                        // skills in the list are not checked for this hero.
                        if (_hero.RundStage < GeneralTable.Instance.StratocracySkillLimitByRank(j))
                        {
                            break;
                        }
                        var _stratocracyInfo =
                            StratocracySkillTable.StratocracySkillsByKey(_actorlevel.StratocracySkillList(j));
                        if (_stratocracyInfo.SciencePlusType != EnumSciencePlusType.PassiveSkill)
                        {
                            continue;
                        }
                        // Passive skill rows are keyed by skill id * 100 + (star level + 1).
                        // Example: skill id 12 on a hero at star 2 reads row 1203; at star 0 it
                        // reads 1201.
                        var key = _stratocracyInfo.Id * 100 + (_hero.StarLevel + 1);
                        var skillInfo=PassiveSkillDocTable.PassiveSkillDocsByKey(key);
                        var type = (int) skillInfo.SkillType;
                        // Skills of the same type, from one hero or several, add together.
                        if (_res.ContainsKey(type))
                        {
                            _res[type] += skillInfo.Value;
                        }
                        else
                        {
                            _res.Add(type,skillInfo.Value);
                        }
                    }
                }
                return _res;
            }
        }
        
        /// <summary>
        /// Soldier data attached to one hero: the top soldier id for the hero's army kind, that
        /// soldier's top level, its five computed soldier stats and its skill ids. The DataHero
        /// constructor fills it once through SetArmyID, SetArmyLevel and InitArmData.
        /// </summary>
        public class ArmData
        {
            private int armyID=0;
            public int ArmyId
            {
                get { return armyID; }
            }

            /// <summary>
            /// Stays 1 until SetArmyLevel is called.
            /// </summary>
            private int armyLevel=1;
            public int ArmyLevel
            {
                get { return armyLevel; }
            }

            /// <summary>
            /// Seeded by the DataHero constructor with zero for attribute ids 1 to 54; InitArmData
            /// then writes the five soldier stats.
            /// </summary>
            private Dictionary<EnumAttribute, float> _properties =
            new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);
            public Dictionary<EnumAttribute, float> Properties
            {
                get
                {
                    return _properties;
                }
            }

            /// <summary>
            /// Only InitArmData adds to it, appending each skill id of the army's level row.
            /// </summary>
            private List<long> skillList = new List<long>();
            public List<long> SkillList { get { return skillList; } }
            public void SetArmyID(int _armyID)
            {
                armyID = _armyID;
            }

            public void SetArmyLevel(int _armyLevel)
            {
                armyLevel = _armyLevel;
            }

        }

        /// <summary>
        /// 存储已拥有武将数据
        /// </summary>
        private class HeroPersistent
        {
            //已拥有的武将
            public static Dictionary<int, DataHero> HaveHeroDict = new Dictionary<int, DataHero>();
        }

        /// <summary>
        /// Client state for one owned hero: progression values from the server (level, exp, star,
        /// rune stage and runes, equipment) plus the stats derived from them. Setters only store
        /// values; CalculateProperties, which ends with CalculatePower, has to run to bring
        /// Properties and FightPower up to date.
        /// </summary>
        public class DataHero
        {
            // 英雄ID
            private int heroId;
            public int hero_id
            {
                get { return heroId; }
            }

            /// <summary>
            /// Display name copied from the actor row at construction.
            /// </summary>
            public string name;
            // 激活状态
            private bool _actived;
            /// <summary>
            /// Derived from dictionary membership, not from _actived: the hero counts as active
            /// exactly while an entry with its id is in HeroPersistent.HaveHeroDict. A DataHero
            /// removed by OnDelHeroList therefore reads false.
            /// </summary>
            public bool Actived
            {
                get { return HeroPersistent.HaveHeroDict.ContainsKey(hero_id); }
            }
            // 等级
            private int _level;
            public int Level
            {
                get { return _level; }
            }


            // 经验
            private int _exp;
            public int Exp
            {
                get { return _exp; }
            }

            // 星级
            private int _starLevel;
            public int StarLevel
            {
                get { return _starLevel; }
            }

            //突破等级
            private int _breakLevel;
            public int BreakLevel
            {
                get { return _breakLevel; }
            }

            //战斗力
            private int _fightPower;
            /// <summary>
            /// Written only by CalculatePower; 0 until the first successful rebuild.
            /// </summary>
            public int FightPower
            {
                get { return _fightPower; }
            }

            //基础属性 不计算符文加成等属性的基础属性
            private Dictionary<EnumAttribute, float> basicProperties = new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);

            /// <summary>
            /// Holds the table values written in the base section of CalculateProperties, before
            /// any growth or bonus. Only those attributes are keys, and they keep the values of the
            /// last rebuild that got past the Actived check.
            /// </summary>
            public Dictionary<EnumAttribute, float> BasicProperties
            {
                get { return basicProperties; }
            }
            /// <summary>
            /// Final stats. CalculateProperties clears and re-seeds it with zero for ids 1 to 54 on
            /// every run, and each bonus step adds with +=, so any attribute a table supplies must
            /// lie in that range or the indexer throws.
            /// </summary>
            private Dictionary<EnumAttribute, float> _properties =
                new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);
            public Dictionary<EnumAttribute, float> Properties
            {
                get
                {
                    return _properties;
                }
            }
            // 存储兵种信息
            private ArmData armData;
            public ArmData ArmData
            {
                get { return armData; }
            }
            /// <summary>
            /// Rune totals rebuilt from scratch by each CalculateRuneProperties run and then added
            /// into _properties.
            /// </summary>
            private Dictionary<EnumAttribute, float> _runeProperties =
                new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);
            private EnumHeroType _roleType;
            public EnumHeroType RoleType
            {
                get { return _roleType; }
            }

            private EnumArmyKindType _armyType;
            public EnumArmyKindType ArmyType
            {
                get { return _armyType; }
            }

            private int _runeStage;
            /// <summary>
            /// Rune stage: the number of HeroRuneStage rows applied, and the rank
            /// GetPassiveEffectDic compares with skill limits.
            /// </summary>
            public int RundStage
            {
                get { return _runeStage; }
            }
            /// <summary>
            /// First active skill of the level row, refreshed on each rebuild that passes the
            /// Actived check.
            /// </summary>
            private int _activeSkillId;
            public int ActiveSkillId
            {
                get { return _activeSkillId; }
            }
            private List<int> _skillIdList;
            public List<int> SkillIdList
            {
                get { return _skillIdList; }
            }
            private List<int> _stratocracySkillList;
            public List<int> StratocracySkillList
            {
                get { return _stratocracySkillList; }
            }
            /// <summary>
            /// Regular equipment keyed by item sid; the artifact is kept in _equipArtifact and
            /// never stored here. Its count drives the four-piece resonance check.
            /// </summary>
            private Dictionary<long, EquipmentInfo> _equipInfosDic = new Dictionary<long, EquipmentInfo>();
            public Dictionary<long, EquipmentInfo> EquipInfosDic
            {
                get { return _equipInfosDic; }
            }

            /// <summary>
            /// Summed attributes of all regular equipment, rebuilt by CalculateHeroEquipProperties
            /// and exposed by reference.
            /// </summary>
            private Dictionary<EnumAttribute, float> _equipListAttrDic = new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);
            public Dictionary<EnumAttribute, float> EquipListAttrDic { get { return _equipListAttrDic; } }
            private EquipmentInfo _equipArtifact;
            public EquipmentInfo EquipArtifact
            {
                get { return _equipArtifact; }
            }

            /// <summary>
            /// Resonance bonuses collected by CalculateEquipResonanceProperties before they are
            /// added to _properties.
            /// </summary>
            private Dictionary<EnumAttribute, float> _equipResonanceAttrDic = new Dictionary<EnumAttribute, float>(EnumComparerUtil.enumAttribute);

            /// <summary>
            /// Socketed runes; the list overload of SetRuneList replaces the contents and the
            /// single overload appends.
            /// </summary>
            private List<GC2GS_RuneInfo> _runeInfoList = new List<GC2GS_RuneInfo>();
            public List<GC2GS_RuneInfo> RuneInfoList 
            {
                get { return _runeInfoList; }
            }
            private Actor actorRefdata;
            public Actor ActorRefdata { get { return actorRefdata; } }
            /// <summary>
            /// Attribute ids that received a main-city bonus through AddInstitutePercentVale with
            /// the Percent type. It is only ever added to, and ids are recorded even when the bonus
            /// is 0, so after the first rebuild all fourteen rate attributes listed in
            /// CalculateInstituteProperties are in it. CalculatePower divides the whole value of
            /// these attributes by 10000.
            /// </summary>
            List<int> percentEnum =new List<int>();

            /// <summary>
            /// Builds a hero with default progression (level 1, star 0, exp 0, rune stage 0) from
            /// the actor row for the id. BizHero.InitSoliderDic must have run, since the ArmData
            /// setup reads the top soldier for the hero's army kind. Stats stay zero until InitInfo
            /// and CalculateProperties run.
            /// </summary>
            public DataHero(int _hero_id)
            {
                actorRefdata = ActorTable.ActorsByKey(_hero_id);
                heroId = _hero_id;
                name = actorRefdata.Name;
                _breakLevel = 0;
                _starLevel = 0;
                _exp = 0;
                _actived = false;
                _fightPower = 0;
                _level = 1;
                _activeSkillId = 0;
                _skillIdList = new List<int>();
                _stratocracySkillList = new List<int>();
                // Seeds _properties with zero for attribute ids 1 to 54; later steps add with +=
                // and need these keys present.
                for (int i = 1; i < 55; i++)
                {
                    _properties.Add((EnumAttribute)(sbyte)i, 0);
                }
                armData=new ArmData();
                // ArmData uses the top soldier for the army kind and that soldier's top level,
                // both fixed for the life of this object.
                armData.SetArmyID(BizHero.GetTopSolider(actorRefdata.ArmyKindtype));
                armData.SetArmyLevel(TransitionUtil.GetSoliderTopLv(armData.ArmyId));
                for (var i = 1; i < 55; i++)
                {
                    armData.Properties.Add((EnumAttribute)(sbyte)i,0);
                }
                InitArmData();
                _roleType = actorRefdata.HeroType;
                _armyType = actorRefdata.ArmyKindtype;
                _runeStage = 0;
            }

            //英雄士兵各部位加成
            private Dictionary<EnumAttribute, float> soldierPercentDic;

            /// <summary>
            /// Resets the per-attribute percent accumulator to 0 for every enum value from
            /// soldierHp through magicRestraintBounus inclusive. It is created on first use and
            /// cleared afterwards, so each rebuild starts from zero percent.
            /// </summary>
            public void InitSoldierAttr()
            {
                if (soldierPercentDic == null)
                {
                    soldierPercentDic = new Dictionary<EnumAttribute, float>();
                }
                else
                {
                    soldierPercentDic.Clear();
                }
                for (var i = (int) EnumAttribute.soldierHp; i <= (int) EnumAttribute.magicRestraintBounus; i++)
                {
                    soldierPercentDic[(EnumAttribute) (sbyte) i] = 0;
                }
            }

            /// <summary>
            /// Copies the server snapshot of one hero. Equipment goes through SetEquipList, which
            /// adds to _equipInfosDic; RefreshHero calls this only on a newly constructed DataHero
            /// whose equipment dictionary is empty, and a sid already present would make
            /// Dictionary.Add throw.
            /// </summary>
            public void InitInfo(GC2GS_ActorInfo _info)
            {
                _level = _info.getLevel();
                _exp = _info.getExp();
                _actived = true;
                _runeStage = _info.getGrade();
                _runeInfoList = _info.getRuneList();
                _starLevel = _info.getStarLevel();
                SetEquipList(_info.getEquipSid());
            }

            public void SetLevel(int _vale)
            {
                _level = _vale;
            }

            public void SetStarLevel(int _vale)
            {
                _starLevel = _vale;
            }

            public void SetExp(int _vale)
            {
                _exp = _vale;
            }

            public void SetActive(bool _vale)
            {
                _actived = _vale;
            }

            public void SetRuneStage(int _vale)
            {
                _runeStage = _vale;
            }

            /// <summary>
            /// Adds one rune to the socketed list without recalculating anything.
            /// </summary>
            public void SetRuneList(GC2GS_RuneInfo _runeInfo)
            {
                _runeInfoList.Add(_runeInfo);
            }
            /// <summary>
            /// Replaces the socketed list contents; stats change only after CalculateRuneProperties
            /// or CalculateProperties runs.
            /// </summary>
            public void SetRuneList(List<GC2GS_RuneInfo> _list)
            {
                _runeInfoList.Clear();
                _runeInfoList.AddRange(_list);
            }
            /// <summary>
            /// 穿戴
            /// </summary>
            /// <param name="_equipSids"></param>
            public void SetEquipAdd(List<long> _equipSids)
            {
                // 添加
                for (int i = 0; i < _equipSids.Count; i++)
                {
                    // Each sid is resolved against the bag in ItemMgr. Unknown sids are logged and
                    // skipped; the rest are sorted by item type: Equip entries are added to the
                    // equipment dictionary (Dictionary.Add throws if the sid is already equipped),
                    // an Artifact replaces any current artifact, and other item types are ignored.
                    // Stats are not recalculated here.
                    if (ItemMgr.instance.equipList.ContainsKey(_equipSids[i]))
                    {
                        var _infoRef = ItemMgr.instance.equipList[_equipSids[i]];
                        if (_infoRef.itemRef.ItemType == EnumItemType.Equip)
                        {
                            _equipInfosDic.Add(_infoRef.sid, _infoRef);
                        }
                        else if (_infoRef.itemRef.ItemType == EnumItemType.Artifact)
                        {
                            _equipArtifact = _infoRef;
                        }
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("不存在装备 SID：" + _equipSids[i]);
                    }
                }
            }
            /// <summary>
            /// 卸下
            /// </summary>
            /// <param name="_equipSids"></param>
            public void SetEquipRemove(List<long> _equipSids)
            {
                // 移除
                for (int i = 0; i < _equipSids.Count; i++)
                {
                    // The bag entry decides whether the sid is regular equipment or the artifact.
                    // Removing an Artifact clears the artifact slot whichever artifact sid was
                    // passed; an Equip sid that is not equipped changes nothing because
                    // Dictionary.Remove just returns false.
                    if (ItemMgr.instance.equipList.ContainsKey(_equipSids[i]))
                    {
                        var _infoRef = ItemMgr.instance.equipList[_equipSids[i]];
                        if (_infoRef.itemRef.ItemType == EnumItemType.Equip)
                        {
                            _equipInfosDic.Remove(_infoRef.sid);
                        }
                        else if (_infoRef.itemRef.ItemType == EnumItemType.Artifact)
                        {
                            _equipArtifact = null;
                        }
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("不存在装备 SID：" + _equipSids[i]);
                    }
                }
            }

            /// <summary>
            /// Updates an equipped regular item in place via SetData; a sid not in the equipment
            /// dictionary, including the artifact's, is ignored.
            /// </summary>
            public void SetEquipUpdate(GC2GS_EquipInfo _info)
            {
                if (_equipInfosDic.ContainsKey(_info.getEquipSid()))
                {
                    _equipInfosDic[_info.getEquipSid()].SetData(_info);
                }
            }

            /// <summary>
            /// Initial equipment load used by InitInfo. Unlike SetEquipAdd, the first sid missing
            /// from the bag logs an error and ends the method, so items after it in the list are
            /// not equipped while earlier ones stay.
            /// </summary>
            public void SetEquipList(List<long> _equipSidsList)
            {
                for (var i = 0; i < _equipSidsList.Count; i++)
                {
                    EquipmentInfo _infoRef = null;
                    if (ItemMgr.instance.equipList.ContainsKey(_equipSidsList[i]))
                    {
                        _infoRef = ItemMgr.instance.equipList[_equipSidsList[i]];
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("英雄身上穿戴装备SID：" + _equipSidsList[i] + "， 但是在背包中不存在此装备");
                        return;
                    }
                    if (_infoRef.itemRef.ItemType == EnumItemType.Equip)
                    {
                        _equipInfosDic.Add(_infoRef.sid, _infoRef);
                    }
                    else if (_infoRef.itemRef.ItemType == EnumItemType.Artifact)
                    {
                        _equipArtifact = _infoRef;
                    }
                }
            }

            /// <summary>
            /// Computes the army's five soldier stats as base + growth * ArmyLevel from the
            /// ActorLvl row of the army id, the same formula as GetArmyLevelAdditionProperties,
            /// then appends that row's skill ids. Example: SoldierHp 500, SoldierGrowHP 20, army
            /// level 4 gives 580.
            /// </summary>
            public void InitArmData()
            {
                var heroData = ActorLvlTable.ActorLvlsByKey(armData.ArmyId);
                this.ArmData.Properties[EnumAttribute.soldierHp] = heroData.SoldierHp +
                                                                heroData.SoldierGrowHP *
                                                                this.ArmData.ArmyLevel;
                this.ArmData.Properties[EnumAttribute.soldierPhyAtk] = heroData.SoldierPhyAtk +
                                                                    heroData.SoldierGrowPhyAtk *
                                                                    this.ArmData.ArmyLevel;
                this.ArmData.Properties[EnumAttribute.soldierPhyDef] = heroData.SoldierPhyDef +
                                                                    heroData.SoldierGrowPhyDef *
                                                                    this.ArmData.ArmyLevel;
                this.ArmData.Properties[EnumAttribute.soldierMagAtk] = heroData.SoldierMagAtk +
                                                                    heroData.SoldierGrowMagAtk *
                                                                    this.ArmData.ArmyLevel;
                this.ArmData.Properties[EnumAttribute.soldierMagDef] = heroData.SoldierMagDef +
                                                                    heroData.SoldierGrowMagDef *
                                                                    this.ArmData.ArmyLevel;
                for (var i = 0; i < heroData.SkillIdListLength; i++)
                {
                    armData.SkillList.Add(heroData.SkillIdList(i));
                }
            }

            /// <summary>
            /// 计算武将属性
            /// </summary>
            public void CalculateProperties(bool forceCalculate = false)
            {
                // The reset happens before the Actived check, so a hero that is not in the owned
                // dictionary ends with all 54 stats at 0, and FightPower is not recomputed on that
                // path and keeps its last value. forceCalculate skips the check.
                _properties.Clear();
                for (int i = 1; i < 55; i++)
                {
                    _properties.Add((EnumAttribute)(sbyte)i, 0f);
                }
                if (!Actived && !forceCalculate)
                    return;
                // Base values come from the hero's ActorLvl row, looked up by hero id.
                var _actorData = ActorLvlTable.ActorLvlsByKey(hero_id);
                //基础力量
                float _value = 0;
                // Each base value is written to both _properties and basicProperties, so
                // BasicProperties shows table values free of level, buff, star, equipment and rune
                // bonuses.
                _properties[EnumAttribute.strength] = basicProperties[EnumAttribute.strength] = _value = _actorData.Strength;
                //基础智力
                _properties[EnumAttribute.intellect] = basicProperties[EnumAttribute.intellect] = _value = _actorData.Intellect;
                //基础体力
                _properties[EnumAttribute.physique] = basicProperties[EnumAttribute.physique] = _value = _actorData.Physique;
                //基础技巧
                _properties[EnumAttribute.politics] = basicProperties[EnumAttribute.politics] = _value = _actorData.Politics;
                //基础魅力
                _properties[EnumAttribute.charm] = basicProperties[EnumAttribute.charm] = _value = _actorData.Charm;
                //基础兵力
                _properties[EnumAttribute.troops] = basicProperties[EnumAttribute.troops] = _value = _actorData.Troops;
                //怒气值
                _properties[EnumAttribute.anger] = basicProperties[EnumAttribute.anger] = _value = _actorData.Anger;
                //基础物理攻击
                _properties[EnumAttribute.heroPhyAtk] = basicProperties[EnumAttribute.heroPhyAtk] = _value = _actorData.HeroPhyAtk;
                //基础法术攻击
                _properties[EnumAttribute.heroMagAtk] = basicProperties[EnumAttribute.heroMagAtk] = _value = _actorData.HeroMagAtk;
                //基础物理防御
                _properties[EnumAttribute.heroPhyDef] = basicProperties[EnumAttribute.heroPhyDef] = _value = _actorData.HeroPhyDef;
                //基础法术防御
                _properties[EnumAttribute.heroMagDef] = basicProperties[EnumAttribute.heroMagDef] = _value = _actorData.HeroMagDef;
                _properties[EnumAttribute.dodgeValue] = basicProperties[EnumAttribute.dodgeValue] = _value = _actorData.DodgeValue;
                _properties[EnumAttribute.critValue] =basicProperties[EnumAttribute.critValue]= _value = _actorData.CritValue;
                _properties[EnumAttribute.percisionValue] =basicProperties[EnumAttribute.percisionValue]= _value = _actorData.PercisionValue;
                _properties[EnumAttribute.critResistValue] = basicProperties[EnumAttribute.critResistValue] = _value = _actorData.CritResistValue;
                _properties[EnumAttribute.critDamagePer] = basicProperties[EnumAttribute.critDamagePer] = _value = _actorData.CritDamagePer;
                _properties[EnumAttribute.moveSpeed] = basicProperties[EnumAttribute.moveSpeed] = _value = _actorData.MoveSpeed;
                // determined is filled from the numeric value of the actor's HeroQuality, not from
                // the level row.
                _properties[EnumAttribute.determined] = basicProperties[EnumAttribute.determined] = _value = (sbyte)actorRefdata.HeroQuality;
                _properties[EnumAttribute.physDmgBounus] =basicProperties[EnumAttribute.physDmgBounus]= _value = _actorData.PhysDmgBounus;
                _properties[EnumAttribute.physDmgReduction] =basicProperties[EnumAttribute.physDmgReduction]= _value = _actorData.PhysDmgReduction;
                _properties[EnumAttribute.magicDmgBounus] = basicProperties[EnumAttribute.magicDmgBounus] = _value = _actorData.MagicDmgBounus;
                _properties[EnumAttribute.magicDmgReduction] = basicProperties[EnumAttribute.magicDmgReduction] = _value = _actorData.MagicDmgReduction;
                _properties[EnumAttribute.normalAtkDmgBounus] = basicProperties[EnumAttribute.normalAtkDmgBounus] = _value = _actorData.NormalAtkDmgBounus;
                _properties[EnumAttribute.skillDmgBounus] = basicProperties[EnumAttribute.skillDmgBounus] = _value = _actorData.SkillDmgBounus;
                _properties[EnumAttribute.normalAtkDmgReduction] = basicProperties[EnumAttribute.normalAtkDmgReduction] = _value = _actorData.NormalAtkDmgReduction;
                _properties[EnumAttribute.skillDmgReduction] = basicProperties[EnumAttribute.skillDmgReduction] = _value = _actorData.SkillDmgReduction;
                _properties[EnumAttribute.finalDmgBounus] = basicProperties[EnumAttribute.finalDmgBounus] = _value = _actorData.FinalDmgBounus;
                _properties[EnumAttribute.finalDmgReduction] = basicProperties[EnumAttribute.finalDmgReduction] = _value = _actorData.FinalDmgReduction;
                // Order matters: level growth and soldier stats are added before
                // CalculateInstituteProperties, whose percent bonuses multiply whatever is in
                // _properties at that point. Star, equipment, artifact, resonance, job and rune
                // bonuses come afterwards and are never scaled by those percentages. Example: base
                // PhyAtk 100 plus 45 level growth with a 0.1 main-city bonus becomes 159.5; a
                // later +20 from equipment makes 179.5.
                CalculateLevelProperties(_actorData);
                // Adds the ArmData soldier stats to values that are 0 after the reset.
                CalculateSoliderProperties();
                CalculateInstituteProperties();
                //按武将星星数算的额外加成
                CalculateHeroUpgradeProperties(HeroStarTable.HeroStarsByKey(TransitionUtil.GetHeroStarID(hero_id, this._starLevel)));
                // Only index 0 of the row's active skill list is used.
                _activeSkillId = _actorData.ActiveSkillId(0);
                // The skill lists are cleared and refilled on every rebuild that passes the
                // Actived check, so they match the current level row.
                _skillIdList.Clear();
                for (var i = 0; i < _actorData.SkillIdListLength; i++)
                {
                    _skillIdList.Add(_actorData.SkillIdList(i));
                }
                _stratocracySkillList.Clear();
                for (var i = 0; i < _actorData.StratocracySkillListLength; i++)
                {
                    _stratocracySkillList.Add(_actorData.StratocracySkillList(i));
                }
                CalculateHeroEquipProperties();
                CalculateHeroArtifactProperties();
                CalculateEquipResonanceProperties();
                // Called with defaults, so the job id is read from BuildingSetJobMgr and its
                // attributes are added.
                CalculateSetJobProperties();
                CalculateRuneProperties();
                // Power is computed last, from the finished _properties.
                CalculatePower();
            }

            /// <summary>
            /// Applies main-city passive effects in three groups: eight hero stats get a percent
            /// multiplier then a flat add, the soldier stats get summed percent multipliers via
            /// CalPercentSoldierValue, and fourteen rate attributes get their percentage added as a
            /// scaled whole number. Values of 0 or below from MainCityModel are ignored throughout.
            /// </summary>
            public void CalculateInstituteProperties()
            {
                AddInstituteVale(EnumPassiveEffectType.HeroPhyAtk, EnumAttribute.heroPhyAtk);
                AddInstituteVale(EnumPassiveEffectType.HeroPhyDef, EnumAttribute.heroPhyDef);
                AddInstituteVale(EnumPassiveEffectType.HeroMagAtk, EnumAttribute.heroMagAtk);
                AddInstituteVale(EnumPassiveEffectType.HeroMagDef, EnumAttribute.heroMagDef);
                AddInstituteVale(EnumPassiveEffectType.Strength, EnumAttribute.strength);
                AddInstituteVale(EnumPassiveEffectType.Intellect, EnumAttribute.intellect);
                AddInstituteVale(EnumPassiveEffectType.Physique, EnumAttribute.physique);
                AddInstituteVale(EnumPassiveEffectType.Troops, EnumAttribute.troops);
                CalPercentSoldierValue();
                AddInstitutePercentVale(EnumPassiveEffectType.DodgeValue, EnumAttribute.dodgeValue);
                AddInstitutePercentVale(EnumPassiveEffectType.PercisionValue, EnumAttribute.percisionValue);
                AddInstitutePercentVale(EnumPassiveEffectType.CritValue, EnumAttribute.critValue);
                AddInstitutePercentVale(EnumPassiveEffectType.CritResistValue, EnumAttribute.critResistValue);
                AddInstitutePercentVale(EnumPassiveEffectType.FinalDmgBounus, EnumAttribute.finalDmgBounus);
                AddInstitutePercentVale(EnumPassiveEffectType.FinalDmgReduction, EnumAttribute.finalDmgReduction);
                AddInstitutePercentVale(EnumPassiveEffectType.PhysDmgBounus, EnumAttribute.physDmgBounus);
                AddInstitutePercentVale(EnumPassiveEffectType.PhysDmgReduction, EnumAttribute.physDmgReduction);
                AddInstitutePercentVale(EnumPassiveEffectType.MagicDmgBounus, EnumAttribute.magicDmgBounus);
                AddInstitutePercentVale(EnumPassiveEffectType.MagicDmgReduction, EnumAttribute.magicDmgReduction);
                AddInstitutePercentVale(EnumPassiveEffectType.NormalAtkDmgBounus, EnumAttribute.normalAtkDmgBounus);
                AddInstitutePercentVale(EnumPassiveEffectType.NormalAtkDmgReduction, EnumAttribute.normalAtkDmgReduction);
                AddInstitutePercentVale(EnumPassiveEffectType.SkillDmgBounus, EnumAttribute.skillDmgBounus);
                AddInstitutePercentVale(EnumPassiveEffectType.SkillDmgReduction, EnumAttribute.skillDmgReduction);
            }

            /// <summary>
            /// The percent is applied before the flat value, so the flat part is not scaled.
            /// Example: PhyAtk 200 with 0.1 percent and 15 flat becomes 200 * 1.1 + 15 = 235. Only
            /// positive values are applied.
            /// </summary>
            private void AddInstituteVale(EnumPassiveEffectType _effectType, EnumAttribute _attributeType)
            {
                var _per = MainCityModel.instance.GetValueByPassiveEffectType(_effectType, BuffValueType.Percent);
                if (_per > 0)
                {
                    _properties[_attributeType] *= 1 + _per;
                }
                var _value = MainCityModel.instance.GetValueByPassiveEffectType(_effectType, BuffValueType.FixedValue);
                if (_value > 0)
                {
                    _properties[_attributeType] += _value;
                }
            }
            /// <summary>
            /// Stores a percent bonus in the attribute's own scale by multiplying by 10000: a 0.05
            /// bonus adds 500, which GetStringAttrValue shows as 5%. The attribute is also recorded
            /// in percentEnum so CalculatePower can divide it back, even when the bonus is not
            /// positive.
            /// </summary>
            private void AddInstitutePercentVale(EnumPassiveEffectType _effectType, EnumAttribute _attributeType, BuffValueType _type = BuffValueType.Percent)
            {
                var _per = MainCityModel.instance.GetValueByPassiveEffectType(_effectType, _type);
                if (_per > 0)
                {
                    _properties[_attributeType] += _per * 10000;
                }
                if(_type == BuffValueType.Percent)
                {
                    if(!percentEnum.Contains((int)_attributeType))
                        percentEnum.Add((int)_attributeType);
                }
            }

            /// <summary>
            /// Collects percent bonuses for the soldier stats. Dwarf and Raider use the melee (SR)
            /// effect set, every other kind the ranged (LR) set; the kind-specific effects are
            /// added for the five listed kinds; the generic soldier effects and
            /// CommonSoldierMagDef, mapped to magicRestraintBounus, are added in every case.
            /// Positive percentages are summed per attribute, not compounded. Example: soldierHp
            /// 1000 with 0.1 generic and 0.05 kind bonus becomes 1000 * 1.15 = 1150.
            /// </summary>
            private void CalPercentSoldierValue()
            {
                float _per = 0;
                InitSoldierAttr();
                // Keyed by effect type, so each effect is queried once; Dictionary.Add would throw
                // if an effect were listed twice.
                var _effectID = new Dictionary<int, int>();
                if (actorRefdata.ArmyKindtype == EnumArmyKindType.Dwarf ||
                    actorRefdata.ArmyKindtype == EnumArmyKindType.Raider)
                {
                    _effectID.Add((int) EnumPassiveEffectType.SRSoldierHp, (int) EnumAttribute.soldierHp);
                    _effectID.Add((int) EnumPassiveEffectType.SRSoldierMagAtk, (int) EnumAttribute.soldierMagAtk);
                    _effectID.Add((int) EnumPassiveEffectType.SRSoldierMagDef, (int) EnumAttribute.soldierMagDef);
                    _effectID.Add((int) EnumPassiveEffectType.SRSoldierPhyDef, (int) EnumAttribute.soldierPhyDef);
                    _effectID.Add((int) EnumPassiveEffectType.SRSoldierPhyAtk, (int) EnumAttribute.soldierPhyAtk);
                }
                else
                {
                    _effectID.Add((int) EnumPassiveEffectType.LRSoldierHp, (int) EnumAttribute.soldierHp);
                    _effectID.Add((int) EnumPassiveEffectType.LRSoldierMagAtk, (int) EnumAttribute.soldierMagAtk);
                    _effectID.Add((int) EnumPassiveEffectType.LRSoldierMagDef, (int) EnumAttribute.soldierMagDef);
                    _effectID.Add((int) EnumPassiveEffectType.LRSoldierPhyDef, (int) EnumAttribute.soldierPhyDef);
                    _effectID.Add((int) EnumPassiveEffectType.LRSoldierPhyAtk, (int) EnumAttribute.soldierPhyAtk);
                }
                switch (actorRefdata.ArmyKindtype)
                {
                    case EnumArmyKindType.Dwarf:
                        {
                            _effectID.Add((int)EnumPassiveEffectType.DwarfSoldierPhyAtk, (int)EnumAttribute.soldierPhyAtk);
                            _effectID.Add((int)EnumPassiveEffectType.DwarfSoldierPhyDef, (int)EnumAttribute.soldierPhyDef);
                            _effectID.Add((int)EnumPassiveEffectType.DwarfSoldierMagDef, (int)EnumAttribute.soldierMagDef);
                            _effectID.Add((int)EnumPassiveEffectType.DwarfSoldierHp, (int)EnumAttribute.soldierHp);
                            break;
                        }
                    case EnumArmyKindType.Raider:
                        {
                            _effectID.Add((int)EnumPassiveEffectType.RaiderSoldierPhyAtk, (int)EnumAttribute.soldierPhyAtk);
                            _effectID.Add((int)EnumPassiveEffectType.RaiderSoldierPhyDef, (int)EnumAttribute.soldierPhyDef);
                            _effectID.Add((int)EnumPassiveEffectType.RaiderSoldierMagDef, (int)EnumAttribute.soldierMagDef);
                            _effectID.Add((int)EnumPassiveEffectType.RaiderSoldierHp, (int)EnumAttribute.soldierHp);
                            break;
                        }
                    case EnumArmyKindType.Wing:
                        {
                            _effectID.Add((int) EnumPassiveEffectType.WingSoldierMagAtk, (int) EnumAttribute.soldierMagAtk);
                            _effectID.Add((int) EnumPassiveEffectType.WingSoldierPhyDef, (int) EnumAttribute.soldierPhyDef);
                            _effectID.Add((int) EnumPassiveEffectType.WingSoldierMagDef, (int) EnumAttribute.soldierMagDef);
                            _effectID.Add((int) EnumPassiveEffectType.WingSoldierHp, (int) EnumAttribute.soldierHp);
                            break;
                        }
                    case EnumArmyKindType.Archer:
                        {
                            _effectID.Add((int) EnumPassiveEffectType.ArcherSoldierPhyAtk, (int) EnumAttribute.soldierPhyAtk);
                            _effectID.Add((int) EnumPassiveEffectType.ArcherSoldierPhyDef, (int) EnumAttribute.soldierPhyDef);
                            _effectID.Add((int) EnumPassiveEffectType.ArcherSoldierMagDef, (int) EnumAttribute.soldierMagDef);
                            _effectID.Add((int) EnumPassiveEffectType.ArcherSoldierHp, (int) EnumAttribute.soldierHp);
                            break;
                        }
                    case EnumArmyKindType.Witch:
                        {
                            _effectID.Add((int) EnumPassiveEffectType.WitchSoldierMagAtk, (int) EnumAttribute.soldierMagAtk);
                            _effectID.Add((int) EnumPassiveEffectType.WitchSoldierPhyDef, (int) EnumAttribute.soldierPhyDef);
                            _effectID.Add((int) EnumPassiveEffectType.WitchSoldierMagDef, (int) EnumAttribute.soldierMagDef);
                            _effectID.Add((int) EnumPassiveEffectType.WitchSoldierHp, (int) EnumAttribute.soldierHp);
                            break;
                        }
                }
                _effectID.Add((int) EnumPassiveEffectType.SoldierPhyAtk, (int) EnumAttribute.soldierPhyAtk);
                _effectID.Add((int) EnumPassiveEffectType.SoldierPhyDef, (int) EnumAttribute.soldierPhyDef);
                _effectID.Add((int) EnumPassiveEffectType.SoldierMagAtk, (int) EnumAttribute.soldierMagAtk);
                _effectID.Add((int) EnumPassiveEffectType.SoldierMagDef, (int) EnumAttribute.soldierMagDef);
                _effectID.Add((int) EnumPassiveEffectType.SoldierHp, (int) EnumAttribute.soldierHp);
                _effectID.Add((int)EnumPassiveEffectType.CommonSoldierMagDef, (int)EnumAttribute.magicRestraintBounus);
                foreach (var effect in _effectID)
                {
                    _per = MainCityModel.instance.GetValueByPassiveEffectType((EnumPassiveEffectType) effect.Key,BuffValueType.Percent);
                    if (_per > 0)
                    {
                        soldierPercentDic[(EnumAttribute) (sbyte) effect.Value] += _per;
                    }
                }

                // Multiplies every attribute from soldierHp through magicRestraintBounus,
                // including those with no bonus (factor 1), so each of them must already be a key
                // in _properties.
                foreach (var percent in soldierPercentDic)
                {
                    _properties[percent.Key] *= 1 + percent.Value;
                }
            }
            /// <summary>
            /// 计算武将等级加成属性
            /// </summary>
            /// <param name="_data"></param>
            public void CalculateLevelProperties(ActorLvl _data)
            {
                //兵力加成
                _properties[EnumAttribute.troops] += _data.GrowTroops*(_level-1);
                //物理攻击加成
                _properties[EnumAttribute.heroPhyAtk] += _data.HeroGrowPhyAtk*(_level-1);
                //物理防御加成
                _properties[EnumAttribute.heroPhyDef] += _data.HeroGrowPhyDef*(_level-1);
                //法术攻击加成
                _properties[EnumAttribute.heroMagAtk] += _data.HeroGrowMagAtk*(_level-1);
                //法术防御加成
                _properties[EnumAttribute.heroMagDef] += _data.HeroGrowMagDef*(_level-1);
            }
            /// <summary>
            /// 计算兵种属性
            /// </summary>
            public void CalculateSoliderProperties()
            {
                // The soldier stats are 0 after the reset, so after this step they equal the
                // ArmData values until main-city percentages scale them.
                _properties[EnumAttribute.soldierHp] += armData.Properties[EnumAttribute.soldierHp];
                _properties[EnumAttribute.soldierPhyAtk] += armData.Properties[EnumAttribute.soldierPhyAtk];
                _properties[EnumAttribute.soldierPhyDef] += armData.Properties[EnumAttribute.soldierPhyDef];
                _properties[EnumAttribute.soldierMagAtk] += armData.Properties[EnumAttribute.soldierMagAtk];
                _properties[EnumAttribute.soldierMagDef] += armData.Properties[EnumAttribute.soldierMagDef];
            }

            /// <summary>
            /// 计算武将升星属性
            /// </summary>
            /// <param name="_data"></param>
            public void CalculateHeroUpgradeProperties(HeroStar _data)
            {
                //暴击率
                _properties[EnumAttribute.critValue] +=
                GetAdditionValue(_data,EnumAttribute.critValue);
                //命中
                _properties[EnumAttribute.percisionValue] +=
                GetAdditionValue(_data, EnumAttribute.percisionValue);
                //抗暴击
                _properties[EnumAttribute.critResistValue] +=
                GetAdditionValue(_data, EnumAttribute.critResistValue);
                //闪避
                _properties[EnumAttribute.dodgeValue] +=
                GetAdditionValue(_data, EnumAttribute.dodgeValue);
                //怒气
                _properties[EnumAttribute.anger] +=
                GetAdditionValue(_data, EnumAttribute.anger);
                //部队
                _properties[EnumAttribute.troops] +=
                GetAdditionValue(_data, EnumAttribute.troops);
            }

            /// <summary>
            /// Sums one attribute over every star row from 0 up to and including the star level of
            /// _refData, so bonuses accumulate: at star 2 the rows for stars 0, 1 and 2 are added.
            /// Rows are found per star through TransitionUtil.GetHeroStarID and fetched again for
            /// each attribute. Attributes other than the six handled return 0.
            /// </summary>
            private float GetAdditionValue(HeroStar _refData,EnumAttribute _attrType)
            {
                float _additionValue = 0;
                for (int i = 0; i <= _refData.StarLv; i++)
                {
                    var data = HeroStarTable.HeroStarsByKey(TransitionUtil.GetHeroStarID(hero_id, i));
                    switch (_attrType)
                    {
                        case EnumAttribute.critValue:
                        {
                            _additionValue += data.CritValue;
                            break;
                        }
                        case EnumAttribute.percisionValue:
                        {
                            _additionValue += data.PercisionValue;
                            break;
                        }
                        case EnumAttribute.critResistValue:
                        {
                            _additionValue += data.CritResistValue;
                            break;
                        }
                        case EnumAttribute.dodgeValue:
                        {
                            _additionValue += data.DodgeValue;
                            break;
                        }
                        case EnumAttribute.anger:
                        {
                            _additionValue += data.Anger;
                            break;
                        }
                        case EnumAttribute.troops:
                        {
                            _additionValue += data.Troops;
                            break;
                        }

                        default:
                            break;
                    }
                }
                return _additionValue;
            }

            /// <summary>
            /// Sums the attributes of all regular equipment into _equipListAttrDic, then adds each
            /// total to _properties. Two items with PhyAtk 30 and 20 give a single entry of 50. The
            /// artifact is handled by CalculateHeroArtifactProperties.
            /// </summary>
            public void CalculateHeroEquipProperties()
            {
                _equipListAttrDic.Clear();
                foreach (var _info in _equipInfosDic)
                {
                    foreach (var _attr in _info.Value.attrDic)
                    {
                        if (!_equipListAttrDic.ContainsKey(_attr.Key))
                        {
                            _equipListAttrDic.Add(_attr.Key, _attr.Value);
                        }
                        else
                        {
                            _equipListAttrDic[_attr.Key] += _attr.Value;
                        }
                    }
                }
                foreach (var _attr in _equipListAttrDic)
                {
                    _properties[_attr.Key] += _attr.Value;
                }
            }

            /// <summary>
            /// Adds the artifact's attributes directly; nothing is added when no artifact is
            /// equipped.
            /// </summary>
            public void CalculateHeroArtifactProperties()
            {
                if (_equipArtifact == null)
                    return;
                foreach (var _attr in _equipArtifact.attrDic)
                {
                    _properties[_attr.Key] += _attr.Value;
                }
            }

            /// <summary>
            /// 计算装备共振属性
            /// </summary>
            public void CalculateEquipResonanceProperties()
            {
                // Resonance needs at least four regular items; with fewer the method returns
                // before clearing _equipResonanceAttrDic, and nothing is added to _properties.
                if (_equipInfosDic.Count < 4)
                    return;
                _equipResonanceAttrDic.Clear();
                //计算属性
                var _level = GetSatisfyConditionsLevel(_equipInfosDic);
                //遍历共鸣表 拿出满足条件的用来计算 
                var equipResTableCount = EquipResTable.Count;
                // Row ids are taken as 1 to Count. Every row whose MinLv is at most the resonance
                // level contributes, so reaching a higher tier keeps the lower tiers' bonuses too.
                // Example: item levels 5, 7, 9 and 6 give level 5, so rows with MinLv 3 and 5 both
                // apply while one with MinLv 8 does not.
                for (var i = 0; i < equipResTableCount; ++i)
                {
                    var _data = EquipResTable.EquipRessByKey(i + 1);
                    if (_data.MinLv <= _level)
                    {
                        for (int j = 0; j < _data.BuffabilityLength; j++)
                        {
                            var _type = _data.Buffability(j).Value.Type;
                            var _value = _data.Buffability(j).Value.Value;
                            if (!_equipResonanceAttrDic.ContainsKey(_type))
                            {
                                _equipResonanceAttrDic.Add(_type, _value);
                            }
                            else
                            {
                                _equipResonanceAttrDic[_type] += _value;
                            }
                        }
                    }
                }
                foreach (var _attr in _equipResonanceAttrDic)
                {
                    _properties[_attr.Key] += _attr.Value;
                }
            }
            /// <summary>
            /// 计算英雄就业Buff属性
            /// </summary>
            public void CalculateSetJobProperties(bool _add = true, int _jobID = 0)
            {
                // In the full rebuild _add is true and the id comes from BuildingSetJobMgr, where
                // -1 means the hero holds no job. The remove path from OnRecvSetJobChange uses the
                // given _jobID and subtracts the same attributes.
                var _data_id = _jobID;
                if (_add)
                {
                    _data_id = BuildingSetJobMgr.instance.ExistJobConfig(hero_id);
                }
                // The id is used as a position in CastleAppointDocTable through CastleAppointDocs,
                // not as a lookup key, and must be below the table's Count.
                if (_data_id != -1 && CastleAppointDocTable.Count > _data_id)
                {
                    var _data = CastleAppointDocTable.CastleAppointDocs(_data_id);
                    for (var i = 0; i < _data.AttributeLength; i++)
                    {
                        var _value = _data.Attribute(i).Value.Value;
                        if (_add)
                        {
                            _properties[_data.Attribute(i).Value.Type] += _value;
                        }
                        else
                        {
                            _properties[_data.Attribute(i).Value.Type] -= _value;
                        }
                    }
                }
            }
            /// <summary>
            /// 获取英雄装备满足属性条件的最高等级
            /// </summary>
            /// <param name="_infoDic"></param>
            /// <returns></returns>
            private int GetSatisfyConditionsLevel(Dictionary<long, EquipmentInfo> _infoDic)
            {
                // Resonance level is the lowest level among exactly four regular items. Any other
                // count gives 0, so with five or more items only rows with MinLv 0 or below apply.
                if (_infoDic.Count != 4)
                {
                    return 0;
                }
                //取得4件装备等级最低的等级值
                int _minLv = int.MaxValue;
                foreach (var _info in _infoDic)
                {
                    if (_info.Value.level < _minLv)
                        _minLv = _info.Value.level;
                }
                return _minLv;
            }

            /// <summary>
            /// 计算符咒属性
            /// </summary>
            public void CalculateRuneProperties()
            {
                // Rebuilds rune totals from scratch: first each stage row from 1 up to the rune
                // stage, with its talent runes and its own attributes, then every socketed rune,
                // and finally the totals are added into _properties.
                _runeProperties.Clear();
                //符文配置的属性
                for (int i = 1; i <= _runeStage; i++)
                {
                    // Stage rows are keyed by the numeric hero type * 100 + stage. Example: hero
                    // type 2 at rune stage 3 reads rows 201, 202 and 203.
                    var _data = HeroRuneStageTable.HeroRuneStagesByKey((sbyte) RoleType*100 + i);
                    for (int j = 0; j < _data.RankTalListLength; j++)
                    {
                        AddOneRunePropertie(_data.RankTalList(j));
                    }
                    for (int j = 0; j < _data.AttributeTypeLength; j++)
                    {
                        var _type = _data.AttributeType(j).Value.Type;
                        var _value = _data.AttributeType(j).Value.Value;
                        if (_runeProperties.ContainsKey(_type))
                        {
                            _runeProperties[_type] += _value;
                        }
                        else
                        {
                            _runeProperties.Add(_type, _value);
                        }
                    }

                }
                //附加符文属性
                for (var i = 0; i < _runeInfoList.Count; i++)
                {
                    // Socketed runes are looked up by their item id in the same HeroRune table as
                    // the talent runes.
                    AddOneRunePropertie(_runeInfoList[i].getItemId());
                }
                // 赋值符文属性
                foreach (var _attr in _runeProperties)
                {
                    _properties[_attr.Key] += _attr.Value;
                }
            }

            /// <summary>
            /// Adds one HeroRune row's attributes into the _runeProperties accumulator only; they
            /// reach _properties when CalculateRuneProperties applies the totals.
            /// </summary>
            public void AddOneRunePropertie(int _runeId)
            {
                var _data = HeroRuneTable.HeroRunesByKey(_runeId);
                for (int i = 0; i < _data.AttributeTypeLength; i++)
                {
                    var _type = _data.AttributeType(i).Value.Type;
                    var _value = _data.AttributeType(i).Value.Value;
                    if (_runeProperties.ContainsKey(_type))
                    {
                        _runeProperties[_type] += _value;
                    }
                    else
                    {
                        _runeProperties.Add(_type, _value);
                    }
                }
            }
            /// <summary>
            /// 计算战斗力
            /// </summary>
            public void CalculatePower()
            {
                // Power is base * (1 + PowerCalK * (PowerCalP + normal)), truncated to int.
                // Attributes whose weight row has CalculateType 1 feed the base sum, all other
                // weighted attributes the normal sum; attributes missing from the weight table are
                // ignored. Example: base 1000, normal 2, PowerCalK 0.1 and PowerCalP 3 give 1000 *
                // 1.5 = 1500. A base sum of 0 yields 0 power.
                double _normalPower = 0;
                //计算可能受buff影响的属性的增加量，通过战斗力系数对战斗力产生影响
                double _basePower = 0;
                foreach (var _attr in _properties)
                {
                    //兵种限制
                    if (ArmyType == EnumArmyKindType.Dwarf ||
                        ArmyType == EnumArmyKindType.Raider ||
                        ArmyType == EnumArmyKindType.Archer)
                    {
                        // Dwarf, Raider and Archer are weighted with PhysicWeight and skip the
                        // magic attack attributes; every other kind uses MagicWeight and skips the
                        // physical attack attributes.
                        if (_attr.Key == EnumAttribute.heroMagAtk ||
                            _attr.Key == EnumAttribute.magicDmgBounus ||
                            _attr.Key == EnumAttribute.soldierMagAtk)
                        {
                            continue;
                        }
                        if (PowerCalculateWeightDocTable.ContainsKey((sbyte)_attr.Key))
                        {
                            var _weightData = PowerCalculateWeightDocTable.PowerCalculateWeightDocsByKey((sbyte)_attr.Key);
                            // Attributes recorded in percentEnum are divided by 10000 before
                            // weighting, whatever the source of their value: a dodgeValue of 1500
                            // counts as 0.15.
                            var _value = percentEnum.Contains((int)_attr.Key) ? _attr.Value / 10000f : _attr.Value;
                            if (_weightData.CalculateType == 1)
                            {
                                _basePower += _value * _weightData.PhysicWeight;
                            }
                            else
                            {
                                _normalPower += _value * _weightData.PhysicWeight;
                            }
                        }
                    }
                    else
                    {
                        if (_attr.Key == EnumAttribute.heroPhyAtk ||
                            _attr.Key == EnumAttribute.physDmgBounus ||
                            _attr.Key == EnumAttribute.soldierPhyAtk)
                        {
                            continue;
                        }
                        if (PowerCalculateWeightDocTable.ContainsKey((sbyte)_attr.Key))
                        {
                            var _weightData = PowerCalculateWeightDocTable.PowerCalculateWeightDocsByKey((sbyte)_attr.Key);
                            var _value = percentEnum.Contains((int)_attr.Key) ? _attr.Value / 10000f : _attr.Value;
                            if (_weightData.CalculateType == 1)
                            {
                                _basePower += _value * _weightData.MagicWeight;
                            }
                            else
                            {
                                _normalPower += _value * _weightData.MagicWeight;
                            }
                        }
                    }
                    
                }
                // The cast truncates toward zero, so 1500.9 becomes 1500.
                _fightPower = (int) (_basePower*(1+GeneralTable.Instance.PowerCalK*(GeneralTable.Instance.PowerCalP+ _normalPower)));

            }
        }

        /// <summary>
        /// Value snapshot of a hero's stats built by BizHero.GetBoHeroAttribute; the default
        /// instance has every field at 0.
        /// </summary>
        public struct BoHeroAttribute
        {
            public float Strength;              //力量
            public float Intellect;             //智力
            public float Physique;              //体力
            public float Politics;              //技巧
            public float Charm;                 //魅力
            public float Troops;                //兵力
            /// <summary>
            /// Written as 0 by GetBoHeroAttribute in every case; it is not read from Properties.
            /// </summary>
            public float HP;                    //HP
            public float Anger;                 //怒气
            public float PhyAtk;                //物理攻击
            public float MagAtk;                //法术攻击
            public float PhyDef;                // 物理防御
            public float MagDef;                // 法术防御
            public float DodgeValue;           //闪避
            public float CritValue;           //暴击
            public float PercisionValue;        //命中
            public float CritResistValue;       //抵抗暴击
            public float CritDamagePer;         //暴击伤害

            //技能伤害加成
            public float SkillDmgBounus;//= 29,
            //技能伤害减免
            public float SkillDmgReduction;//= 30,

            //普攻伤害加成
            public float NormalAtkDmgBounus;//= 27,
            //普攻伤害减免
            public float NormalAtkDmgReduction;//= 28,
            //物理伤害加成
            public float PhysDmgBounus;//= 23,
            //物理伤害减免
            public float PhysDmgReduction;//= 24,
            //法术伤害加成
            public float MagicDmgBounus;//= 25,
            //法术伤害减免
            public float MagicDmgReduction;//= 26,
            /// <summary>
            /// Final damage bonus, copied from Properties[finalDmgBounus].
            /// </summary>
            public float FinalDmgBounus;//= 31,
            //最终伤害减免
            public float FinalDmgReduction;//= 32,

            /// <summary>
            /// Level and HeroID come from DataHero.Level and hero_id; both are 0 for an unknown
            /// hero.
            /// </summary>
            public int Level;
            public int HeroID;
        }

    }
}
