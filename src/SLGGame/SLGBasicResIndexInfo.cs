/*
 * Abstract base for SLGGame resource indexes: subclasses supply the asset path and object name,
 * while cloning and id comparison are shared.
 */
using System;

namespace SLGGame
{
    [Serializable]
    public  abstract class SLGBasicResIndexInfo : ALBasicResIndexInfo
    {
        public abstract string assetPath { get; }

        public abstract string objName { get; }

        protected SLGBasicResIndexInfo()
        {
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Indexes match on mainId and subId only, not on runtime type, so indexes of two
        /// subclasses with the same ids are equal. Two nulls are equal; one null is not.
        /// </summary>
        public static bool IsEqual(SLGBasicResIndexInfo _a1, SLGBasicResIndexInfo _a2)
        {
            if (object.ReferenceEquals(_a1, _a2))
            {
                return true;
            }
            else if (_a1 != null && _a2 != null)
            {
                return _a1.mainId == _a2.mainId && _a1.subId == _a2.subId;
            }
            else
            {
                return false;
            }
        }
    }
}
