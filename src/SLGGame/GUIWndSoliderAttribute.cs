/*
 * A sub-window that shows one attribute row, made of an icon, a localized name and a value. Init
 * fills the row from a level reference record: it picks the icon for the attribute, reads the
 * matching field and truncates it to an int. InitHero fills the row from a passive-effect entry
 * and shows it as a signed percentage. Both GetIcon overloads write into one shared sprite index
 * and return that same object, so each call overwrites the ids from the last one. The icon wrapper
 * stays null until _onWndInitDone runs with a window; reset drops its texture, and discard
 * releases the wrapper.
 */
using UnityEngine;
using System;
using XLua;
using SLGGame.RefData;
using UnityEngine.UI;
using GarvaFen;

namespace SLGGame {
	[Hotfix]
	public class GUIWndSoliderAttribute : GarvaFen._ATALBasicUISubWnd<GUIMonoSoliderAttribute>{
			private WCGGuiWndSprite icon = null;

		public GUIWndSoliderAttribute(GUIMonoSoliderAttribute _wnd) : base(_wnd){
		}

		protected override void _onWndInitDone(){
			if(null == wnd){
				return;
			}
			icon = new WCGGuiWndSprite(wnd.attributeIcon);
		}

		protected override void _onShowWnd(){

		}

		protected override void _onHideWnd(){
		}

		/// <summary>
		/// Reset only frees the texture and keeps the wrapper, so the same row can be filled again
		/// later.
		/// </summary>
		protected override void _onReset(){
			if(null != icon){
				icon.discardTexture();
			}
		}

		/// <summary>
		/// Setting the field to null makes a second discard skip the release.
		/// </summary>
		protected override void _onDiscard(){
			if (null != icon) {
				icon.discard ();
				icon = null;
			}
		}
			/// <summary>
			/// Shared by both GetIcon overloads, so each call reuses one object instead of
			/// allocating a new one. A type that no case matches returns whatever ids the previous
			/// call left here.
			/// </summary>
			private WCGGSpriteIndex _m_Index = new WCGGSpriteIndex();

		public void Init(EnumAttribute soliderType , ActorLvl refdata){
			RefIcon.SetIcon(icon,GetIcon(soliderType));
			ALUGUICommon.setLabelTxt (wnd.attributeNameTxt,SLGLanguageSqlite.instance.GetLanguage (soliderType.ToString ()));
			// The cast drops the fraction: a field value of 12.7 is shown as 12.
			int attributeValue = (int)GetAttribute (soliderType, refdata);
			ALUGUICommon.setLabelTxt(wnd.attributeTxt, attributeValue);
		}


		public void InitHero(StructAttributeType _type){

			RefIcon.SetIcon(icon,GetIcon(_type.Type));
			// Value is scaled by 0.01, so a Value of 1500 becomes "15%" and is shown as "+15%".
			string msp = _type.Value * 0.01f + "%";
			ALUGUICommon.setLabelTxt(wnd.attributeTxt, "+" + msp);
			ALUGUICommon.setLabelTxt (wnd.attributeNameTxt,SLGLanguageSqlite.instance.GetLanguage (_type.Type.ToString ()));
		}

		/// <summary>
		/// Shows or hides the whole row through parentGo, not just the icon.
		/// </summary>
		public void SetVisible(bool isVisible){
			ALUGUICommon.setGameObjEnable (wnd.parentGo, isVisible);
		}

		/// <summary>
		/// Maps the passive-effect types to the same soldier icons from the general table. Other
		/// types leave _m_Index unchanged.
		/// </summary>
		private WCGGSpriteIndex GetIcon(EnumPassiveEffectType _type){
			switch (_type) {
			case EnumPassiveEffectType.SoldierHp:
				_m_Index.mainId = GeneralTable.Instance.SoldierHPIcon.Value.MainId;
				_m_Index.subId = GeneralTable.Instance.SoldierHPIcon.Value.SubId;
				break;
			case EnumPassiveEffectType.HeroPhyAtk:
				_m_Index.mainId = GeneralTable.Instance.SoldierPhyAtkIcon.Value.MainId;
				_m_Index.subId = GeneralTable.Instance.SoldierPhyAtkIcon.Value.SubId;
				break;
			case EnumPassiveEffectType.HeroMagAtk:
				_m_Index.mainId = GeneralTable.Instance.SoldierMagAtkIcon.Value.MainId;
				_m_Index.subId = GeneralTable.Instance.SoldierMagAtkIcon.Value.SubId;
				break;
			case EnumPassiveEffectType.HeroPhyDef:
				_m_Index.mainId = GeneralTable.Instance.SoldierPhyDefIcon.Value.MainId;
				_m_Index.subId = GeneralTable.Instance.SoldierPhyDefIcon.Value.SubId;
				break;
			case EnumPassiveEffectType.HeroMagDef:
				_m_Index.mainId = GeneralTable.Instance.SoldierMagDefIcon.Value.MainId;
				_m_Index.subId = GeneralTable.Instance.SoldierMagDefIcon.Value.SubId;
				break;
			default:
				break;
			}
			return _m_Index;
		}
		/// <summary>
		/// The hero and soldier variants of a stat share one icon. soldierWeight has an icon here
		/// but no hero counterpart.
		/// </summary>
		private WCGGSpriteIndex GetIcon(EnumAttribute soliderType){
			switch (soliderType) {
			case EnumAttribute.soldierHp:
			case EnumAttribute.hp:
				_m_Index.mainId = GeneralTable.Instance.SoldierHPIcon.Value.MainId;
				_m_Index.subId = GeneralTable.Instance.SoldierHPIcon.Value.SubId;
				break;
			case EnumAttribute.soldierPhyAtk:
			case EnumAttribute.heroPhyAtk:
				_m_Index.mainId = GeneralTable.Instance.SoldierPhyAtkIcon.Value.MainId;
				_m_Index.subId = GeneralTable.Instance.SoldierPhyAtkIcon.Value.SubId;
				break;
			case EnumAttribute.soldierMagAtk:
			case EnumAttribute.heroMagAtk:
				_m_Index.mainId = GeneralTable.Instance.SoldierMagAtkIcon.Value.MainId;
				_m_Index.subId = GeneralTable.Instance.SoldierMagAtkIcon.Value.SubId;
				break;
			case EnumAttribute.soldierPhyDef:
			case EnumAttribute.heroPhyDef:
				_m_Index.mainId = GeneralTable.Instance.SoldierPhyDefIcon.Value.MainId;
				_m_Index.subId = GeneralTable.Instance.SoldierPhyDefIcon.Value.SubId;
				break;
			case EnumAttribute.soldierMagDef:
			case EnumAttribute.heroMagDef:
				_m_Index.mainId = GeneralTable.Instance.SoldierMagDefIcon.Value.MainId;
				_m_Index.subId = GeneralTable.Instance.SoldierMagDefIcon.Value.SubId;
				break;
			case EnumAttribute.soldierWeight:
				_m_Index.mainId = GeneralTable.Instance.SoldierWeightIcon.Value.MainId;
				_m_Index.subId = GeneralTable.Instance.SoldierWeightIcon.Value.SubId;
				break;
			default:
				break;
			}
			return _m_Index;
		}
		/// <summary>
		/// Types with no case here, including every hero variant, return the initial 0.
		/// </summary>
		private float GetAttribute(EnumAttribute soliderType, ActorLvl refdata){
			float attributeValue = 0.0f;
			switch (soliderType) {
				
			case EnumAttribute.soldierHp:
				attributeValue = refdata.SoldierHp;
				break;
			case EnumAttribute.soldierPhyAtk:
				attributeValue = refdata.SoldierPhyAtk;
				break;
			case EnumAttribute.soldierMagAtk:
				attributeValue = refdata.SoldierGrowMagAtk;
				break;
			case EnumAttribute.soldierPhyDef:
				attributeValue = refdata.SoldierPhyDef;
				break;
			case EnumAttribute.soldierMagDef:
				attributeValue = refdata.SoldierMagDef;
				break;
			case EnumAttribute.soldierWeight:
				attributeValue = refdata.SoldierWeight;
				break;
			}
			return attributeValue;
		}
	}
}
