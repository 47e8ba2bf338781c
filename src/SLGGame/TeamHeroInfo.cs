/*
 * One hero slot in a team: hero, soldier type, soldier count and strengthen level.
 */
using UnityEngine.UI;
using SLGGame.RefData;
using GC2GS;
using Google.Protobuf;
using UnityEngine;

namespace SLGGame
{
    public class TeamHeroInfo
    {
        public int HeroID;
        public int ArmyType;
        public int ArmyQuanity;
        public int SoldierStrengthenLv;
        public TeamHeroInfo(int _heroID, int _armyType, int _armyQuanity, int _soldierStrengthenLv)
        {
            HeroID = _heroID;
            ArmyType = _armyType;
            ArmyQuanity = _armyQuanity;
            SoldierStrengthenLv = _soldierStrengthenLv;
        }

        /// <summary>
        /// Zeroing HeroID turns this into an empty slot, which BattleTeamInfo's counting, totals
        /// and soldier checks skip.
        /// </summary>
        public void Reset()
        {
            HeroID = 0;
            ArmyType = 0;
            ArmyQuanity = 0;
            SoldierStrengthenLv = 0;
    }
    }
}
