/*
 * Drives one attribute row inside a larger window: an icon, a localized attribute name and a value
 * label. The owner builds it around the row's mono, and init wraps the icon image in a sprite
 * helper. The Set methods then fill the row, and discard releases the icon's texture and the
 * wrapper.
 */
namespace SLGGame {
	using UnityEngine;
	using UnityEngine.UI;
	using GarvaFen;
	using SLGGame.RefData;

	public class GUIWndAttribute : _ATALBasicUISubWnd<GUIMonoAttribute> {
		private WCGGuiWndSprite imgAttr;

		public GUIWndAttribute(GUIMonoAttribute _wnd) : base(_wnd) {
		}

		protected override void _onWndInitDone() {
			imgAttr = new WCGGuiWndSprite(wnd.imgAttr);
		}

		protected override void _onShowWnd() {
		}

		protected override void _onHideWnd() {
		}

		protected override void _onReset() {
		}

		protected override void _onDiscard() {
			if (imgAttr != null) {
				imgAttr.discardTexture();
				imgAttr.discard();
				imgAttr = null;
			}
		}

		/// <summary>
		/// The icon comes from the first icon entry of the attribute's icon row, keyed by the enum
		/// cast to sbyte. The name label is looked up by the enum's name, so it is still set when
		/// the icon wrapper is null.
		/// </summary>
		public void SetRuneAttr(EnumAttribute _type, float _value) {
			if (imgAttr != null) {
				AttributeIconDoc aiDoc = AttributeIconDocTable.AttributeIconDocsByKey((sbyte)_type);
				imgAttr.setTexture(aiDoc.Icon(0).Value.MainId, aiDoc.Icon(0).Value.SubId);
			}
			ALUGUICommon.setLabelTxt(wnd.txtAttr, SLGLanguageSqlite.instance.GetLanguage(_type.ToString()));
			ALUGUICommon.setLabelTxt(wnd.txtValue, TransitionUtil.GetVauleSignString(_value));
		}

		public void SetRuneAttr(EnumAttribute _type, string _valueStr) {
			if (imgAttr != null) {
				AttributeIconDoc aiDoc = AttributeIconDocTable.AttributeIconDocsByKey((sbyte)_type);
				imgAttr.setTexture(aiDoc.Icon(0).Value.MainId, aiDoc.Icon(0).Value.SubId);
			}
			ALUGUICommon.setLabelTxt(wnd.txtAttr, SLGLanguageSqlite.instance.GetLanguage(_type.ToString()));
			ALUGUICommon.setLabelTxt(wnd.txtValue, _valueStr);
		}

		public void SetDesc(string _str1, string _str2) {
			ALUGUICommon.setLabelTxt(wnd.txtAttr, _str1);
			ALUGUICommon.setLabelTxt(wnd.txtValue, _str2);
		}
	}
}
