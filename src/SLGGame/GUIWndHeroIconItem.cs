/*
 * Draws one hero portrait: background, icon, frame and level backdrop chosen by hero quality, plus
 * level text, a star row, a team badge and a name passed through GetQualityString. _onWndInitDone
 * must run first, because it creates the sprite wrappers that every setter writes to. The team
 * sprite exists only when the mono has an imgTeam. A hero is drawn either from a DataHero or from
 * a bare id, level and star count, and InitialInsight can mask the portrait afterwards.
 */
using System;
using UnityEngine;
using GarvaFen;
using Random = UnityEngine.Random;
using static SLGGame.HeroModule;
using SLGGame.RefData;
namespace SLGGame
{
	public class GUIWndHeroIconItem : _ATALUGUIBasicGridItemWnd<GUIMonoHeroIconItem>
	{
		private WCGGuiWndSprite imgHeroBg;

		private WCGGuiWndSprite imgHeroIcon;

		private WCGGuiWndSprite imgFrame;

		private WCGGuiWndSprite imgBgLv;

		/// <summary>
		/// Optional: this stays null when the mono has no imgTeam, so every use of it is guarded.
		/// </summary>
		private WCGGuiWndSprite _m_wSptTeam;


		public GUIWndHeroIconItem(GUIMonoHeroIconItem _wnd)
		: base(_wnd)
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
			// Reset drops only the team badge texture; the other sprites keep theirs until
			// discard.
			if (_m_wSptTeam != null)
			{
				_m_wSptTeam.discardTexture();
			}
		}

		protected override void _onDiscard()
		{
			// These four are not null-checked, so they rely on _onWndInitDone having created them.
			imgHeroBg.discard();
			imgHeroIcon.discard();
			imgFrame.discard();
			imgBgLv.discard();
			imgHeroIcon = null;
			imgFrame = null;
			imgBgLv = null;
			imgHeroBg = null;
			if (_m_wSptTeam  != null)
			{
				_m_wSptTeam.discard();
			}
			_m_wSptTeam = null;
		}

		protected override void _onWndInitDone()
		{
			imgHeroBg = new WCGGuiWndSprite(wnd.imgHeroBg);
			imgHeroIcon = new WCGGuiWndSprite(wnd.imgHeroIcon);
			imgFrame = new WCGGuiWndSprite(wnd.imgFrame);
			imgBgLv = new WCGGuiWndSprite(wnd.imgBgLv);
			if (null != wnd.imgTeam)
			{
				_m_wSptTeam = new WCGGuiWndSprite(wnd.imgTeam);
			}
		}

		/// <summary>
		/// Turns on the first _level star objects and turns off the rest. With 5 stars, level 3
		/// enables stars 0–2 and disables 3–4. Level 7 enables all 5, and the second loop does not
		/// run.
		/// </summary>
		void RefreshStarLevel(int _level)
		{
			if (null == wnd.goStarList)
			{
				Debug.LogError("星级未部署！");
				return;
			}
			int _iLevel;
			for (_iLevel = 0; _iLevel < _level && _iLevel < wnd.goStarList.Count; _iLevel++)
			{
				ALUGUICommon.setGameObjEnable(wnd.goStarList[_iLevel], true);
			}
			for (int _iDisableLevel = _level; _iDisableLevel < wnd.goStarList.Count; _iDisableLevel++)
			{
				ALUGUICommon.setGameObjEnable(wnd.goStarList[_iDisableLevel], false);
			}
		}


		public void SetItemInfo(DataHero _hero)
		{
			// A null hero returns before any widget changes, so the previous hero stays on screen.
			if (_hero == null)
			{
				return;
			}

			Actor _heroData = ActorTable.ActorsByKey(_hero.hero_id);

			imgHeroBg.setTexture(TransitionUtil.GetHeroBgTexture(_heroData.HeroQuality).MainId,
				TransitionUtil.GetHeroBgTexture(_heroData.HeroQuality).SubId);
			imgHeroIcon.setTexture(_heroData.Icon.Value.MainId, _heroData.Icon.Value.SubId);
			StructGuildFlag _frame = StringUtil.GetHeroFrameTexture(_heroData.HeroQuality);
			imgFrame.setTexture(_frame.MainId, _frame.SubId);
			StructGuildFlag _lvBg = TransitionUtil.GetHeroLvBgTexture(_heroData.HeroQuality);
			imgBgLv.setTexture(_lvBg.MainId, _lvBg.SubId);
			ALUGUICommon.setLabelTxt(wnd.txtHeroLevel, _hero.Level);
			RefreshStarLevel(_hero.StarLevel);
			// A negative team index counts as not being in any battle team.
			int _iTeamIndex = BattleTeamMgr.instance.IsHeroInBattleTeam(_hero.hero_id);
			if (_m_wSptTeam != null && _iTeamIndex >= 0)
			{
				// Team icons use consecutive sub ids, offset by the team index; for instance a
				// base SubId of 10 and team index 2 give sub id 12.
				_m_wSptTeam.setTexture(GeneralTable.Instance.TeamIcon.Value.MainId,
										GeneralTable.Instance.TeamIcon.Value.SubId + _iTeamIndex);
			}
			ALUGUICommon.setGameObjEnable(wnd.goTeam, _iTeamIndex >= 0);
			// A positive RundStage is appended after " +", so stage 2 gives "Name +2". At 0, the
			// localized name is used alone.
			string _szName = _hero.RundStage > 0 ? StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_hero.name), " +", _hero.RundStage) : SLGLanguageSqlite.instance.GetLanguage(_hero.name);
			ALUGUICommon.setLabelTxt(wnd.txtName, TransitionUtil.GetQualityString(_hero.hero_id, _szName));
		}


		/// <summary>
		/// Unlike the DataHero overload, this one leaves the background and the name label as they
		/// were.
		/// </summary>
		public void SetItemInfo(int _heroID, int _level, int _starLevel)
		{
			Actor _heroData = ActorTable.ActorsByKey(_heroID);
			imgHeroIcon.setTexture(_heroData.Icon.Value.MainId, _heroData.Icon.Value.SubId);
			StructGuildFlag _frame = StringUtil.GetHeroFrameTexture(_heroData.HeroQuality);
			imgFrame.setTexture(_frame.MainId, _frame.SubId);
			StructGuildFlag _lvBg = TransitionUtil.GetHeroLvBgTexture(_heroData.HeroQuality);
			imgBgLv.setTexture(_lvBg.MainId, _lvBg.SubId);
			ALUGUICommon.setLabelTxt(wnd.txtHeroLevel, _level);
			RefreshStarLevel(_starLevel);
			int _iTeamIndex = BattleTeamMgr.instance.IsHeroInBattleTeam(_heroID);
			if (_m_wSptTeam != null && _iTeamIndex >= 0)
			{
				_m_wSptTeam.setTexture(GeneralTable.Instance.TeamIcon.Value.MainId,
										GeneralTable.Instance.TeamIcon.Value.SubId + _iTeamIndex);
			}
			ALUGUICommon.setGameObjEnable(wnd.goTeam, _iTeamIndex >= 0);
		}

		public void InitialInsight(int _insightLevelDis)
		{
			// At 6 or more, the icon is replaced by the hidden image, the stars are cleared, and
			// the frame and level backdrop are hidden. Below 6, only the frame and backdrop are
			// shown again; the icon and stars keep whatever was last set.
			if (_insightLevelDis >= 6)
			{
				imgHeroIcon.setTexture(DmConstant.SpyHideImageMainID, DmConstant.SpyHideImageSubID);
				RefreshStarLevel(0);
				imgFrame.hideWnd();
				imgBgLv.hideWnd();
			}
			else
			{
				imgFrame.showWnd();
				imgBgLv.showWnd();
			}
		}
	}

}
