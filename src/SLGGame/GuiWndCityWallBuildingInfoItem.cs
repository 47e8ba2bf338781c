using UnityEngine.UI;
using GarvaFen;
using Google.FlatBuffers;
using SLGGame.RefData;

//建筑信息一级界面-----城墙
namespace SLGGame
{
    public class GuiWndCityWallBuildingInfoItem : _BuildingInfoWndInterface
    {
        public GuiWndCityWallBuildingInfoItem() : base()
        {
        }

        /// <summary>
        /// Row 0 is the wall durability with the passive-effect bonus applied, as in the wall's
        /// upgrade list; row 1 is the crystal capacity as stored.
        /// </summary>
        public void setPartOneContentInfo(IFlatbufferObject data, Text contextTxt, int i, int index)
        {
            WallDoc wall = (WallDoc)data;
            if (i == 0)
            {
                int maxDurable = (int)MainCityModel.instance.GetPassiveEffectValueFormula(EnumPassiveEffectType.WallDur, wall.WallDur);
                ALUGUICommon.setLabelTxt(contextTxt, maxDurable);
            }
            else if (i == 1)
            {
                ALUGUICommon.setLabelTxt(contextTxt, wall.CrystalMax.ToString());
            }
        }

        public void setPartTwoContentInfo(IFlatbufferObject data, Text contextTxt, int i)
        {
        }
    }
}
