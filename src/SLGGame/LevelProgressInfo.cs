/*
 * Holds one level's best star count, best clear time and attempt count, merged from server
 * updates.
 */
using UnityEngine;

namespace SLGGame
{
    public class LevelProgressInfo
    {
        public SLGGame.RefData.LevelDoc refData;
        public int evaluate;
        public int useTime;
        public int attempts;

        public LevelProgressInfo()
        {
        }

        public void SetData(GC2GS.GC2GS_LevelInfo _info)
        {
            refData = SLGGame.RefData.LevelDocTable.LevelDocsByKey(_info.getRefId());
            evaluate = Mathf.Max(_info.getStar(), evaluate);
            // A useTime of 0 means no time yet, so the first report is taken as is and later
            // reports keep the minimum.
            useTime = useTime > 0 ? Mathf.Min(_info.getUseTime(), useTime) : _info.getUseTime();
            attempts = _info.getAttempts();
        }
    }
}
