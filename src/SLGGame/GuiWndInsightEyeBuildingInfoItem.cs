/*
 * Fills a building-info row's text from a building scout reference record, choosing the value by
 * the row index i.
 */
namespace SLGGame
{
    using Google.FlatBuffers;
    using UnityEngine.UI;

    public class GuiWndInsightEyeBuildingInfoItem : _BuildingInfoWndInterface
    {
        public void setPartOneContentInfo(IFlatbufferObject data, UnityEngine.UI.Text contextTxt, int i, int index)
        {
            RefData.BuildingScout buildingScout = (RefData.BuildingScout)data;
            if (i == 0)
            {
                // Row 0 shows ProductionSpeed divided by 100 with a percent sign (1250 becomes
                // "12.5%"), row 1 shows Capacity, and any other i leaves the text unchanged.
                GarvaFen.ALUGUICommon.setLabelTxt(contextTxt, StringUtil.StringBuild(new object[] { buildingScout.ProductionSpeed / 100f, "%" }));
            }
            else if (i == 1)
            {
                GarvaFen.ALUGUICommon.setLabelTxt(contextTxt, buildingScout.Capacity);
            }
        }

        public void setPartTwoContentInfo(IFlatbufferObject data, UnityEngine.UI.Text contextTxt, int i)
        {

        }
    }
}
