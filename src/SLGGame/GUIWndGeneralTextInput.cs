/*
 * Drives a pop-up for entering a player name, guild name or guild code. OpenGeneralInput picks the
 * kind of text, and showing the window loads that kind's length limits, texts and cost display.
 * Each edit is checked locally for format, weighted length and filtered words. If the local checks
 * pass, the text goes to the server for checking. Local failures and server replies both arrive as
 * UPDATE_NAME_CHECK messages, and _onNameCheck stores them in nameCheck. OnClickMakeSure acts only
 * on a stored success, asking for a diamond confirmation where a fee applies.
 */
using System;
using System.Text.RegularExpressions;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using System.Runtime.CompilerServices;

namespace SLGGame
{
	public class GUIWndGeneralTextInput : SLGBasicUIWnd<GUIWndGeneralTextInput, GUIMonoGeneralTextInput>
	{
		/// <summary>
		/// Per-kind title; tips is kept so _onNameCheck can put it back after a failed check has
		/// replaced the tips label.
		/// </summary>
		private string title;

		private string tips;

		/// <summary>
		/// Bounds on the weighted length from GetStrByteLength, not on the raw character count;
		/// SetWndContext loads them from GeneralTable for the current createType.
		/// </summary>
		private int charMin;

		private int charMax;

		private CreateNameType createType;

		/// <summary>
		/// Most recent check result, either local or from the server; OnClickMakeSure goes ahead
		/// only when it reports success.
		/// </summary>
		private SlgMsgNameCheck nameCheck;

		/// <summary>
		/// Last generated random name; text equal to it skips the sensitive-word filter in
		/// OnSubmitNameEvent.
		/// </summary>
		private string randomName;

		private Action hideEvent;

		/// <summary>
		/// Input text colour captured at init, so a failed check can tint the text red and a later
		/// success can restore it.
		/// </summary>
		private Color origInputColor;

		public GUIWndGeneralTextInput() : base(EALUIWndLayer.ADDITION)
		{

		}

		protected override string _monoAssetPath
		{
			get
			{
				return GUIMonoGeneralTextInput.assetPath;
			}
		}

		protected override string _monoObjName
		{
			get
			{
				return GUIMonoGeneralTextInput.objName;
			}
		}

		protected override ALResourceCore _resourceCore
		{
			get
			{
				return SLGGameResModule.instance;
			}
		}

		/// <summary>
		/// Wires input and button handlers once and hides both verdict markers until the first
		/// check result arrives.
		/// </summary>
		protected override void _onWndInitDone()
		{
		    
			if (null != wnd.inputName) {
				
				wnd.inputName.onValueChanged.AddListener(OnChangeNameEvent);
				wnd.inputName.onEndEdit.AddListener(OnEndNameEvent);
			}
			ALUGUICommon.combineBtnClick(wnd.btnClose, new Action<GameObject>(OnClickClose));
			ALUGUICommon.combineBtnClick(wnd.btnSure, new Action<GameObject>(OnClickMakeSure));
			ALUGUICommon.combineBtnClick(wnd.btnRandom, new Action<GameObject>(OnClickRandom));
			ALUGUICommon.setGameObjDisable(wnd.goLegal);
			ALUGUICommon.setGameObjDisable(wnd.goIllegal);
			origInputColor = wnd.inputName.textComponent.color;
		}

		/// <summary>
		/// SetWndContext must run before SetRandomName, because it clears the input field; a random
		/// name written first would be wiped.
		/// </summary>
		protected override void _onShowWnd()
		{
		    
			// The close button is hidden during the tutorial, so the window can only be left
			// through the confirm path.
			ALUGUICommon.setGameObjEnable(wnd.btnClose, !Singleton<WCGGame>.instance.isInTutorial);
			randomName = string.Empty;
			SetWndContext();
			SetRandomName();
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_NAME_CHECK, _onNameCheck);
			// A diamond balance change re-evaluates whether the confirm button should look
			// enabled.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshButtonState);
		}

		protected override void _onHideWnd()
		{
		    
			ALUGUICommon.setGameObjDisable(wnd.goLegal);
			ALUGUICommon.setGameObjDisable(wnd.goIllegal);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_NAME_CHECK, _onNameCheck);
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshButtonState);
			// The callback passed to OpenGeneralInput fires once and is then dropped, so a later
			// open without a callback cannot re-fire it.
			if(this.hideEvent != null)
			{
				this.hideEvent.Invoke();
				this.hideEvent = null;
			}
		}

		protected override void _onReset()
		{
		    
		}

		protected override void _onDiscard()
		{
		    
		}

		/// <summary>
		/// Updates the remaining-count label with the weighted length, then runs the full check on
		/// every keystroke.
		/// </summary>
		private void OnChangeNameEvent(string _str)
		{
		    
		    
		    int strByteLength = GetStrByteLength(_str);
			SetResidualCharTxt(charMax - strByteLength);
			OnSubmitNameEvent(_str);
		}
		
		private void OnSubmitNameEvent(string _str)
		{
		    
			var nameMatch = string.Empty;
			var bResult = false;
		    
			// Names are rejected if they contain a tab or a run of two or more whitespace
			// characters. For example, "Red  Fox" with two spaces fails, while "Red Fox" passes.
			switch (createType)
			{
			case CreateNameType.RoleName:
			case CreateNameType.GuildName:
				nameMatch = "\\s{2,}|\t";
				var regex = new Regex(nameMatch);
				bResult = regex.IsMatch(_str);
				if (bResult && _str.Length > 0)
				{
					SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck((int)createType, CheckNameResEnum.NameWrongFormat));
					return;
				}
				break;
			// Codes must be printable ASCII from '!' to '~' with no spaces. For example, "AB12"
			// passes and "AB 12" fails.
			case CreateNameType.GuildCode:
				nameMatch = "^[!-~]+$";
				var regexp = new Regex(nameMatch);
				bResult = regexp.IsMatch(_str);
				if (!bResult && _str.Length > 0)
				{
					SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck((int)createType, CheckNameResEnum.NameWrongFormat));
					return;
				}
				break;
			default: break;
			}
			// The length bounds use the weighted count, so a CJK character uses two units of
			// charMax.
			int strByteLength = GetStrByteLength(_str);
			if (strByteLength < charMin)
			{
				
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck((int)createType, CheckNameResEnum.NameLengthShort));
				return;
			}
			if (strByteLength > charMax)
			{
				
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck((int)createType, CheckNameResEnum.NameLengthLong));
				return;
			}
			// The word filter runs only for text the player typed; a name built from the name
			// table is not filtered.
			if(!randomName.Equals(_str))
			{
				if(Singleton<FilterWord>.instance.CheckInvaild(_str))
				{
					SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck((int)createType, CheckNameResEnum.NameSensitive));
					return;
				}
				
			}
			// Only text that passed every local check reaches the server, trimmed; the reply comes
			// back later through UPDATE_NAME_CHECK.
			WCGGSClientListener.instance.sendMesByLog(GCWriter_007_002_CheckName.make_007_002_CheckName((int)createType, _str.Trim()));
		}

		/// <summary>
		/// Runs when editing ends. Over-long text is reported and left unchanged. Otherwise the
		/// text is trimmed and whitespace runs between words become one space, so "  Red   Fox "
		/// becomes "Red Fox".
		/// </summary>
		private void OnEndNameEvent(string _str)
		{
		    
			
			int strByteLength = this.GetStrByteLength(_str);
			if (strByteLength > this.charMax)
			{
				Debug.LogError("strByteLength = " + strByteLength);
				
				SlgMsgSend.SendMsg(SlgMsgType.UPDATE_NAME_CHECK, new SlgMsgNameCheck((int)this.createType, CheckNameResEnum.NameLengthLong));
				
				return;
			}
			string tidiedName = _str.Trim();
			tidiedName = Regex.Replace(tidiedName, "\\b\\s+\\b", " ");
			if (!_str.Equals(tidiedName))
			{
				// The field is rewritten only when tidying changed the text.
				ALUGUICommon.setLabelTxt(this.wnd.inputName, tidiedName);
			}
		}

		/// <summary>
		/// Counts characters from U+4E00 to U+9FA5 as 2 and every other character as 1. For
		/// example, "ab" followed by two such characters gives 1+1+2+2 = 6.
		/// </summary>
		public int GetStrByteLength(string _str)
		{
		    
			int length = 0;
			for (int i = 0; i < _str.Length; i++)
			{
				if (_str[i] >= '一' && _str[i] <= '龥')
				{
					length += 2;
				}
				else
				{
					length++;
				}
			}
			return length;
		}

		private void OnClickClose(GameObject _go)
		{
			
			hideWnd();
		}

		private void OnClickMakeSure(GameObject _go)
		{
		    
			// Nothing happens until a successful check result has arrived.
			if (nameCheck == null || nameCheck.checkRes != CheckNameResEnum.Sussess)
			{
				return;
			}
			var sure = string.Empty;
			switch (createType)
			{
			// A positive ReNameTimes means this is a paid rename, so a diamond confirmation is
			// shown. Otherwise the name is free: the window closes and the untrimmed field text is
			// sent at once.
			case CreateNameType.RoleName:
				if (nameCheck.checkRes == CheckNameResEnum.Sussess)
				{
					if (Singleton<CharacterMgr>.instance.ReNameTimes > 0)
					{
						if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, GeneralTable.Instance.RePlayerName))
						{
							sure = string.Format(SLGLanguageSqlite.instance.GetLanguage("PlayerNameChangeConfirm"), GeneralTable.Instance.RePlayerName);
							GUIWndGeneralConfirm.instance.OpenShowInfoWnd(sure,
							delegate
							{
								hideWnd();
								WCGGSClientListener.instance.sendMesByLog(GCWriter_001_012_UserName.make_001_012_UserName(this.wnd.inputName.text));
							}, null, true);
						}
						else
						{
							GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"),
							delegate
							{
								GuiWndRechargeGiftBagList.instance.showWnd(null);
							}, null, true);
						}
					}
					else
					{
						hideWnd();
						WCGGSClientListener.instance.sendMesByLog(GCWriter_001_012_UserName.make_001_012_UserName(this.wnd.inputName.text));
						return;
					}
					
				}
				break;
			case CreateNameType.GuildName:
				// Presidents pay GuildReNameCost and send the update request after confirming.
				// Other players only hand the text on through UPDATE_CREATE_NAME, with no fee and
				// no request sent.
				if (GuildMgr.instance.IsPresident())
				{
					if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, GeneralTable.Instance.GuildReNameCost))
					{
						sure = string.Format(SLGLanguageSqlite.instance.GetLanguage("GuildNameChangeConfirm"),GeneralTable.Instance.GuildReNameCost);
						GUIWndGeneralConfirm.instance.OpenShowInfoWnd(sure,
							delegate
							{
								Singleton<GuildMgr>.instance.Send_GCWriter_010_017_GuildNameUpdate(this.wnd.inputName.text);
								hideWnd();
							}, null, true);
					}
					else
					{
						GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"),
							delegate
						{
							GuiWndRechargeGiftBagList.instance.showWnd(null);
						}, null, true);
					}
				}
				else
				{
					hideWnd();
					SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CREATE_NAME, new SlgMsgCreateName(createType, this.wnd.inputName.text));
				}
				break;
			// Same flow as the guild name, using GuildReCodeCost and the code-update request.
			case CreateNameType.GuildCode:
				if (GuildMgr.instance.IsPresident())
				{
					if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, GeneralTable.Instance.GuildReCodeCost))
					{
						sure = string.Format(SLGLanguageSqlite.instance.GetLanguage("GuildCodeChangeConfirm"),GeneralTable.Instance.GuildReCodeCost);
						GUIWndGeneralConfirm.instance.OpenShowInfoWnd(sure,delegate
							{
								Singleton<GuildMgr>.instance.Send_GCWriter_010_018_GuildCodeUpdate(this.wnd.inputName.text);
								hideWnd();
							}, null, true);
					}
					else
					{
						GUIWndGeneralConfirm.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("ConfirmLackOfDiamond"),
							delegate
						{
							GuiWndRechargeGiftBagList.instance.showWnd(null);
						}, null, true);
					}
				}
				else
				{
					hideWnd();
					SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CREATE_NAME, new SlgMsgCreateName(createType, this.wnd.inputName.text));
				}
				break;
			}
		}

		private void OnClickRandom(GameObject _obj)
		{
			
			SetRandomName();
		}

		/// <summary>
		/// The type and callback must be set before showWnd, because _onShowWnd reads createType to
		/// build the window.
		/// </summary>
		public void OpenGeneralInput(CreateNameType _type, Action _action = null)
		{
			
			createType = _type;
			hideEvent = _action;
			showWnd();
		}
		
		private void SetWndContext()
		{
		    
			// Each branch sets the limits, texts and cost display for its kind. The cost row is
			// shown only when a fee applies: a player rename, or a guild change made by a
			// president.
			switch (createType)
			{
			case CreateNameType.RoleName:
				charMin = GeneralTable.Instance.MasterNameMin;
				charMax = GeneralTable.Instance.MasterNameMax;
				title = SLGLanguageSqlite.instance.GetLanguage("MasterNameTitle");
				tips = SLGLanguageSqlite.instance.GetLanguage("MasterNameLImit");
				ALUGUICommon.setGameObjEnable(wnd.goCost, Singleton<CharacterMgr>.instance.ReNameTimes > 0);
				ALUGUICommon.setLabelTxt(wnd.txtCost, Singleton<ItemMgr>.instance.GetBasicNeedCount(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond),GeneralTable.Instance.RePlayerName,false));
				{
					// The cost label turns red when the current diamond value is below the player
					// rename price, and white otherwise.
					int strByteLength = Singleton<CurrencyMgr>.instance.GetItemValue(EnumItemType.Diamond);
					if(strByteLength >= GeneralTable.Instance.RePlayerName)
					{
						wnd.txtCost.color = Color.white;
					}
					else
					{
						wnd.txtCost.color = Color.red;
					}
				}
				break;
			case CreateNameType.GuildName:
				charMin = GeneralTable.Instance.GuildNameMin;
				charMax = GeneralTable.Instance.GuildNameMax;
				title = SLGLanguageSqlite.instance.GetLanguage("GuildNameTile");
				tips = SLGLanguageSqlite.instance.GetLanguage("GuildNameLImit");
				ALUGUICommon.setGameObjEnable(wnd.goCost, GuildMgr.instance.IsPresident());
				ALUGUICommon.setLabelTxt(wnd.txtCost, Singleton<ItemMgr>.instance.GetBasicNeedCount(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond), GeneralTable.Instance.GuildReNameCost, false));
				break;
			case CreateNameType.GuildCode:
				charMin = GeneralTable.Instance.GuildCodeMin;
				charMax = GeneralTable.Instance.GuildCodeMax;
				title = SLGLanguageSqlite.instance.GetLanguage("GuildCodeTile");
				tips = SLGLanguageSqlite.instance.GetLanguage("GuildCodeLImit");
				ALUGUICommon.setGameObjEnable(wnd.goCost, GuildMgr.instance.IsPresident());
				ALUGUICommon.setLabelTxt(wnd.txtCost, Singleton<ItemMgr>.instance.GetBasicNeedCount(Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.Diamond),GeneralTable.Instance.GuildReCodeCost,false));
				break;
			}
			wnd.inputName.text = string.Empty;
			// characterLimit counts plain characters, while charMax is checked against the
			// weighted length. A field full of charMax CJK characters therefore weighs 2×charMax
			// and fails as too long.
			wnd.inputName.characterLimit = charMax;
			SetResidualCharTxt(charMax);
			ALUGUICommon.setLabelTxt(wnd.txtTitle, title);
			ALUGUICommon.setLabelTxt(wnd.txtTips, tips);
			// Only player names offer the random-name button.
			ALUGUICommon.setGameObjEnable(wnd.btnRandom, createType == CreateNameType.RoleName);
			RefreshButtonState(null);
		}

		private void SetResidualCharTxt(int _num)
		{
		    
			// Negative remainders show as 0. For example, with a charMax of 12 and input weighing
			// 14, the label shows 0.
			ALUGUICommon.setLabelTxt(wnd.txtResidualChar, SLGLanguageSqlite.instance.getLanguage("InputCharSurplusCount", (_num <= 0) ? 0 : _num));
		}

		private void _onNameCheck(object _objs)
		{
		    
			// The tips label is replaced with the localized text whose key is the result enum's
			// name; success puts the stored tips back.
			nameCheck = (SlgMsgNameCheck)_objs;
			var nameLegal = (nameCheck.checkRes == CheckNameResEnum.Sussess);
			ALUGUICommon.setGameObjEnable(wnd.goLegal, nameLegal);
			ALUGUICommon.setGameObjEnable(wnd.goIllegal, !nameLegal);
			if (nameLegal)
			{
				ALUGUICommon.setLabelTxt(wnd.txtTips, tips);
				wnd.inputName.textComponent.color = origInputColor;
				SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
			}
			else
			{
				wnd.inputName.textComponent.color = Color.red;
				SLGGameCommonInfo.grayImage(wnd.btnSure.GetComponentInChildren<Image>());
				ALUGUICommon.setLabelTxt(wnd.txtTips, SLGLanguageSqlite.instance.GetLanguage(nameCheck.checkRes.ToString()));
			}
		}

		/// <summary>
		/// The argument is ignored, so this can serve both as a message handler and as a direct
		/// call with null. Graying only changes the button's look; OnClickMakeSure makes its own
		/// currency check.
		/// </summary>
		private void RefreshButtonState(object _obj)
		{
		    
			switch (createType)
			{
			case CreateNameType.RoleName:
				if(Singleton<CharacterMgr>.instance.ReNameTimes > 0)
				{
					if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, GeneralTable.Instance.RePlayerName))
						SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
					else
						SLGGameCommonInfo.grayImage(wnd.btnSure.GetComponentInChildren<Image>());
				}
				else
				{
					SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
				}
				{
					int strByteLength = Singleton<CurrencyMgr>.instance.GetItemValue(EnumItemType.Diamond);
					if(strByteLength >= GeneralTable.Instance.RePlayerName)
					{
						wnd.txtCost.color = Color.white;
					}
					else
					{
						wnd.txtCost.color = Color.red;
					}
				}
				break;
			case CreateNameType.GuildName:
			case CreateNameType.GuildCode:
				if(GuildMgr.instance.IsPresident())
				{
					// Guild name and code share this logic and differ only in which cost is
					// compared.
					int cost = createType == CreateNameType.GuildCode ? GeneralTable.Instance.GuildReCodeCost : GeneralTable.Instance.GuildReNameCost;
					if(Singleton<CurrencyMgr>.instance.IsEnoughCurrencyValue(EnumItemType.Diamond, cost))
						SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
					else
						SLGGameCommonInfo.grayImage(wnd.btnSure.GetComponentInChildren<Image>());
				}
				else
				{
					SLGGameCommonInfo.disgrayImage(wnd.btnSure.GetComponentInChildren<Image>());
				}
				break;
			}
		}

		private void SetRandomName()
		{
		    
			// Random names exist only for player names; other kinds keep an empty randomName.
			if(createType != CreateNameType.RoleName)
			{
				return;
			}
			// A first part and a last part are drawn from two independent random rows of the name
			// table and joined with a space.
			System.Random ran = new System.Random();
			int randomOne = ran.Next(0, PlayerNameTable.Count);
			int randomTwo = ran.Next(0, PlayerNameTable.Count);
			randomName = StringUtil.StringBuild(PlayerNameTable.PlayerNames(randomOne).Name1, " ", PlayerNameTable.PlayerNames(randomTwo).Name3);
			ALUGUICommon.setLabelTxt(wnd.inputName, randomName);
		}
	}

	/// <summary>
	/// Each value is cast to int and sent as the type in check messages and server check requests.
	/// </summary>
	public enum CreateNameType
	{
		RoleName,
		GuildName,
		GuildCode
	}
}
