/*
 * Holds an animation event object together with the animation session it belongs to.
 */
namespace GarvaFen
{
    public class ALCreatureDealLaterAniEventInfo
    {
        public _AALSOBaseEvent eventObj;
        public ALCreatureAnimationSession animationSession = null;
    }
}
