/*
 * Fills the text for a soldier building's info panel. setPartOneContentInfo reads data as
 * BuildingSoldiers. Rows 0 to 3 map to soldier doc keys 2011 to 2014, and each row shows how many
 * of that soldier the building's production limit allows.
 */
using UnityEngine;
using XLua;
using SLGGame.RefData;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame {
	[Hotfix]
	public class GuiWndSoldiersBuildingInfoItem : _BuildingInfoWndInterface{
		public GuiWndSoldiersBuildingInfoItem(){
		}


		public void setPartOneContentInfo(Google.FlatBuffers.IFlatbufferObject data, UnityEngine.UI.Text contextTxt,int i,int index){
			// The cast throws if data holds some other flatbuffer type.
			BuildingSoldiers buildingSoldiers = (BuildingSoldiers)data;
			if(i == 0){
				var soliderData = SoliderDocTable.SoliderDocsByKey(2011);
				// A zero ProductPram skips the write, so the text keeps its old content instead of
				// failing on division. Example: a limit of 1000 with ProductPram 50 shows 20.
				if(soliderData.ProductPram != 0){
					ALUGUICommon.setLabelTxt(contextTxt, buildingSoldiers.ProductionMaxLimit / soliderData.ProductPram);
				}
			}else if(i == 1){
				var soliderData = SoliderDocTable.SoliderDocsByKey(2012);
				if(soliderData.ProductPram != 0){
					ALUGUICommon.setLabelTxt(contextTxt, buildingSoldiers.ProductionMaxLimit / soliderData.ProductPram);
				}
			}else if(i == 2){
				var soliderData = SoliderDocTable.SoliderDocsByKey(2013);
				if(soliderData.ProductPram != 0){
					ALUGUICommon.setLabelTxt(contextTxt, buildingSoldiers.ProductionMaxLimit / soliderData.ProductPram);
				}
			}else if(i == 3){
				var soliderData = SoliderDocTable.SoliderDocsByKey(2014);
				if(soliderData.ProductPram != 0){
					// Any i outside 0 to 3 matches no branch and leaves the text untouched.
					ALUGUICommon.setLabelTxt(contextTxt, buildingSoldiers.ProductionMaxLimit / soliderData.ProductPram);
				}
			}
		}

		public void setPartTwoContentInfo(Google.FlatBuffers.IFlatbufferObject data, UnityEngine.UI.Text contextTxt,int i){
		}

	}
}
