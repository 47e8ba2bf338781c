using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// Adventure (dungeon) state kept across the dungeon windows.
    /// </summary>
    public class DungeonsModule
    {
        /// <summary>
        /// The chapter the player was last sent to, per dungeon type. The dungeon main view
        /// (GUIWndDungeonMainView) opens the chapter window there.
        /// </summary>
        public class BizDungeons
        {
            private static int _g_iCurrNormalDungeons;
            private static int _g_iCurrEliteDungeons;
            private static EnumDungeonsType _g_eCurrType = EnumDungeonsType.Normal;

            public static int CurrNormalDungeons { get { return _g_iCurrNormalDungeons; } }
            public static int CurrEliteDungeons { get { return _g_iCurrEliteDungeons; } }

            /// <summary>The dungeon type whose chapter was set last.</summary>
            public static EnumDungeonsType CurrType { get { return _g_eCurrType; } }

            public static void SetCurrNormalDungeons(int _chapterId)
            {
                _g_iCurrNormalDungeons = _chapterId;
                _g_eCurrType = EnumDungeonsType.Normal;
            }

            public static void SetCurrEliteDungeons(int _chapterId)
            {
                _g_iCurrEliteDungeons = _chapterId;
                _g_eCurrType = EnumDungeonsType.Elite;
            }

            /// <summary>
            /// The first level (lowest LevelNum) of the chapter in the dungeon type, or 0 if the
            /// chapter has none.
            /// </summary>
            public static int GetFirstLevelId(int _chapterId, EnumDungeonsType _type)
            {
                int levelId = 0;
                int levelNum = int.MaxValue;
                for (int i = 0; i < LevelDocTable.Count; i++)
                {
                    LevelDoc doc = LevelDocTable.LevelDocs(i);
                    if (doc.SceneChapterId == _chapterId && doc.DungeonsType == _type && doc.LevelNum < levelNum)
                    {
                        levelNum = doc.LevelNum;
                        levelId = doc.Id;
                    }
                }
                return levelId;
            }
        }
    }
}
