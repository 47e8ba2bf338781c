/*
 * Checks the condition's Exist flag against whether levelProgress has an entry for the level at
 * LevelIndex.
 */
using SLGGame;
using SLGGame.RefData;

namespace SLGGame
{
    public class GetAdventureChapterState : _AWCGBasicTutorialConditionDealer
    {
        public override SLGTutorialConditionType conditionType
        {
            get
            {
                return SLGTutorialConditionType.GET_ADVENTURE_CHAPTER;
            }
        }

        public override bool isEnable(_AWCGBasicTutorialCondition _condition)
        {
            var condition = _condition as SLGTutorialConditionGetAdventureChapter;

            // When Exist is set and the next level (LevelIndex + 1) has a table entry, the chapter
            // window must also show that level's chapter. ChapterIndex is compared with the
            // chapter id minus one, so chapter id 3 matches index 2.
            if (condition.Exist && LevelDocTable.ContainsKey(condition.LevelIndex + 1))
            {
                int chapterId = LevelDocTable.LevelDocsByKey(condition.LevelIndex + 1).SceneChapterId;
                if (GUIWndChapter.instance.ChapterIndex == chapterId - 1)
                {
                    return Singleton<LevelMgr>.instance.levelProgress.ContainsKey(condition.LevelIndex);
                }

                return false;
            }
            // Otherwise it holds when presence in levelProgress equals Exist, so Exist false holds
            // only while the level has no progress entry.
            return condition.Exist == Singleton<LevelMgr>.instance.levelProgress.ContainsKey(condition.LevelIndex);
        }
    }
}
