/*
 * Places "dispel the fog" buttons in world-space UI over city map areas that are still locked. On
 * show, it takes the castle building and rebuilds the list of maps whose state is below Visible,
 * leaving out map id 1. It then fills each button slot with either the unlock prompt or the
 * required castle level, and hides any unused slots. While shown, every UPDATE message projects
 * each map's camera position onto the UI to move its button. The unlock-state and building-upgrade
 * messages rebuild the list. Hiding the window unregisters all three handlers. When no locked map
 * remains, the window discards itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
	public class GuiWndCityMapUnlock : SLGBasicUIWnd<GuiWndCityMapUnlock, GuiMonoCityMapUnlock>
	{
		private List<SLGGame.RefData.CityMap> lockCityMapList;

		private BaseBuildingModel building;

		private Vector2 pos;

		/// <summary>
		/// A single vector reused on every update; its x, y and z are overwritten for each map
		/// before projection.
		/// </summary>
		private Vector3 tdPos = Vector3.zero;

		public GuiWndCityMapUnlock()
			: base(GarvaFen.EALUIWndLayer.GAME_WORLD_UI)
		{
		}

		protected override string _monoAssetPath => GuiMonoCityMapUnlock.assetPath;

		protected override string _monoObjName => GuiMonoCityMapUnlock.objName;

		protected override GarvaFen.ALResourceCore _resourceCore => SLGGameResModule.instance;

		protected override void _onDiscard()
		{
			if (lockCityMapList != null)
			{
				lockCityMapList.Clear();
				lockCityMapList = null;
			}
			building = null;
		}

		protected override void _onHideWnd()
		{
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, _update);
			SlgMsgSend.UnregisterMsg(SlgMsgType.CITYMAP_UNLOCK_STATE_CHANGE, RefreshUi);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, RefreshUi);
		}

		protected override void _onReset()
		{
		}

		protected override void _onShowWnd()
		{
			// The castle's Level is compared against each map's MainCtiyLevel here and again on
			// click.
			building = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(RefData.EnumBuildingType.Castle);
			RefreshUi(null);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, _update);
			SlgMsgSend.RegisterMsg(SlgMsgType.CITYMAP_UNLOCK_STATE_CHANGE, RefreshUi);
			SlgMsgSend.RegisterMsg(SlgMsgType.UPGRADE_BUILDING_CALLBACK, RefreshUi);
		}

		private void RefreshUi(object _obj)
		{
			// The list is created in _onWndInitDone, so this must not run before init.
			lockCityMapList.Clear();
			for (int i = 0; i < RefData.CityMapTable.Count; i++)
			{
				RefData.CityMap refData = RefData.CityMapTable.CityMaps(i);
				BaseMapModel mapInfoByMapId = Singleton<CityMapModel>.instance.GetMapInfoByMapId(refData.Id);
				// A map is listed only if it has a model, is still below the Visible state, and is
				// not map id 1.
				if (mapInfoByMapId != null && mapInfoByMapId.UnLockState < CityMapUnlockState.Visible && refData.Id != 1)
				{
					lockCityMapList.Add(refData);
				}
			}
			// With nothing listed, the buttons are left as they were. The next UPDATE then finds
			// the list empty and discards the window.
			if (lockCityMapList.Count == 0)
			{
				return;
			}
			// Slot j shows locked map j. For example, with 3 buttons and 2 locked maps, slots 0
			// and 1 are filled and slot 2 is hidden. Locked maps beyond the number of buttons get
			// no button.
			for (int j = 0; j < ((GuiMonoCityMapUnlock)wnd).unlockBtnList.Length; j++)
			{
				if (j < lockCityMapList.Count)
				{
					int level = building.Level;
					RefData.CityMap cityMap = lockCityMapList[j];
					// If the castle is high enough, the slot shows the unlock view. Otherwise it
					// shows the lock view with the required castle level.
					if (level >= cityMap.MainCtiyLevel)
					{
						GarvaFen.ALUGUICommon.setLabelTxt(((GuiMonoCityMapUnlock)wnd).unlockTipTxtList[j], SLGLanguageSqlite.instance.GetLanguage("DispeTheFog"));
						GarvaFen.ALUGUICommon.setGameObjEnable(((GuiMonoCityMapUnlock)wnd).unlockGoList[j], val: true);
						GarvaFen.ALUGUICommon.setGameObjEnable(((GuiMonoCityMapUnlock)wnd).lockGoList[j], val: false);
					}
					else
					{
						Text text = ((GuiMonoCityMapUnlock)wnd).lockTipTxtList[j];
						object[] obj = new object[1]
						{
							null
						};
						RefData.CityMap cityMap2 = lockCityMapList[j];
						obj[0] = cityMap2.MainCtiyLevel;
						GarvaFen.ALUGUICommon.setLabelTxt(text, SLGLanguageSqlite.instance.getLanguage("DispeTheFogCondition", obj));
						GarvaFen.ALUGUICommon.setGameObjEnable(((GuiMonoCityMapUnlock)wnd).unlockGoList[j], val: false);
						GarvaFen.ALUGUICommon.setGameObjEnable(((GuiMonoCityMapUnlock)wnd).lockGoList[j], val: true);
					}
					GarvaFen.ALUGUICommon.setGameObjEnable(((GuiMonoCityMapUnlock)wnd).unlockBtnList[j], val: true);
				}
				else
				{
					GarvaFen.ALUGUICommon.setGameObjEnable(((GuiMonoCityMapUnlock)wnd).unlockBtnList[j], val: false);
				}
			}
			// Positions the buttons right away instead of waiting for the next UPDATE message.
			_update(null);
		}

		protected override void _onWndInitDone()
		{
			if ((UnityEngine.Object)null == (UnityEngine.Object)wnd)
			{
				return;
			}
			lockCityMapList = new List<RefData.CityMap>();
			for (int i = 0; i < ((GuiMonoCityMapUnlock)wnd).unlockBtnList.Length; i++)
			{
				GarvaFen.ALUGUICommon.combineBtnClick(((GuiMonoCityMapUnlock)wnd).unlockBtnList[i], OnClickUnlockBtn);
			}
		}

		private void _update(object _objs)
		{
			if (lockCityMapList != null && lockCityMapList.Count != 0)
			{
				for (int i = 0; i < lockCityMapList.Count; i++)
				{
					// Only maps that have a matching button slot are positioned.
					if (i < ((GuiMonoCityMapUnlock)wnd).unlockBtnList.Length)
					{
						tdPos.x = lockCityMapList[i].CameraPos.Value.X;
						tdPos.y = lockCityMapList[i].CameraPos.Value.Y;
						tdPos.z = lockCityMapList[i].CameraPos.Value.Z;
						// Projects the map's 3D CameraPos through the control camera into
						// UI-camera space. The z value comes from the window object's parent, so
						// the buttons stay on the UI plane.
						pos = TransitionUtil.TdPositionToUiPosition(tdPos, WCGCameraController.instance.controlCamera, Singleton<WCGGame>.instance.mainCamera.uiCamera);
						((GuiMonoCityMapUnlock)wnd).unlockBtnList[i].transform.position = new Vector3(pos.x, pos.y, base.getGameObj().transform.parent.position.z);
					}
				}
				return;
			}
			// An empty or missing list means nothing is left to unlock, so the whole window is
			// discarded.
			discard();
		}

		private void OnClickUnlockBtn(GameObject _go)
		{
			// While IsLockOtherPlayerCityBuilding is set, clicks are ignored.
			if (Singleton<OtherPlayerCityBuildingMgr>.instance.IsLockOtherPlayerCityBuilding)
			{
				return;
			}
			for (int i = 0; i < ((GuiMonoCityMapUnlock)wnd).unlockBtnList.Length; i++)
			{
				// The clicked object's instance id is matched against each button to find its slot
				// index. That index selects the map in lockCityMapList.
				if (_go.GetInstanceID() == ((GuiMonoCityMapUnlock)wnd).unlockBtnList[i].GetInstanceID())
				{
					int level = building.Level;
					RefData.CityMap cityMap = lockCityMapList[i];
					if (level >= cityMap.MainCtiyLevel)
					{
						WCGGSClientListener instance = WCGGSClientListener.instance;
						int id = lockCityMapList[i].Id;
						// Sends an update-area request for the map with the Fog state. The window
						// itself is rebuilt when a CITYMAP_UNLOCK_STATE_CHANGE message arrives.
						instance.sendMesByLog(Writer_013_MainCity.make_013_011_UpdateArea(id, CityMapUnlockState.Fog));
					}
					else
					{
						GUIWndTipMessage instance2 = SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance;
						// If the castle level is too low, a tip names the castle level the map
						// requires.
						string language = SLGLanguageSqlite.instance.getLanguage("DispeTheFogConditionTips", lockCityMapList[i].MainCtiyLevel);
						instance2.showTextInfo(language);
					}
				}
			}
		}
	}
}
