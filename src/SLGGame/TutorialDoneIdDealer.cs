/*
 * Holds once the out-of-combat tutorial manager reports the tutorial with the condition's
 * doneTutorialID as done, so a tutorial can be gated on another having finished.
 */
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
namespace SLGGame
{
    public class TutorialDoneIdDealer : _AWCGBasicTutorialConditionDealer
    {
        public override SLGTutorialConditionType conditionType
        {
            get
            {
                return SLGTutorialConditionType.DONE_TUTORIAL_ID;
            }
        }
        public override bool isEnable(_AWCGBasicTutorialCondition _condition)
        {
            var condition = _condition as WCGTutorialConditionDoneTutorialID;
			return Singleton<WCGOutCombatTutorialMgr>.instance.isTutorialDone(condition.doneTutorialID);
        }
    }
}
