using UnityEngine.UI;
using GarvaFen;
using Google.FlatBuffers;
using SLGGame.RefData;

//建筑信息一级界面-----医院
namespace SLGGame
{
    public class GuiWndHospitalBuildingInfoItem : _BuildingInfoWndInterface
    {
        public GuiWndHospitalBuildingInfoItem() : base()
        {
        }

        /// <summary>
        /// The hospital reads the soldier-building row like the barracks; its one column is the
        /// wounded capacity (ProductionMaxLimit), shown as stored.
        /// </summary>
        public void setPartOneContentInfo(IFlatbufferObject data, Text contextTxt, int i, int index)
        {
            BuildingSoldiers buildingSoldiers = (BuildingSoldiers)data;
            if (i == 0)
            {
                ALUGUICommon.setLabelTxt(contextTxt, buildingSoldiers.ProductionMaxLimit);
            }
        }

        public void setPartTwoContentInfo(IFlatbufferObject data, Text contextTxt, int i)
        {
        }
    }
}
