/*
 * Fills one row of a detail list with a level and time text, and shows exactly one of three row
 * backgrounds: current, odd or even.
 */
using GarvaFen;
using static GarvaFen.ALUGUICommon;

namespace SLGGame
{
	public class GUIWndBattleShadowDetailItem : _ATALBasicUISubWnd<GUIMonoBattleShadowDetailItem>
	{
		public GUIWndBattleShadowDetailItem(GUIMonoBattleShadowDetailItem _wnd)
			: base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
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
		}

		public void RefreshItem(string _level, string _time)
		{
			setLabelTxt(wnd.txtLevel, _level);
			setLabelTxt(wnd.txtTime, _time);
		}

		/// <summary>
		/// The current flag wins over parity. For example, _isOdd=true with _isCurrent=true shows
		/// only goCurrent, and both stripe objects are disabled.
		/// </summary>
		public void RefreshItemState(bool _isOdd, bool _isCurrent)
		{
			setGameObjEnable(wnd.goOdd, !_isCurrent && _isOdd);
			setGameObjEnable(wnd.goEven, !_isCurrent && !_isOdd);
			setGameObjEnable(wnd.goCurrent, _isCurrent);
		}
	}
}
