/*
 * Lets the player pick a guild flag from frame, color and icon choices. It either submits the flag
 * as a change for an existing guild or passes it to guild creation. The container built in
 * _onWndInitDone fills all three rows through Init. Each row gets a callback that stores the
 * chosen main and sub id in this window's fields. On confirm, the six ids are joined into three
 * "main:sub" pairs separated by ";". A president pays GoldS and the change is sent to the server;
 * for others, an UPDATE_CREATE_GUILD_FLAG message is sent with no cost charged here.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
	public class GUIWndGuildFlag : SLGBasicUIWnd<GUIWndGuildFlag, GUIMonoGuildFlag>
	{
		/// <summary>
		/// Null when the prefab has no icon container, so every use checks for null first.
		/// </summary>
		private GUIWndGuildFlagContainer containerIcon;

		/// <summary>
		/// These six ids are written only by the callbacks passed in Init.
		/// </summary>
		private int frameMainID;

		private int frameSubID;

		private int colorMainID;

		private int colorSubID;

		private int iconMainID;

		private int iconSubID;

		public GUIWndGuildFlag()
			: base(EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath => GUIMonoGuildFlag.assetPath;

		protected override string _monoObjName => GUIMonoGuildFlag.objName;

		protected override ALResourceCore _resourceCore => SLGGameResModule.instance;

		protected override void _onWndInitDone()
		{
			if (!(null == wnd))
			{
				if (null != wnd.containerIcon)
				{
					containerIcon = new GUIWndGuildFlagContainer(wnd.containerIcon);
				}
				// Init runs at init-done rather than on show, so the rows are built once and not
				// on every open.
				Init();
				ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
				ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickSure);
				ALUGUICommon.combineBtnClick(wnd.btnRandom, OnRandomClick);
			}
		}

		protected override void _onShowWnd()
		{
			// The cost row is shown only to the president, matching the only branch in OnClickSure
			// that charges.
			ALUGUICommon.setGameObjEnable(wnd.goCost, Singleton<GuildMgr>.instance.IsPresident());
			ALUGUICommon.setLabelTxt(wnd.txtCost, Singleton<CurrencyMgr>.instance.GetStringCurrencyValue(EnumItemType.GoldS, GeneralTable.Instance.GuildReFlagCost));
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			if (containerIcon != null)
			{
				containerIcon.resetWnd();
			}
		}

		protected override void _onDiscard()
		{
			if (containerIcon != null)
			{
				containerIcon.discard();
			}
			// The reference is dropped after discard, so later reset or random clicks skip it
			// through their null checks.
			containerIcon = null;
		}

		private void Init()
		{
			if (containerIcon != null)
			{
				containerIcon.RefreshItemFrame(delegate(int mainID, int subID)
				{
					frameMainID = mainID;
					frameSubID = subID;
				});
				containerIcon.RefreshItemColor(delegate(int mainID, int subID)
				{
					colorMainID = mainID;
					colorSubID = subID;
				});
				containerIcon.RefreshItemIcon(delegate(int mainID, int subID)
				{
					iconMainID = mainID;
					iconSubID = subID;
				});
			}
		}

		private void OnClickClose(GameObject _go)
		{
			hideWnd();
		}

		private void OnClickSure(GameObject _go)
		{
			// Example: frame 1:2, color 3:1 and icon 5:4 give "1:2;3:1;5:4".
			string flagStr = StringUtil.StringBuild(frameMainID, ":", frameSubID, ";", colorMainID, ":", colorSubID, ";", iconMainID, ":", iconSubID);
			if (Singleton<GuildMgr>.instance.IsPresident())
			{
				if (Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.GoldS, GeneralTable.Instance.GuildReFlagCost))
				{
					string description = string.Format(SLGLanguageSqlite.instance.GetLanguage("GuildFlagChangeConfirm"), GeneralTable.Instance.GuildReFlagCost);
					// The request is sent and the window closed only after the player accepts the
					// dialog showing the cost.
					SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(description, delegate
					{
						Singleton<GuildMgr>.instance.Send_GCWriter_010_019_GuildFlagInfoUpdate(flagStr);
						hideWnd();
					});
				}
				else
				{
					SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"), delegate
					{
						SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd(null);
					});
				}
			}
			else
			{
				// For a non-president, the flag string is handed to message listeners without a
				// currency check, and the window closes at once.
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CREATE_GUILD_FLAG, flagStr);
				hideWnd();
			}
		}

		private void OnRandomClick(GameObject _go)
		{
			if (containerIcon != null)
			{
				containerIcon.RandomCombine();
			}
		}

		public void OpenFlagWnd()
		{
			showWnd();
		}
	}
}
