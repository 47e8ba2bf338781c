/*
 * Feeds the warehouse's values into the building info panel's rows through the
 * _BuildingInfoWndInterface callbacks, reading them from the building's flatbuffer record.
 */
using UnityEngine.UI;
using GarvaFen;
using Google.FlatBuffers;
using SLGGame.RefData;

//建筑信息一级界面-----仓库
namespace SLGGame
{
    public class GuiWndWarehouseBuildingInfoItem : _BuildingInfoWndInterface
    {
        public GuiWndWarehouseBuildingInfoItem() : base()
        {
        }

        /// <summary>
        /// Row 0 is the protected capacity, shown as stored.
        /// </summary>
        public void setPartOneContentInfo(IFlatbufferObject data, Text contextTxt, int i, int index)
        {
            // The data must be a BuildingWarehouse record; any other flatbuffer type fails this
            // cast with an InvalidCastException before any row is written.
            BuildingWarehouse warehouse = (BuildingWarehouse)data;
            if (i == 0)
            {
                ALUGUICommon.setLabelTxt(contextTxt, warehouse.Capacity);
            }
        }

        public void setPartTwoContentInfo(IFlatbufferObject data, Text contextTxt, int i)
        {
        }
    }
}
