/*
 * Fills one hero's row in the arena statistics panel. The row holds the hero icon, three headline
 * figures with bars, and six breakdown figures with bars. Each bar is the hero's value divided by
 * the matching entry in a shared maxima dictionary, and SetSimple switches between the two widget
 * groups.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGBattle;

namespace SLGGame
{
	public class GUIWndArenaHeroDetailsItem : _ATALBasicUISubWnd<GUIMonoArenaHeroDetailsItem>
	{
		private GUIWndHeroIconItem _m_HeroIconItem;

		public GUIWndArenaHeroDetailsItem(GUIMonoArenaHeroDetailsItem _wnd) : base(_wnd)
		{
			// The icon wrapper is built once per row and reused each time the row is filled.
			_m_HeroIconItem = new GUIWndHeroIconItem(wnd.heroIconItem);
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

		protected override void _onDiscard()
		{

		}

		protected override void _onReset()
		{

		}


		public void SetSimple(bool _isSimple)
		{
			// A true argument shows goSimple and hides goSpecific. A false argument does the
			// reverse.
			ALUGUICommon.setGameObjEnable(wnd.goSimple, _isSimple);
			ALUGUICommon.setGameObjEnable(wnd.goSpecific, !_isSimple);
		}
		
		/// <summary>
		/// _statisticsList must hold keys 0 to 8, or an indexer read throws KeyNotFoundException.
		/// The figures are written first, then the bars.
		/// </summary>
		public void InitSimpleInfo(HeroServerData _info, Dictionary<int, int> _statisticsList, bool _isSimple)
		{
			SetSimple(_isSimple);
			ALUGUICommon.setLabelTxt(wnd.txtSpecificAtk, _info.ExportDamage);
			ALUGUICommon.setLabelTxt(wnd.txtSpecificCure, _info.TotalHealShield);
			ALUGUICommon.setLabelTxt(wnd.txtSpecificBeHurt, _info.BearDamage);

			// A bar is the hero's value over the maximum, so ExportDamage 300 against a maximum of
			// 1200 gives 0.25. A zero maximum gives 0 instead of dividing by zero.
			wnd.sldSpecificAtk.value = _statisticsList[0] == 0 ? 0 : (float)_info.ExportDamage / (float)_statisticsList[0];
			wnd.sldSpecificCure.value = _statisticsList[3] == 0 ? 0 : (float)_info.TotalHealShield / (float)_statisticsList[3];
			wnd.sldSpecificBeHurt.value = _statisticsList[6] == 0 ? 0 : (float)_info.BearDamage / (float)_statisticsList[6];
			
			// Derived figures use the same differences as the maxima in GetMaxVale, so keys 1, 5
			// and 8 are compared against like values.
			int TempAtkNormal = _info.ExportDamage - _info.SkillExportDamage;
			ALUGUICommon.setLabelTxt(wnd.txtSimpleAtkNormal, TempAtkNormal);
			ALUGUICommon.setLabelTxt(wnd.txtSimpleAtkSkill, _info.SkillExportDamage);
			
			int TempShield = _info.TotalHealShield - _info.TotalHeal;
			ALUGUICommon.setLabelTxt(wnd.txtSimpleCureCure, _info.TotalHeal);
			ALUGUICommon.setLabelTxt(wnd.txtSimpleCureShield, TempShield);
			
			int TempBeHurtMagic = _info.BearDamage - _info.TotalMagicBeHurt;
			ALUGUICommon.setLabelTxt(wnd.txtSimpleBeHurtMagic, _info.TotalMagicBeHurt);
			ALUGUICommon.setLabelTxt(wnd.txtSimpleBeHurtPhysics, TempBeHurtMagic);
			

			wnd.sldSimpleAtkNormal.value = _statisticsList[1] == 0 ? 0 : (float)TempAtkNormal / (float)_statisticsList[1];
			wnd.sldSimpleAtkSkill.value = _statisticsList[2] == 0 ? 0 : (float)_info.SkillExportDamage / (float)_statisticsList[2];
			wnd.sldSimpleCureShield.value = _statisticsList[5] == 0 ? 0 : (float)TempShield / (float)_statisticsList[5];
			wnd.sldSimpleCureCure.value = _statisticsList[4] == 0 ? 0 : (float)_info.TotalHeal / (float)_statisticsList[4];
			wnd.sldSimpleBeHurtPhysics.value = _statisticsList[8] == 0 ? 0 : (float)TempBeHurtMagic / (float)_statisticsList[8];
			wnd.sldSimpleBeHurtMagic.value = _statisticsList[7] == 0 ? 0 : (float)_info.TotalMagicBeHurt / (float)_statisticsList[7];
			// The icon takes the hero id, level and star level straight from the server data.
			_m_HeroIconItem.SetItemInfo(_info.HeroId, _info.Level, _info.StarLevel);
		}
	}
}
