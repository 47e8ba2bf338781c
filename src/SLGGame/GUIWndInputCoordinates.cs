/*
 * Lets the player type X and Y and moves the world map camera there. Both fields use the number
 * pad, and every change passes through ValidateCoordinate. Rejected text is replaced by the last
 * accepted text, kept in lastInputX and lastInputY. On Goto, each axis uses its field when valid,
 * otherwise the label text from SetCoordinate. The fields are then cleared and GoToCoordinate is
 * called. When the minimap is open, closing waits for the camera move callback.
 */
namespace SLGGame
{
	using GarvaFen;
	using UnityEngine;

	/// <summary>
	/// 输入坐标UI
	/// </summary>
	public class GUIWndInputCoordinates : SLGBasicUIWnd<GUIWndInputCoordinates, GUIMonoInputCoordinates>
	{
		public GUIWndInputCoordinates() : base(EALUIWndLayer.ADDITION)
		{

		}

        protected override string _monoAssetPath
        {
			get { return GUIMonoInputCoordinates.assetPath; }
        }

        protected override string _monoObjName
        {
			get { return GUIMonoInputCoordinates.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
			get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
			ALUGUICommon.combineBtnClick(wnd.btnGoto, OnClickGoto);
			if (null != wnd.inputX)
			{
				wnd.inputX.keyboardType = TouchScreenKeyboardType.NumberPad;
				wnd.inputX.onValueChanged.AddListener(OnChangeInputX);
				// The last accepted text starts empty, so the first rejected entry resets the
				// field to blank.
				lastInputX = string.Empty;
			}
			if (null != wnd.inputY)
			{
				wnd.inputY.keyboardType = TouchScreenKeyboardType.NumberPad;
				wnd.inputY.onValueChanged.AddListener(OnChangeInputY);
				lastInputY = string.Empty;
			}
		}

		protected override void _onShowWnd()
		{
			// The raycaster on goBg is added on show and removed in _onHideWnd, so the two calls
			// stay paired.
			SetSLGGraphicRaycaster(wnd.goBg);
		}

		protected override void _onHideWnd()
		{
			DelSLGGraphicRaycaster();
		}

		protected override void _onReset()
		{
			
		}

		protected override void _onDiscard()
		{
			
		}
		private string lastInputX;
		private string lastInputY;

		private void OnClickGoto(GameObject _go)
		{
			// Both fields and both fallback labels are needed to pick a value for each axis.
			if (null == wnd.inputX || null == wnd.inputY || null == wnd.lbl_PosX || null == wnd.lbl_PosY)
			{
				return;
			}
			int x = 0;
			int y = 0;
			// For example, a valid X input "12" gives x = 12; a rejected X input falls back to the
			// label, such as "350", giving x = 350. When parsing fails, TryParse leaves the axis
			// at 0.
			if (WorldMapMgr.instance.ValidateCoordinate(wnd.inputX.text))
			{
				int.TryParse(wnd.inputX.text, out x);
			}
			else
			{
				int.TryParse(wnd.lbl_PosX.text, out x);
			}

			if (WorldMapMgr.instance.ValidateCoordinate(wnd.inputY.text))
			{
				int.TryParse(wnd.inputY.text, out y);
			}
			else
			{
				int.TryParse(wnd.lbl_PosY.text, out y);
			}
			ALUGUICommon.setLabelTxt(wnd.inputX, string.Empty);
			ALUGUICommon.setLabelTxt(wnd.inputY, string.Empty);
			WorldMapMgr.instance.GoToCoordinate(new Vector2(x, y), true, true, false,1);
			// With the minimap open, closing is handed to WorldMapMgr.afterMoveCamera. That
			// callback installs a new WorldMapInputListener and then, one frame later, clears
			// afterMiniMap and hides this window and the minimap.
			if (GUIWndMiniMap.instance.isShow)
			{
				WorldMapMgr.instance.afterMoveCamera = () =>
				{
					WCGInputListener.instance.currentInput = null;
					WCGInputListener.instance.currentInput = new WorldMapInputListener();
					ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
					{
						WorldMapCameraControl.instance.afterMiniMap = false;
						hideWnd();
						GUIWndMiniMap.instance.hideWnd();
					}));
				};
			}
			else
			{
				// Without the minimap, the window closes at once, right after the move is
				// requested.
				hideWnd();
			}
		}

		private void OnChangeInputX(string _str)
		{
			// Empty text is let through without updating lastInputX, so the field can be cleared
			// while the last good value is kept.
			if (string.IsNullOrEmpty(_str))
			{
				return;
			}
			
			// Text equal to the last accepted value needs no check or write-back.
			if (_str.Equals(lastInputX))
			{
				return;
			}
			if (WorldMapMgr.instance.ValidateCoordinate(_str))
            {
				ALUGUICommon.setLabelTxt(wnd.inputX, _str);
			}
            else
            {
				// For example, if "12" was accepted and ValidateCoordinate rejects the next text,
				// the field is reset to "12" and lastInputX is unchanged.
				ALUGUICommon.setLabelTxt(wnd.inputX, lastInputX);
				return;
			}
			lastInputX = _str;
		}

		private void OnChangeInputY(string _str)
		{
			// Same rules as OnChangeInputX, applied to the Y field and lastInputY.
			if (string.IsNullOrEmpty(_str))
			{
				return;
			}
			
			if (_str.Equals(lastInputY))
			{
				return;
			}

			if (WorldMapMgr.instance.ValidateCoordinate(_str))
			{
				ALUGUICommon.setLabelTxt(wnd.inputY, _str);
			}
			else
			{
				ALUGUICommon.setLabelTxt(wnd.inputY, lastInputY);
				return;
			}
			lastInputY = _str;
		}

		/// <summary>
		/// These labels are the fallback values OnClickGoto uses for an axis whose field is not
		/// valid.
		/// </summary>
		public void SetCoordinate(string _posX, string _posY)
		{
			ALUGUICommon.setLabelTxt(wnd.lbl_PosX, _posX);
			ALUGUICommon.setLabelTxt(wnd.lbl_PosY, _posY);
		}
	}


}
