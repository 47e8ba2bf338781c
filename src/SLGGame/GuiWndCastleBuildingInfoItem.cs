/*
 * Fills the text label for one row of a castle's building-info panel from a BuildingCastle
 * flatbuffer record. The row number i selects which castle field is shown, and a language lookup
 * formats it where needed. The data argument must really be a BuildingCastle, because it is cast
 * directly at the start.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GarvaFen;
using Google.FlatBuffers;
using SLGGame.RefData;
//建筑信息一级界面-----城堡
namespace SLGGame
{
    public class GuiWndCastleBuildingInfoItem:_BuildingInfoWndInterface
    {
            public GuiWndCastleBuildingInfoItem() : base()
            {
            }
			/// <summary>
			/// Row 0 shows the localized "BuildingCastleDes_1" text with the unlock value, row 1
			/// shows GuildHelpChance as it is, and row 2 shows the localized CastleAvatar key; any
			/// other i leaves the label untouched.
			/// </summary>
			public void setPartOneContentInfo(IFlatbufferObject data, Text contextTxt,int i,int index)
			{
                BuildingCastle castle = (BuildingCastle)data;
				if (i == 0)
				{
                    // A zero unlock value blanks the label instead of formatting the text with 0.
                    if (castle.CastleAppointUnlock!=0)
                    {
                        ALUGUICommon.setLabelTxt(contextTxt, SLGLanguageSqlite.instance.getLanguage("BuildingCastleDes_1",castle.CastleAppointUnlock));
                    }
                     else
				    {
                        ALUGUICommon.setLabelTxt(contextTxt, string.Empty);
				    }
				}
                else if (i == 1)
				{
                    ALUGUICommon.setLabelTxt(contextTxt,castle.GuildHelpChance);
				}
                else if (i == 2)
                {
                    // A null or empty avatar key blanks the label rather than being looked up.
                    if (!string.IsNullOrEmpty(castle.CastleAvatar))
                    {
                        ALUGUICommon.setLabelTxt(contextTxt, SLGLanguageSqlite.instance.getLanguage(castle.CastleAvatar));
                    }
                    else
                    {
                        ALUGUICommon.setLabelTxt(contextTxt, string.Empty);
                    }
                }
			}
            public void setPartTwoContentInfo(IFlatbufferObject data, Text contextTxt, int i)
			{
			}
    }
}
