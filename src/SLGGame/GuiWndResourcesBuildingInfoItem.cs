/*
 * Writes hourly output and capacity into the rows of a resource building's info panel, reading
 * them from a BuildingResource flatbuffer record chosen by row number.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GarvaFen;
using Google.FlatBuffers;
using SLGGame.RefData;

//建筑信息一级界面-----资源产出建筑
namespace SLGGame
{
    public class GuiWndResourcesBuildingInfoItem : _BuildingInfoWndInterface
    {
        public GuiWndResourcesBuildingInfoItem() : base()
        {
        }

        public void setPartOneContentInfo(IFlatbufferObject data, Text contextTxt, int i, int index)
        {
            BuildingResource resources = (BuildingResource)data;
            if (i == 0)
            {
                // The speed is multiplied by 3600 and the cast truncates toward zero, so a
                // ProductionSpeed of 2.5 shows 9000 and 0.0001 shows 0.
                int tempOutput = (int)(resources.ProductionSpeed * 3600f);
                ALUGUICommon.setLabelTxt(contextTxt, tempOutput);
            }
            else if (i == 1)
            {
                ALUGUICommon.setLabelTxt(contextTxt, resources.Capacity);
            }

        }

        public void setPartTwoContentInfo(IFlatbufferObject data, Text contextTxt, int i)
        {
        }
    }
}
