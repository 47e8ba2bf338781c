/*
 * One rune slot's data: its index in the group, the HeroRune table row resolved from an id by
 * SetData, and its activation status.
 */
using SLGGame.RefData;

namespace SLGGame
{
    public class RuneGroupData
    {
        public int index;
        public HeroRune refRuneObj;
        public ActivationStatus status;

        public RuneGroupData()
        {

        }

        public void SetData(int _index, int _refRuneId, ActivationStatus _status)
        {
            index = _index;
            refRuneObj = HeroRuneTable.HeroRunesByKey(_refRuneId);
            status = _status;
        }
    }
}
