/*
 * Shows a closable top-layer rule panel whose text is assembled from a RuleDocTable entry's
 * language keys. OpenWnd records the rule id and shows the window, and _onShowWnd rebuilds the
 * content from that id. If OpenWnd was never called, the id defaults to 2000.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame {
	public class GUIWndRule :SLGBasicUIWnd<GUIWndRule , GUIMonoRule > {

		private string _m_vContent;

		private int       ruleId = 2000;

		public GUIWndRule() : base( EALUIWndLayer.TOP ) {
		}

		override protected string _monoAssetPath {
			get { return GUIMonoRule.assetPath; }
		}

		override protected string _monoObjName {
			get { return GUIMonoRule.objName; }
		}

		override protected ALResourceCore _resourceCore {
			get { return SLGGameResModule.instance; }
		}

		override protected void _onWndInitDone() {
			if( null == wnd ) {
				return;
			}

			_m_vContent = string.Empty;

			ALUGUICommon.combineBtnClick( wnd.btnClose, OnClickClose );

		}

		override protected void _onShowWnd() {
			RefreshRule( ruleId );
		}

		override protected void _onHideWnd() {

		}

		override protected void _onReset() {

		}

		override protected void _onDiscard() {

		}

		private void OnClickClose( GameObject _go ) {
			hideWnd();
		}

		public void OpenWnd( int _ruleId ) {
			ruleId = _ruleId;
			showWnd();
		}

		public void RefreshRule( int _ruleId ) {
			// An unknown id logs an error and hides the window, leaving txtContent as it was.
			if( !RuleDocTable.ContainsKey( _ruleId ) ) {
				Debug.LogError( "规则ID配置错误！ ID:" + _ruleId );
				hideWnd();
				return;
			}

			RuleDoc _doc = RuleDocTable.RuleDocsByKey( _ruleId );
			_m_vContent = string.Empty;
			// Joins the language string of each key with newlines, so three keys give "a\nb\nc"
			// and zero keys give an empty label.
			for( int _i = 0; _i < _doc.RulekeyLength; _i++ ) {
				if( _i > 0 ) {
					_m_vContent = StringUtil.StringBuild( _m_vContent, "\n" );
				}
				_m_vContent = StringUtil.StringBuild( _m_vContent, SLGLanguageSqlite.instance.getLanguage( _doc.Rulekey( _i ) ) );
			}

			ALUGUICommon.setLabelTxt(wnd.txtContent, _m_vContent );

		}

		/// <summary>
		/// Sets the title and content directly. _onShowWnd rebuilds txtContent from ruleId, so
		/// content set here is replaced whenever that hook next runs.
		/// </summary>
		public void RefreshRule(string _title,string _content) {
			ALUGUICommon.setLabelTxt(wnd.txtTitle, _title );		
			ALUGUICommon.setLabelTxt(wnd.txtContent, _content );
		}

	}
}
