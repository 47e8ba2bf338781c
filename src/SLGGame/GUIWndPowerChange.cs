/*
 * Shows a notice-layer readout of a power change. OpenWnd stores a nonzero signed change, and
 * _onShowWnd renders it as an up or down indicator with the magnitude.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame {
	public class GUIWndPowerChange : SLGBasicUIWnd<GUIWndPowerChange, GUIMonoPowerChange> {

		private Int64 _m_vChange;

		public GUIWndPowerChange() : base( EALUIWndLayer.NOTICE) {
		}

		override protected string _monoAssetPath{
			get { return GUIMonoPowerChange.assetPath;}
		}

		override protected string _monoObjName {
			get { return GUIMonoPowerChange.objName; }
		}

		override protected ALResourceCore _resourceCore{
			get { return SLGGameResModule.instance;}
		}

		override protected void _onWndInitDone (){

		}

		override protected void _onShowWnd (){
			SetData( _m_vChange );
		}

		override protected void _onHideWnd (){
			
		}

		override protected void _onReset (){
			
		}

		override protected void _onDiscard (){
			
		}

		private void SetData( long _value ) {
			// Zero or positive shows goUp with the value; negative shows goDown with the
			// magnitude, so -150 displays 150 in txtPowerDown.
			ALUGUICommon.setGameObjEnable( wnd.goUp, _value >= 0 );
			ALUGUICommon.setGameObjEnable( wnd.goDown, _value < 0 );

			if( _value < 0 ) {
				ALUGUICommon.setLabelTxt( wnd.txtPowerDown, -_value );
			} else {
				ALUGUICommon.setLabelTxt( wnd.txtPowerUp, _value );
			}
		}

		public void OpenWnd( long _value ) {
			if( 0 == _value ) {
				return;
			}

			// Stored before the show call because _onShowWnd reads it; hideWnd is handed to
			// showWnd as its argument.
			_m_vChange = _value;
			showWnd( hideWnd );
		}
	}
}
