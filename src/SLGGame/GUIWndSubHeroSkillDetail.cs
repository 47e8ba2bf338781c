/*
 * Shows the detail panel for one hero skill. _onWndInitDone wraps the panel's skill header and its
 * description rows once. OpenSubWnd then fills the type label, the tip text, the header and one
 * row per skill level before showing the panel. Active skills take their levels from the actor
 * level's active skill ids. Passive skills first check the hero's rank against the slot's unlock
 * rank, then build each row from science values. Hiding the panel turns the hero preview object
 * back on, which the caller turns off when it opens the panel.
 */
using SLGGame.RefData;
using System.Collections.Generic;
using static SLGGame.HeroModule;

namespace SLGGame
{
       
	
	//技能详情
	public class GUIWndSubHeroSkillDetail : GarvaFen._ATALBasicUISubWnd<GUIMonoSubHeroSkillDetail>
	{
		private GUIWndSubSkillItem _m_wSkilldetail;
		private List<GUIWndAttribute> _m_wSkillDescList;
		
		public GUIWndSubHeroSkillDetail(GUIMonoSubHeroSkillDetail _wnd):base(_wnd)
		{
			// Created here so that _onWndInitDone can append to it; row i of this list is filled
			// with level i + 1 in OpenSubWnd.
			_m_wSkillDescList = new List<GUIWndAttribute>();
		}
		
		protected override void _onWndInitDone()
		{
			// The header wrapper is only created when the mono provides one.
			if (null != wnd.monoSkilldetail)
				_m_wSkilldetail = new GUIWndSubSkillItem (wnd.monoSkilldetail);
			for (int i = 0; i < wnd.monoSkillDescList.Count; i++) {
				GUIWndAttribute _data = new GUIWndAttribute (wnd.monoSkillDescList [i]);
				_m_wSkillDescList.Add (_data);
			}

			GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose,OnClickClose);
		}
		
		protected override void _onShowWnd()
		{
		
		}
		
		protected override void _onHideWnd()
		{
			// Restores the hero preview that GUIWndSubHeroSkillInfo disables while this panel is
			// open.
			GarvaFen.ALUGUICommon.setGameObjEnable(GUIWndHeroInfoNEW.instance.WndHeroPreview.getGameObj(),true);
		}
		
		protected override void _onReset()
		{
		}
		
		protected override void _onDiscard()
		{
		}
		
		
		private void OnClickClose(UnityEngine.GameObject _go)
		{
			hideWnd();
		}

		//打开子页面
		public void OpenSubWnd(GUIWndSubSkillItem _item,DataHero _hero)
		{
			string _type;
			string _descName;
			string _descValue;

			// Only the language key differs between active and passive skills; the label text
			// comes from the language table.
			_type = _item.isActive?"SkillCri":"SkillCriStratocracy";

			GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSkillType,SLGLanguageSqlite.instance.GetLanguage(_type));
			// Both strings start empty so that a passive type matching neither branch below still
			// gives a defined tip.
			_descName = string.Empty;
			_descValue = string.Empty;
		
			//主动技能详情
			if (_item.isActive) {
				
				GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSkillTips,SLGLanguageSqlite.instance.GetLanguage("ActiveSkillDescribe"));
				_m_wSkilldetail.SetActiveSkill(_hero.hero_id,_hero.StarLevel,false);
				_m_wSkilldetail.SetTextColor(true);
				for (int i = 0; i < _m_wSkillDescList.Count; i++)
				{
					// Rows beyond the number of active skill ids are hidden, so a hero with 3 ids
					// on a 5-row panel shows Lv rows 1–3 only.
					if (i < _item.actorLv.ActiveSkillIdLength) {
						SkillLevel _skillLevel = SkillLevelTable.SkillLevelsByKey (_item.actorLv.ActiveSkillId(i));
						// The level's DescArgs become string arguments for the GrowthDesc format
						// template.
						string[] _descvalues = new string[_skillLevel.DescArgsLength];
						for (int j = 0; j < _skillLevel.DescArgsLength; j++) {
							_descvalues [j] = _skillLevel.DescArgs (j).ToString ();
						}	

					  _descName = StringUtil.StringBuild("Lv.",_skillLevel.Level) ;
						// The row whose level equals StarLevel + 1 is orange and the others are
						// gray; for example, StarLevel 2 highlights Lv.3.
						_descName = StringUtil.StringBuild((_hero.StarLevel+1 == _skillLevel.Level)?DmConstant.DmColorStringOrange:DmConstant.DmColorStringGray,_descName,DmConstant.DmColorEnd);
						_descValue = string.Format (SLGLanguageSqlite.instance.GetLanguage(_skillLevel.GrowthDesc), _descvalues);
						_descValue = StringUtil.StringBuild((_hero.StarLevel+1 == _skillLevel.Level)?DmConstant.DmColorStringOrange:DmConstant.DmColorStringGray,_descValue,DmConstant.DmColorEnd);
						_m_wSkillDescList[i].SetDesc (_descName, _descValue);
						_m_wSkillDescList [i].showWnd ();
						_descvalues = null;
					}else {	
						_m_wSkillDescList[i].hideWnd();
					}
				}
				
			}
			else//被动技能详情
			  {
				General _model = GeneralTable.Instance;
				// The rank needed to unlock this slot is looked up by the slot's position index.
				int rank = _model.StratocracySkillLimitByRank(_item.postionIndex);
		   		if (_hero.RundStage< rank)
				{
					// While RundStage is below that rank, the tip is a red unlock message showing
					// the rank.
					_descName = string.Format(SLGLanguageSqlite.instance.GetLanguage("SkillUnlockRank"), rank);
					_descName = StringUtil.StringBuild(DmConstant.DmColorStringRed,_descName,DmConstant.DmColorEnd);
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSkillTips,_descName);
				   
				}
				else {
					// The tip template depends on the science type; for any other type, _descName
					// keeps its empty value and is only wrapped in orange.
					if(_item.stratoSkill.SciencePlusType == EnumSciencePlusType.PassiveSkill){
						_descName = string.Format(SLGLanguageSqlite.instance.GetLanguage("SkillMilitaryDescribe"), rank);
						}
						else if(_item.stratoSkill.SciencePlusType == EnumSciencePlusType.PlayerBuff || _item.stratoSkill.SciencePlusType == EnumSciencePlusType.BuildingBuff)
						{
						_descName = string.Format(SLGLanguageSqlite.instance.GetLanguage("SkillInternalDescribe"), rank);
						}
				 
					_descName = StringUtil.StringBuild(DmConstant.DmColorStringOrange,_descName,DmConstant.DmColorEnd);
					GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSkillTips,_descName);
				}
				  _m_wSkilldetail.SetPassiveSkill (_hero.hero_id, _item.stratoSkill, _hero.StarLevel, _item.postionIndex, false);
				  _m_wSkilldetail.SetTextColor (_item.isUnlock);
				  string skillvalue = string.Empty;
				  int index = 0;
				  for (int i = 0; i < _m_wSkillDescList.Count; i++)
				  {
					    index = i + 1;
						// Each row's key is skill Id * 100 + level; for example, Id 57 on row 0
						// gives 5701.
						skillvalue = TransitionUtil.GetScienceDescValue (_item.stratoSkill.Id * 100 + index, _item.stratoSkill.SciencePlusType);
						string _color = (_hero.StarLevel + 1 == index) ? DmConstant.DmColorStringOrange : DmConstant.DmColorStringGray;
						_descName = StringUtil.StringBuild (_color, StringUtil.StringBuild ("Lv.", index), DmConstant.DmColorEnd);
						_descValue = StringUtil.StringBuild (_color, string.Format (SLGLanguageSqlite.instance.GetLanguage(_item.stratoSkill.ScienceIntroduce),skillvalue), DmConstant.DmColorEnd);
						_m_wSkillDescList[i].SetDesc (_descName, _descValue);
						_m_wSkillDescList[i].showWnd ();
				  }
				
			}
			// The panel is shown only after all labels and rows are filled.
			showWnd ();
		}
		
	}
}
