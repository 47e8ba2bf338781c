/*
 * Lists one active skill and several passive skills for the current hero, and opens or toggles the
 * skill detail panel when an item is tapped. OpenSubWnd loads the hero by id and shows the window.
 * Showing fills the items and subscribes to SELECT_HERO_CHANGE. Hiding closes the detail panel,
 * clears lastSkillId and unsubscribes. A hero change message reloads the hero data and refills the
 * items.
 */
using System.Collections.Generic;
using static SLGGame.HeroModule;
using SLGGame.RefData;

namespace SLGGame
{
	/// <summary>
	/// 佣兵 技能详情
	/// </summary>
	public class GUIWndSubHeroSkillInfo : GarvaFen._ATALBasicUISubWnd<GUIMonoSubHeroSkillInfo>
	{
		private DataHero heroData;
		private GUIWndSubSkillItem _m_wActiveSkill;
		private List<GUIWndSubSkillItem> _m_wPassiveSkill;
		private GUIWndSubHeroSkillDetail wndHeroSkillDetail;
		/// <summary>
		/// Id of the skill whose detail is open, or 0 when none is open; used to make a second tap
		/// on the same skill close the panel.
		/// </summary>
		private int lastSkillId;

		public GUIWndSubHeroSkillInfo (GUIMonoSubHeroSkillInfo _wnd) : base (_wnd)
		{
			_m_wPassiveSkill = new List<GUIWndSubSkillItem> ();
		}
		
		protected override void _onWndInitDone () 
		{ 
			if (null != wnd.monoActiveSkill)	
			{
				_m_wActiveSkill = new GUIWndSubSkillItem (wnd.monoActiveSkill);
				// Every skill item, active or passive, routes clicks to OnClickSkill.
				_m_wActiveSkill._m_dClickItemDelegate = OnClickSkill;
			}
			for (int i=0;i<wnd.monoPassiveSkill.Count;i++)
			{
				GUIWndSubSkillItem _data = new GUIWndSubSkillItem (wnd.monoPassiveSkill [i]);
				_data._m_dClickItemDelegate = OnClickSkill;
				_m_wPassiveSkill.Add (_data);
			}
			if (null != wnd.monoSkilldetail)	
				wndHeroSkillDetail = new GUIWndSubHeroSkillDetail (wnd.monoSkilldetail);

		}
		
		protected override void _onShowWnd()
		{
			SetSkillInfo ();
			// Registered on show and removed in _onHideWnd, so hero change messages only refresh a
			// visible window.
			SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_HERO_CHANGE,SelectHeroChange);
		}
		
		protected override void _onHideWnd()
		{
			if (null!=wndHeroSkillDetail&&wndHeroSkillDetail.isShow)
				wndHeroSkillDetail.hideWnd ();
			lastSkillId = 0;

			SlgMsgSend.UnregisterMsg(SlgMsgType.SELECT_HERO_CHANGE,SelectHeroChange);
		}
		
		protected override void _onReset()
		{
		}
		
		protected override void _onDiscard()
		{
		}
		
		private void OnClickSkill(GUIWndSubSkillItem _item)
		{
			if (null == wndHeroSkillDetail)
				return;
		    // Active skills are identified by the active skill id at the hero's star level, and
		    // passive skills by their stratocracy skill id.
		    int _selectId = _item.isActive?_item.actorLv.ActiveSkillId(heroData.StarLevel):_item.stratoSkill.Id;
			// Tapping the same skill again while its detail panel shows closes it; otherwise the panel opens.
			bool _isOpen = lastSkillId != _selectId || !wndHeroSkillDetail.isShow;
			if (_isOpen) {
				//打开skillInfo
				wndHeroSkillDetail.OpenSubWnd (_item,heroData);
				//hide平台特效
				GarvaFen.ALUGUICommon.setGameObjEnable(GUIWndHeroInfoNEW.instance.WndHeroPreview.getGameObj(),false);
				// Records the open skill so that the next tap on it takes the close branch.
				lastSkillId = _selectId;
			} else {
				wndHeroSkillDetail.hideWnd ();
				GarvaFen.ALUGUICommon.setGameObjEnable(GUIWndHeroInfoNEW.instance.WndHeroPreview.getGameObj(),true);
				//重置cache
				lastSkillId = 0;
			}
			
		}
		

		//打开子页面
		public void OpenSubWnd(DataHero _hero)
		{
			// The hero is fetched again through BizHero by id instead of using the object that was
			// passed in.
			heroData = BizHero.GetDataHero (_hero.hero_id);
			showWnd ();
		}

		//设置技能信息
		private void SetSkillInfo()
		{
		  // Until OpenSubWnd or a hero change sets heroData, nothing is filled.
		  if (heroData == null) {
				return;	
		    }
			ActorLvl _actorLv = ActorLvlTable.ActorLvlsByKey (heroData.hero_id);
			//技能
			//主动技能
			if (_m_wActiveSkill!=null)
				_m_wActiveSkill.SetActiveSkill (heroData.hero_id,heroData.StarLevel,false);
			for (int i = 0; i < _m_wPassiveSkill.Count; i++) {
				// Passive slots beyond the actor's skill list are hidden; slot i is passed as
				// position index i.
				if (i < _actorLv.StratocracySkillListLength) {
					StratocracySkill _pasSkill = StratocracySkillTable.StratocracySkillsByKey (_actorLv.StratocracySkillList(i));
					_m_wPassiveSkill[i].SetPassiveSkill(heroData.hero_id,_pasSkill,heroData.StarLevel,i,false,false);
					_m_wPassiveSkill[i].showWnd();
				}else {	
					//被动技能
					_m_wPassiveSkill[i].hideWnd();
				}
			}
		}

		private void SelectHeroChange(object _objs)
		{
			// The message payload is expected to be a SlgMsgInt carrying the new hero id.
			int _heroId = ((SlgMsgInt)_objs).value;
			heroData = BizHero.GetDataHero (_heroId);
			SetSkillInfo ();
		}
	}
}
