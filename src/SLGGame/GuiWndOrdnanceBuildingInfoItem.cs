/*
 * Writes the science speed-up percentage into the first row of the research building's info panel,
 * reading it from a BuildingScience flatbuffer record.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GarvaFen;
using Google.FlatBuffers;
using SLGGame.RefData;

//建筑信息一级界面-----科技研究院
namespace SLGGame
{
    public class GuiWndOrdnanceBuildingInfoItem : _BuildingInfoWndInterface
    {
        public GuiWndOrdnanceBuildingInfoItem() : base()
        {
        }

        /// <summary>
        /// Only row 0 is filled; other values of i leave contextTxt unchanged, and a
        /// non-BuildingScience data argument makes the cast throw.
        /// </summary>
        public virtual void setPartOneContentInfo(IFlatbufferObject data, Text contextTxt, int i, int index)
        {
            BuildingScience ordnance = (BuildingScience)data;
            if (i == 0)
            {
                // The stored value is divided by 100 before the percent sign is appended, so a
                // stored 1250 is shown as 12.5 followed by "%".
                float persent = ordnance.ScienceSpeedUp / 100f;
				ALUGUICommon.setLabelTxt(contextTxt, StringUtil.StringBuild(persent, "%"));

            }

        }

        public virtual void setPartTwoContentInfo(IFlatbufferObject data, Text contextTxt, int i)
        {
        }
    }
}
