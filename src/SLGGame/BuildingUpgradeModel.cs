/*
 * Singleton that keeps lists of UpgradeInfo records, each a building id with an upgrade flag,
 * grouped by int key in a dictionary that Release empties.
 */
using System.Collections.Generic;

namespace SLGGame
{
    public class BuildingUpgradeInfo
    {
    }

    public class BuildingUpgradeModel : Singleton<BuildingUpgradeModel>
    {
        public int unlockMap = 1;
        private Dictionary<int, List<UpgradeInfo>> upgradeInfos = new Dictionary<int, List<UpgradeInfo>>();

        public class UpgradeInfo
        {
            public UpgradeInfo(int _buildingId)
            {
                this.buildingId = _buildingId;
            }

            int buildingId;
            bool isUpgrade;

            /// <summary>
            /// BuildingUid reads and writes the same field the constructor sets from its buildingId
            /// argument.
            /// </summary>
            public int BuildingUid { get { return buildingId; } set { buildingId = value; } }
            public bool IsUpgrade { get { return isUpgrade; } set { isUpgrade = value; } }
        }

        public void Release()
        {
            upgradeInfos.Clear();
        }

        public void AddUpgradeBuilding(int buildingId)
        {
        }
    }
}
