/*
 * Fills a small icon-plus-text cell inside a parent window, either from explicit sprite ids and a
 * string or from an EnumPubTaskRequire value that chooses the icon, label and tip text. The icon
 * wrapper is built in _onWndInitDone only when the view has imgIcon, so every later icon call
 * checks it for null. The Go button toggles a description panel, setting up a raycaster when the
 * panel opens and removing it when the panel closes.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame {
	public class GUIWndImgText :_ATALBasicUISubWnd<GUIMonoImgText> {

		/// <summary>
		/// Null when the view has no imgIcon. _onReset frees only its texture, while _onDiscard
		/// discards the wrapper and drops it.
		/// </summary>
		private WCGGuiWndSprite _m_wIcon;

		/// <summary>
		/// Only GetStarNum writes this, and only for the seven star types; other requirement types
		/// leave the previous value in place.
		/// </summary>
		public int           starNum  = 0;
		/// <summary>
		/// Holds the last value passed to SetData(EnumPubTaskRequire); the other overloads leave it
		/// unchanged.
		/// </summary>
		public EnumPubTaskRequire type;

		public GUIWndImgText( GUIMonoImgText _wnd ) : base( _wnd ) {

		}

		protected override void _onWndInitDone() {
			if( null != wnd.imgIcon ) {
				_m_wIcon = new WCGGuiWndSprite( wnd.imgIcon );
			}

			ALUGUICommon.combineBtnClick( wnd.btnGo, OnClickGo );
		}

		protected override void _onShowWnd() {

		}

		protected override void _onHideWnd() {

		}

		protected override void _onReset() {
			if( null != _m_wIcon ) {
				_m_wIcon.discardTexture();
			}
		}

		protected override void _onDiscard() {
			if( null != _m_wIcon ) {
				_m_wIcon.discard();
			}
			_m_wIcon = null;
		}

		private void OnClickGo( GameObject _go ) {
			// The panel's own activeSelf serves as the toggle state. Opening passes goDesc and the
			// icon's object to SetSLGGraphicRaycaster, and the next click hides the panel and
			// calls DelSLGGraphicRaycaster.
			if( !wnd.goDesc.activeSelf ) {
				ALUGUICommon.setGameObjEnable( wnd.goDesc );
				List<GameObject> _raycastObjs = new List<GameObject>();
				if( null != wnd.imgIcon ) {
					_raycastObjs.Add( wnd.imgIcon.gameObject );
				}
				SetSLGGraphicRaycaster( _raycastObjs, wnd.goDesc );
			} else {
				ALUGUICommon.setGameObjDisable( wnd.goDesc );
				DelSLGGraphicRaycaster();
			}
		}

		/// <summary>
		/// Sets the icon and label directly from caller data; unlike the enum overload, this leaves
		/// type, starNum and txtDesc unchanged.
		/// </summary>
		public void SetData( int _mainId, int _subId, string _str ) {
			if( null != _m_wIcon ) {
				_m_wIcon.setTexture( _mainId, _subId );
			}
			ALUGUICommon.setLabelTxt( wnd.txtValue, _str );
		}

		public void SetData( WCGGSpriteIndex _index, string _str ) {
			if( null != _m_wIcon ) {
				_m_wIcon.setTexture( _index );
			}
			ALUGUICommon.setLabelTxt( wnd.txtValue, _str );
		}

		/// <summary>
		/// Derives all three outputs from the requirement: the icon from GetIcon, the label from
		/// GetStarNum (empty for non-star types) and txtDesc from SetTips.
		/// </summary>
		public void SetData( EnumPubTaskRequire _type ) {
			type = _type;
			if( null != _m_wIcon ) {
				_m_wIcon.setTexture( GetIcon( type ) );
			}
			ALUGUICommon.setLabelTxt( wnd.txtValue, GetStarNum( type ) );
			SetTips( _type );
		}

		public void SetSign( bool _isShow ) {
			ALUGUICommon.setGameObjEnable( wnd.goSign, _isShow );
		}

		/// <summary>
		/// All seven star levels share the PubStarCondition icon, while each army and camp type has
		/// its own GeneralTable entry. A value with no case returns the index as constructed, with
		/// no ids assigned.
		/// </summary>
		private WCGGSpriteIndex GetIcon( EnumPubTaskRequire _type ) {
			WCGGSpriteIndex _wcgIndex = new WCGGSpriteIndex();
			switch( _type ) {
				case EnumPubTaskRequire.OneStar:
				case EnumPubTaskRequire.TwoStars:
				case EnumPubTaskRequire.ThreeStars:
				case EnumPubTaskRequire.FourStars:
				case EnumPubTaskRequire.FiveStars:
				case EnumPubTaskRequire.SixStars:
				case EnumPubTaskRequire.SevenStars:
					_wcgIndex.mainId = GeneralTable.Instance.PubStarCondition.Value.MainId;
					_wcgIndex.subId = GeneralTable.Instance.PubStarCondition.Value.SubId;
					break;
				case EnumPubTaskRequire.Dwarf:
					_wcgIndex.mainId = GeneralTable.Instance.Dwarf.Value.MainId;
					_wcgIndex.subId = GeneralTable.Instance.Dwarf.Value.SubId;
					break;
				case EnumPubTaskRequire.Raider:
					_wcgIndex.mainId = GeneralTable.Instance.Raider.Value.MainId;
					_wcgIndex.subId = GeneralTable.Instance.Raider.Value.SubId;
					break;
				case EnumPubTaskRequire.Wing:
					_wcgIndex.mainId = GeneralTable.Instance.Wing.Value.MainId;
					_wcgIndex.subId = GeneralTable.Instance.Wing.Value.SubId;
					break;
				case EnumPubTaskRequire.Archer:
					_wcgIndex.mainId = GeneralTable.Instance.Archer.Value.MainId;
					_wcgIndex.subId = GeneralTable.Instance.Archer.Value.SubId;
					break;
				case EnumPubTaskRequire.Witch:
					_wcgIndex.mainId = GeneralTable.Instance.Witch.Value.MainId;
					_wcgIndex.subId = GeneralTable.Instance.Witch.Value.SubId;
					break;
				case EnumPubTaskRequire.Myth:
					_wcgIndex.mainId = GeneralTable.Instance.ActorCampTypeIconMyth.Value.MainId;
					_wcgIndex.subId = GeneralTable.Instance.ActorCampTypeIconMyth.Value.SubId;
					break;
				case EnumPubTaskRequire.Fantasy:
					_wcgIndex.mainId = GeneralTable.Instance.ActorCampTypeIconFantasy.Value.MainId;
					_wcgIndex.subId = GeneralTable.Instance.ActorCampTypeIconFantasy.Value.SubId;
					break;
				case EnumPubTaskRequire.History:
					_wcgIndex.mainId = GeneralTable.Instance.ActorCampTypeIconHistory.Value.MainId;
					_wcgIndex.subId = GeneralTable.Instance.ActorCampTypeIconHistory.Value.SubId;
					break;
				case EnumPubTaskRequire.Chaos:
					_wcgIndex.mainId = GeneralTable.Instance.ActorCampTypeIconChaos.Value.MainId;
					_wcgIndex.subId = GeneralTable.Instance.ActorCampTypeIconChaos.Value.SubId;
					break;
			}
			return _wcgIndex;
		}

		private string GetStarNum( EnumPubTaskRequire _type ) {
			string result = string.Empty;
			switch( _type ) {
				case EnumPubTaskRequire.OneStar:
				case EnumPubTaskRequire.TwoStars:
				case EnumPubTaskRequire.ThreeStars:
				case EnumPubTaskRequire.FourStars:
				case EnumPubTaskRequire.FiveStars:
				case EnumPubTaskRequire.SixStars:
				case EnumPubTaskRequire.SevenStars:
					// The label is the enum's own numeric value cast through sbyte, so a member
					// whose value is 3 gives starNum 3 and the label "3". Non-star types return an
					// empty string.
					starNum = (sbyte) _type;
					result = ( (sbyte) _type ).ToString();
					break;
			}
			return result;
		}

		private void SetTips( EnumPubTaskRequire _type ) {
			string result = string.Empty;
			switch( _type ) {
				case EnumPubTaskRequire.OneStar:
				case EnumPubTaskRequire.TwoStars:
				case EnumPubTaskRequire.ThreeStars:
				case EnumPubTaskRequire.FourStars:
				case EnumPubTaskRequire.FiveStars:
				case EnumPubTaskRequire.SixStars:
				case EnumPubTaskRequire.SevenStars:
					// Star tips share one key and pass the numeric star value as an argument.
					result = SLGLanguageSqlite.instance.getLanguage( "PubTaskStarLevelTips", (int) (sbyte) _type );
					break;
				case EnumPubTaskRequire.Dwarf:
				case EnumPubTaskRequire.Raider:
				case EnumPubTaskRequire.Wing:
				case EnumPubTaskRequire.Archer:
				case EnumPubTaskRequire.Witch:
					// Army and camp tips build the key from the enum name, so Dwarf gives
					// "PubTaskArmyTips_Dwarf" and Myth gives "PubTaskCampTips_Myth".
					result = SLGLanguageSqlite.instance.GetLanguage( StringUtil.StringBuild( "PubTaskArmyTips_", _type.ToString() ) );
					break;
				case EnumPubTaskRequire.Myth:
				case EnumPubTaskRequire.Fantasy:
				case EnumPubTaskRequire.History:
				case EnumPubTaskRequire.Chaos:
					result = SLGLanguageSqlite.instance.GetLanguage( StringUtil.StringBuild("PubTaskCampTips_", _type.ToString() ) );
					break;
			}
			// Unlisted types clear txtDesc, because result stays empty.
			ALUGUICommon.setLabelTxt( wnd.txtDesc, result );
		}
	}
}
