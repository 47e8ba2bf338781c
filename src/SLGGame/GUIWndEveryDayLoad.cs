/*
 * Shows the daily login popup on the ADDITION layer. Each time it is shown, it marks the daily
 * login hint, loads the icon for the player's current VIP level, and fills in today's and
 * tomorrow's VIP experience rewards from the sign-in table. The row is picked by the consecutive
 * login count. The close button only hides the window. The VIP button hides it and opens the VIP
 * window. Reset drops the loaded texture but keeps the sprite wrapper; discard releases the
 * wrapper.
 */
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
	public class GUIWndEveryDayLoad : SLGBasicUIWnd<GUIWndEveryDayLoad, GUIMonoEveryDayLoad>
	{
		private WCGGuiWndSprite _m_VipIcon;

		public GUIWndEveryDayLoad()
			: base(GarvaFen.EALUIWndLayer.ADDITION)
		{
		}

		protected override string _monoAssetPath => GUIMonoEveryDayLoad.assetPath;

		protected override string _monoObjName => GUIMonoEveryDayLoad.objName;

		protected override GarvaFen.ALResourceCore _resourceCore => SLGGameResModule.instance;

		protected override void _onWndInitDone()
		{
			// The sprite wrapper is created once here, and InitInformation uses it on every show,
			// so a show must come after init.
			_m_VipIcon = new WCGGuiWndSprite(((GUIMonoEveryDayLoad)wnd).imgVipIcon);
			GarvaFen.ALUGUICommon.combineBtnClick(((GUIMonoEveryDayLoad)wnd).btnClose, BtnClosedOnClick);
			GarvaFen.ALUGUICommon.combineBtnClick(((GUIMonoEveryDayLoad)wnd).btnOpenVip, BtnOpenVipOnClick);
		}

		protected override void _onShowWnd()
		{
			InitInformation();
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
			// Only the texture is dropped here; the wrapper stays so the next show can load a
			// texture into it again.
			if (_m_VipIcon != null)
			{
				_m_VipIcon.discardTexture();
			}
		}

		protected override void _onDiscard()
		{
			if (_m_VipIcon != null)
			{
				_m_VipIcon.discard();
				_m_VipIcon = null;
			}
		}

		private void BtnOpenVipOnClick(GameObject _go)
		{
			hideWnd();
			SLGBasicUIWnd<GUIWndVip, GUIMonoVip>.instance.showWnd();
		}

		private void BtnClosedOnClick(GameObject _go)
		{
			hideWnd();
		}

		private void InitInformation()
		{
			Singleton<CharacterMgr>.instance.SetHintDailyLogIn();
			RefData.Vip dataVip = RefData.VipTable.VipsByKey(Singleton<CharacterMgr>.instance.VipLevel);
			RefData.StructCommonResource value = dataVip.Icon(0).Value;
			int mainId = value.MainId;
			RefData.StructCommonResource value2 = dataVip.Icon(0).Value;
			_m_VipIcon.setTexture(mainId, value2.SubId);
			// Today's reward row is the login count minus one, clamped to 0..6. For example, 3
			// consecutive days gives row 2 today and row 3 tomorrow. At 7 or more days both rows
			// are 6. At 0 days both rows are 0.
			int index = Mathf.Clamp(Singleton<CharacterMgr>.instance.ContinuousLandingNum - 1, 0, 6);
			// If the table has fewer rows than the index, the today label keeps whatever text it
			// already had.
			if (index < RefData.GeneralTable.Instance.SignVipExpLength)
			{
				Text txtTodayExp = ((GUIMonoEveryDayLoad)wnd).txtTodayExp;
				object[] obj = new object[1]
				{
					RefData.GeneralTable.Instance.SignVipExp(index)
				};
				GarvaFen.ALUGUICommon.setLabelTxt(txtTodayExp, SLGLanguageSqlite.instance.getLanguage("DailyLogin1", obj));
			}
			GarvaFen.ALUGUICommon.setLabelTxt(((GUIMonoEveryDayLoad)wnd).txtLoginToday, SLGLanguageSqlite.instance.getLanguage("DailyLogin2", Singleton<CharacterMgr>.instance.ContinuousLandingNum));
			// Tomorrow's row is the raw login count, so it is one row ahead of today's until both
			// reach the cap of 6.
			int index2 = Mathf.Clamp(Singleton<CharacterMgr>.instance.ContinuousLandingNum, 0, 6);
			if (index2 < RefData.GeneralTable.Instance.SignVipExpLength)
			{
				Text txtTomorrowExp = ((GUIMonoEveryDayLoad)wnd).txtTomorrowExp;
				object[] obj2 = new object[1]
				{
					RefData.GeneralTable.Instance.SignVipExp(index2)
				};
				GarvaFen.ALUGUICommon.setLabelTxt(txtTomorrowExp, SLGLanguageSqlite.instance.getLanguage("DailyLogin3", obj2));
			}
		}
	}
}
