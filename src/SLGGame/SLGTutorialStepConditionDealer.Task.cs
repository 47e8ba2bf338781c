namespace SLGGame
{
    /// <summary>
    /// GET_ADVENTURE_CHAPTER: holds while whether the level (LevelIndex) has been cleared matches
    /// Exist.
    /// </summary>
    public class GetAdventureChapter : SLGTutorialStepConditionDealer
    {
        public override SLGTutorialStepConditionType stepConditionType
        {
            get
            {
                return SLGTutorialStepConditionType.GET_ADVENTURE_CHAPTER;
            }
        }

        public override bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo)
        {
            var info = _stepConditionInfo as SLGTutorialStepConditionGetAdventureChapter;
            return info.Exist == Singleton<LevelMgr>.instance.levelProgress.ContainsKey(info.LevelIndex);
        }
    }

    /// <summary>
    /// GET_GUIDETASK_REWARD: holds while whether the current guide chapter's reward has been
    /// received matches Recieved.
    /// </summary>
    public class GetGuideTaskReward : SLGTutorialStepConditionDealer
    {
        public override SLGTutorialStepConditionType stepConditionType
        {
            get
            {
                return SLGTutorialStepConditionType.GET_GUIDETASK_REWARD;
            }
        }

        public override bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo)
        {
            var info = _stepConditionInfo as SLGTutorialStepConditionGetTaskReward;
            return info.Recieved == (Singleton<TaskNewMgr>.instance.recGuideTaskReward == TaskStatusType.Recieved);
        }
    }
}
