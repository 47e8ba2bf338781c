/*
 * Compares the current guide task chapter and its end state with a chapter tutorial condition.
 */
using SLGGame;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GetChapterDealer : _AWCGBasicTutorialConditionDealer
    {
        public override SLGTutorialConditionType conditionType
        {
            get
            {
                return SLGTutorialConditionType.GET_CHAPTER;
            }
        }

        public override bool isEnable(_AWCGBasicTutorialCondition _condition)
        {
            var condition = _condition as WCGTutorialConditionGetChapter;
            // The end flag comes from TaskNewMgr.ChapterEnd while a dialogue action is set, and
            // otherwise from whether the guide task reward state is Recieved.
            bool isEnd = Singleton<TutorialMgr>.instance.dialogueAction != null ? Singleton<TaskNewMgr>.instance.ChapterEnd : Singleton<TaskNewMgr>.instance.recGuideTaskReward == TaskStatusType.Recieved;

            bool result = condition.ChapterEnd ? isEnd : !isEnd;
            // A condition that asks for the chapter not yet ended also needs an active chapter
            // action.
            if (!condition.ChapterEnd && Singleton<TutorialMgr>.instance.chapterAction == null)
            {
                return false;
            }

            // Chapters are compared one-based: ChapterID 0 matches curGuideTaskChapter 1 when the
            // end state fits. Any later chapter, such as 2, holds whatever the end state.
            return (Singleton<TaskNewMgr>.instance.curGuideTaskChapter == (condition.ChapterID + 1) && result) ||
                (Singleton<TaskNewMgr>.instance.curGuideTaskChapter > (condition.ChapterID + 1));
        }
    }
}
