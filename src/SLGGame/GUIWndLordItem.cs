/*
 * Drives one science/talent node inside a larger tree. At init it wraps the node's icon in a
 * research-icon sub-window and binds the enter button. Init looks up the node's model by the
 * prefab's scienceId, feeds that model to the icon, and turns the connector lines on or off. It
 * returns the node's current level. Clicking enter opens the talent upgrade window for the same
 * scienceId, passing along the isIterior flag.
 */
using UnityEngine;
namespace SLGGame
{
	public class GUIWndLordItem : GarvaFen._ATALBasicUISubWnd<GUIMonoScienceItem>
	{
		private LordItemModel currentModel;

		private GUIWndScienceResearchIcon iconWin;

		/// <summary>
		/// Stored from the constructor and passed unchanged to the upgrade window.
		/// </summary>
		private bool isIterior;

		public GUIWndLordItem(GUIMonoScienceItem _wnd, bool _isIterior = false)
			: base(_wnd)
		{
			isIterior = _isIterior;
		}

		protected override void _onWndInitDone()
		{
			if ((Object)null == (Object)wnd)
			{
				return;
			}
			iconWin = new GUIWndScienceResearchIcon(((GUIMonoScienceItem)wnd).icon);
			GarvaFen.ALUGUICommon.combineBtnClick(((GUIMonoScienceItem)wnd).enterBtn, _onClickEnterBtn);
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
			if (iconWin != null)
			{
				iconWin.discard();
			}
			iconWin = null;
		}

		/// <summary>
		/// Returns 0 when no view is bound; otherwise it returns the icon model's current level. It
		/// needs _onWndInitDone to have run first so that iconWin exists.
		/// </summary>
		public int Init()
		{
			if ((Object)null == (Object)wnd)
			{
				return 0;
			}
			currentModel = Singleton<LordModel>.instance.GetScienceItemModelBySciencId(((GUIMonoScienceItem)wnd).scienceId);
			iconWin.InitWin(currentModel.GetIconModel());
			// The upper line shows when the node is unlocked. The lower line shows when the node's
			// ScienceLv is above 0.
			GarvaFen.ALUGUICommon.setGameObjEnable(((GUIMonoScienceItem)wnd).upLineGo, currentModel.IsUnLock());
			GameObject downLineGo = ((GUIMonoScienceItem)wnd).downLineGo;
			RefData.MasterSkillDoc refData = currentModel.RefData;
			GarvaFen.ALUGUICommon.setGameObjEnable(downLineGo, refData.ScienceLv > 0);
			GarvaFen.ALUGUICommon.setGameObjEnable(((GUIMonoScienceItem)wnd).upHorizontalLineGo, currentModel.IsAchieveHorizontalLine());
			return currentModel.GetIconModel().CurrentLevel;
		}

		private void _onClickEnterBtn(GameObject go)
		{
			if (!((Object)null == (Object)wnd))
			{
				// The upgrade window is shown first, then given the node id and the isIterior
				// flag.
				SLGBasicUIWnd<GUIWndPlayerTalentUpgrade, GUIMonoPlayerTalentUpgrade>.instance.showWnd();
				SLGBasicUIWnd<GUIWndPlayerTalentUpgrade, GUIMonoPlayerTalentUpgrade>.instance.Init(((GUIMonoScienceItem)wnd).scienceId, isIterior);
			}
		}
	}
}
