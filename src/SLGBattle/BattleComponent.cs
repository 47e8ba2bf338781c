/*
 * Unique battle setup holding the level, team, type, count limit, actors to create and both sides'
 * player info.
 */
using Entitas;  
using System;
using System.Collections.Generic;
using XLua;     
using Entitas.CodeGeneration.Attributes;
 
namespace SLGBattle
{
    [Logic]
    [Unique]
    public class BattleComponent : IComponent
    {
        /// <summary>
        /// Primary index: each Index value maps to at most one entity.
        /// </summary>
        [PrimaryEntityIndex]
        public int Index;
        public int AdditionInfo;
        public bool HasView;
        public int LevleId;
        public int TeamId;
        public int MaxBattleNum;
        public int BattleType;
        public List<ActorCreateInfo> ActorCreateInfoList;
        public PlayrerBattleInfo AttackInfo;
        public PlayrerBattleInfo DefenceInfo;    
    }
}
