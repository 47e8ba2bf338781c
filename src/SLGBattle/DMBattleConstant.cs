/*
 * Holds the fixed battle layout and speed values as static fields; positions use TrueSync's
 * fixed-point FP and TSVector2 so that simulation math stays deterministic.
 */
using TrueSync;

namespace SLGBattle
{
    public static class DMBattleConstant
    {
        // 战斗
        public static FP DefaultSpeed = (FP)1.2f;
        /// <summary>
        /// Both speeds are built by casting a float to FP, so each stores the fixed-point number
        /// nearest to 1.2 or 1.8.
        /// </summary>
        public static FP AdditionSpeed = (FP)1.8f;
        public static int BattleMapID = 9999;

        // 战斗位置
        public static TSVector2[] MyTeamToBattlePos = new TSVector2[]
        {
            new TSVector2((FP)15, (FP)27),
            new TSVector2((FP)25, (FP)27),
            new TSVector2((FP)35, (FP)27),
            new TSVector2((FP)15, (FP)15),
            new TSVector2((FP)25, (FP)15),
            new TSVector2((FP)35, (FP)15),
        };

        /// <summary>
        /// Three enemy groups of six slots, indexed by group and then by slot. Each group mirrors
        /// the player's two rows of three at x 15, 25 and 35, with its rows 12 apart. The groups
        /// step 50 along y, so their front rows sit at 57, 107 and 157.
        /// </summary>
        public static TSVector2[][] EnemyBattlePos = new TSVector2[3][]
        {
            new TSVector2[]
           {
               new TSVector2((FP)15, (FP)57),
               new TSVector2((FP)25, (FP)57),
               new TSVector2((FP)35, (FP)57),
               new TSVector2((FP)15, (FP)69),
               new TSVector2((FP)25, (FP)69),
               new TSVector2((FP)35, (FP)69),
           },
            new TSVector2[]
           {
               new TSVector2((FP)15, (FP)107),
               new TSVector2((FP)25, (FP)107),
               new TSVector2((FP)35, (FP)107),
               new TSVector2((FP)15, (FP)119),
               new TSVector2((FP)25, (FP)119),
               new TSVector2((FP)35, (FP)119),
           },
            new TSVector2[]
           {
               new TSVector2((FP)15, (FP)157),
               new TSVector2((FP)25, (FP)157),
               new TSVector2((FP)35, (FP)157),
               new TSVector2((FP)15, (FP)169),
               new TSVector2((FP)25, (FP)169),
               new TSVector2((FP)35, (FP)169),
           }
        };

        public static int BackOfThePosOffSet = 14;

        // 战斗地图位置
        public static TSVector2[] ApparatusPos = new TSVector2[4]
        {
            new TSVector2((FP)25,(FP)3),
            new TSVector2((FP)25,(FP)81),
            new TSVector2((FP)25,(FP)131),
            new TSVector2((FP)25,(FP)181)
        };
        
        public static TSVector2[] DefendTowerPos = new TSVector2[]
        {
            new TSVector2((FP)41,(FP)42),
            new TSVector2((FP)6,(FP)42)
        };

        /// <summary>
        /// Each wall sits at x 23, 14 units below the front row of the matching enemy group: 57 −
        /// 14 = 43, 107 − 14 = 93, 157 − 14 = 143.
        /// </summary>
        public static TSVector2[] DefendWallPos = new TSVector2[]
        {
            new TSVector2((FP)23,(FP)43),
            new TSVector2((FP)23,(FP)93),
            new TSVector2((FP)23,(FP)143)
        };

        // 移动
        public static int GeneralMoveSpeed = 1200;
    }
}
