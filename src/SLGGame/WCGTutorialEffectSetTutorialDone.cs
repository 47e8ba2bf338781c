/*
 * Two tutorial effects that end or advance tutorials. SetTutorialDone broadcasts the listed
 * tutorial ids as done. SetTutorialNext queues a COMMON step trigger through the mono task
 * manager.
 */
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    public class SetTutorialDone : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.TUTORIAL_DONE;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            SLGTutorialEffectTutorialDone tutorialDone = _effectInfo as SLGTutorialEffectTutorialDone;
            // Effect info of any other type gives null here, and then nothing is sent.
            if (tutorialDone != null)
            {
                SlgMsgSend.SendMsg(SlgMsgType.SET_TUTORIAL_DONE, new SlgMsgListLong(tutorialDone.tutorialIdList));
            }
        }
    }

    public class SetTutorialNext : WCGTutorialEffectDealer
    {
        public override SLGTutorialEffectType effectType
        {
            get
            {
                return SLGTutorialEffectType.TUTORIAL_NEXT;
            }
        }

        public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
        {
            
            SLGTutorialEffectTutorialNext nextTutorial = _effectInfo as SLGTutorialEffectTutorialNext;
            // The COMMON trigger is not sent at once. It is wrapped in a mono task and queued with
            // nextTutorial.Second as the second argument.
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
            {
                SlgMsgSend.SendMsg(
               SlgMsgType.CONTROL_TUROTIAL_SETP,
               new SlgMsgTutorialTriggerType(SLGTutorialTriggerType.COMMON));
            }), nextTutorial.Second);
        }
    }
}
