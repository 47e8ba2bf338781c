/*
 * Customises an EnhanceItem for altars. On start it routes button clicks to the base selection
 * handler and shows the localised name of the ActivityMgr altar matching doorType. Depth follows
 * sibling order, and the name is visible only while the item is centred.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame
{
	//---------------------------------------------------------------
	/// <summary>
	/// 示例脚本，进行一些界面更改
	/// </summary>
	public class MyUGUIEnhanceItem : EnhanceItem
	{
		public Image rawImage;
		public Text txtName;
		public GameObject goButton;
		
		protected override void OnStart()
		{
			ALUGUICommon.combineBtnClick(goButton, OnClickButton);
			ActivityAltar _altar = null;
			// The ContainsKey check means a doorType with no altar entry leaves the name text
			// unchanged instead of throwing.
			if (Singleton<ActivityMgr>.instance.activityAltarDic.ContainsKey((int)doorType))
			{
				_altar = Singleton<ActivityMgr>.instance.activityAltarDic[(int)doorType];
				ALUGUICommon.setLabelTxt(txtName, SLGLanguageSqlite.instance.GetLanguage(_altar.altarRef.Name));
			}
		}

		private void OnClickButton(GameObject _go)
		{
			OnClickEnhanceItem();
		}
		
		protected override void SetItemDepth(float depthCurveValue, int depthFactor, float itemCount)
		{
			// Example: a curve value of 0.5 with 5 items truncates to index 2, and higher indices
			// render later and so appear on top; depthFactor is not used.
			int value=(int)(depthCurveValue * itemCount);        //根据编辑器曲线值设置层级顺序
			transform.SetSiblingIndex(value);
		}
		
		public override void SetSelectState(bool isCenter){
			ALUGUICommon.setGameObjEnable(txtName.gameObject, isCenter);
		}
	}
}
