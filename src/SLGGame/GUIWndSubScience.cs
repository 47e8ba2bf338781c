/*
 * Drives one science-category entry button. Init shows whether the category is locked, with its
 * unlock text, and whether any research of that type is in the upgrade queue. Clicking enter
 * records the clicked type, then opens the matching tree window at once if ScienceModel already
 * has science data. Otherwise it sends a science-info request, and the REFRESH_SCIENCE_CALLBACK
 * message later opens the tree through InitTreeWnd. Upgrade and cancel callbacks recompute the
 * working marker; handlers are registered on init and unregistered on discard.
 */
using GarvaFen;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;

namespace SLGGame
{
	public class GUIWndSubScience : _ATALBasicUISubWnd<GUIMonoSubScience>
	{

		public GUIWndSubScience(GUIMonoSubScience _wnd) : base(_wnd)
		{
		}

		/// <summary>
		/// Init caches these and InitTreeWnd forwards them to the tree's SetLockDesc, so Init must
		/// run before enter is clicked or the tree gets default values.
		/// </summary>
		private bool isLock;
		private string lockDesc;
		protected override void _onWndInitDone()
		{
			clickType = EnumScienceType.None;
			ALUGUICommon.combineBtnClick(wnd.enterBtn,_onClickEnterBtn);
			SlgMsgSend.RegisterMsg (SlgMsgType.REFRESH_SCIENCE_CALLBACK, _RefreshCallBack);
			SlgMsgSend.RegisterMsg (SlgMsgType.UPGRADE_SCIENCE_CALLABCK,_RefreshQueueCallBack);
			SlgMsgSend.RegisterMsg (SlgMsgType.CANCEL_SCIENCE_CALLBACK,_RefreshQueueCallBack);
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
			SlgMsgSend.UnregisterMsg (SlgMsgType.REFRESH_SCIENCE_CALLBACK, _RefreshCallBack);
			SlgMsgSend.UnregisterMsg (SlgMsgType.UPGRADE_SCIENCE_CALLABCK, _RefreshQueueCallBack);
			SlgMsgSend.UnregisterMsg (SlgMsgType.CANCEL_SCIENCE_CALLBACK, _RefreshQueueCallBack);
		}


		public void Init(int scienceBuildingLevel)
        {
			if (null == wnd)
			{
				return;
			}
			// A result above zero marks the type as locked, and the same value is passed to the
			// language lookup for the unlock text.
			int lockScienceType = ScienceModel.instance.GetScienceIsLockByType(wnd.scienceType,scienceBuildingLevel);
			isLock = lockScienceType > 0;
			lockDesc = SLGLanguageSqlite.instance.getLanguage("CollegeUnlock",lockScienceType);
			ALUGUICommon.setGameObjEnable(wnd.lockGo,isLock);
			ALUGUICommon.setLabelTxt (wnd.lockTxt, lockDesc);
			bool isWork = false;
			// Stops at the first queued entry of this window's type; an empty queue leaves the
			// marker hidden.
			for (int i = 0; i < ScienceModel.instance.upgradeQueue.Count; i++)
			{
				ScienceDoc info = ScienceModel.instance.upgradeQueue[i].RefData;
				if (info.ScienceType == wnd.scienceType)
				{
					isWork = true;
					break;
				}
			}
			ALUGUICommon.setGameObjEnable(wnd.workingGo,isWork);
        }

		public EnumScienceType GetWndType()
        {
			if (null != wnd)
			{
				return wnd.scienceType;
			}
			return EnumScienceType.None;
        }

		/// <summary>
		/// clickType acts as a pending-open flag. Each sub-window registers for the same refresh
		/// message, so only the one whose button was clicked (clickType equal to its own type)
		/// opens a tree; None means nothing is pending.
		/// </summary>
		EnumScienceType clickType;
		/// <summary>
        /// 进入该界面
        /// </summary>
        /// <param name="go"></param>
		private void _onClickEnterBtn(GameObject go)
        {
			if (null == wnd)
			{
				return;
			}
			clickType = wnd.scienceType;
			// Any loaded science data lets the tree open without a server round-trip.
			if (ScienceModel.instance.GetScienceAllCount() > 0)
			{
				InitTreeWnd ();
			}
			else
			{
				WCGGSClientListener.instance.sendMesByLog (Writer_015_Science.make_015_004_ScienceInfos ());
			}
        }

		private void InitTreeWnd()
		{
			if (clickType != wnd.scienceType)
			{
				return;
			}
			// The flag is reset before opening, so a later refresh message does not open the tree
			// again.
			clickType = EnumScienceType.None;
			// Each case shows the tree window and then applies the cached lock state; a type with
			// no case, such as None, opens nothing.
			switch (wnd.scienceType)
			{
			case EnumScienceType.Economics:
				GUIWndScienceTreeEconomics.instance.showWnd ();
				GUIWndScienceTreeEconomics.instance.SetLockDesc (isLock,lockDesc);
				break;
			case EnumScienceType.CastleDefence:
				GUIWndScienceTreeCastleDefence.instance.showWnd ();
				GUIWndScienceTreeCastleDefence.instance.SetLockDesc (isLock,lockDesc);
				break;
			case EnumScienceType.Armament:
				GUIWndScienceTreeArmament.instance.showWnd ();
				GUIWndScienceTreeArmament.instance.SetLockDesc (isLock,lockDesc);
				break;
			case EnumScienceType.Hunt:
				GUIWndScienceTreeHunt.instance.showWnd ();
				GUIWndScienceTreeHunt.instance.SetLockDesc (isLock,lockDesc);
				break;
			case EnumScienceType.Soldier:
				GUIWndScienceTreeSoldier.instance.showWnd ();
				GUIWndScienceTreeSoldier.instance.SetLockDesc (isLock,lockDesc);
				break;
			case EnumScienceType.Hero:
				GUIWndScienceTreeHero.instance.showWnd ();
				GUIWndScienceTreeHero.instance.SetLockDesc (isLock,lockDesc);
				break;
			case EnumScienceType.ArmyEnhance:
				GUIWndScienceTreeArmyEnhance.instance.showWnd ();
				GUIWndScienceTreeArmyEnhance.instance.SetLockDesc (isLock,lockDesc);
				break;
			case EnumScienceType.EnemyWeaken:
				GUIWndScienceTreeEnemyWeaken.instance.showWnd ();
				GUIWndScienceTreeEnemyWeaken.instance.SetLockDesc (isLock,lockDesc);
				break;
			}
		}

		private void _RefreshCallBack(object _objs)
		{
			InitTreeWnd ();
		}

		/// <summary>
		/// Repeats the queue scan from Init, so the working marker follows upgrades and
		/// cancellations without calling Init again.
		/// </summary>
		private void _RefreshQueueCallBack(object _objs)
		{
			bool isWork = false;
			for (int i = 0; i < ScienceModel.instance.upgradeQueue.Count; i++)
			{
				ScienceDoc info = ScienceModel.instance.upgradeQueue[i].RefData;
				if (info.ScienceType == wnd.scienceType)
				{
					isWork = true;
					break;
				}
			}
			ALUGUICommon.setGameObjEnable(wnd.workingGo,isWork);
		}
	}
}
