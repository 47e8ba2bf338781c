/*
 * A grid entry in a hero picker for one team slot. InitInfo stores the slot, team and hero ids,
 * then fills the hero icon, the army-type and camp sprites and the selected, arena-team and
 * recommended markers. The select button asks BattleTeamMgr to put the hero into the slot, and the
 * discharge button asks it to take the slot's hero out. Both paths first check the team's marching
 * state; their callbacks broadcast team-update messages and play a sound. InitInfo must run before
 * either button is used, because the handlers read the ids it stores.
 */
using GarvaFen;
using static SLGGame.HeroModule;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class GUIWndHeroSelectItem : _ATALUGUIBasicGridItemWnd<GUIMonoHeroSelectItem>
	{
		private int _m_HeroID;

		private int _m_TeamID;

		private int _m_Slot;

		/// <summary>
		/// Holds the slot's hero id from before the leave request, so DepartureCallBack can still
		/// name and report that hero.
		/// </summary>
		private int _m_OldHeroID;

		private int _m_RecHeroID;

		private GUIWndHeroIconItem gUIWndHeroIconItem;

		private WCGGuiWndSprite _m_SptStyle;

		private WCGGuiWndSprite _m_SptCamp;

		public GUIWndHeroSelectItem(GUIMonoHeroSelectItem _wnd)
		: base(_wnd)
		{
			gUIWndHeroIconItem = new GUIWndHeroIconItem(wnd.heroIconItem);
		}

		protected override void _onWndInitDone()
		{
			ALUGUICommon.combineBtnClick(wnd.btnSelect, OnClickBtnSelect);
			ALUGUICommon.combineBtnClick(wnd.btnDischarge, OnClickBtnDischarge);
			// Each sprite wrapper is created only if its image exists, so later uses check it for
			// null.
			if (null != wnd.imgSryle)
			{
				_m_SptStyle = new WCGGuiWndSprite(wnd.imgSryle);
			}
			if (null != wnd.imgCamp)
			{
				_m_SptCamp = new WCGGuiWndSprite(wnd.imgCamp);
			}
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onDiscard()
		{
			if (_m_SptStyle != null)
			{
				_m_SptStyle.discard();
				_m_SptStyle = null;
			}
			if (_m_SptCamp != null)
			{
				_m_SptCamp.discard();
				_m_SptCamp = null;
			}
			if (gUIWndHeroIconItem != null)
			{
				gUIWndHeroIconItem.discard();
				gUIWndHeroIconItem = null;
			}
		}

		protected override void _onReset()
		{
		}

		private void OnClickBtnDischarge(GameObject _go)
		{
			BattleTeamInfo BattleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_m_TeamID);
			int teamId = _m_TeamID;
			// Team 4 refuses to remove its last remaining hero; the other teams may be emptied.
			if (teamId == 4)
			{
				if (BattleTeamInfo.GetBattleTeamHeroCount() == 1)
				{
					GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("Arena1HeroDemand"));
					return;
				}
			}
			if (!BattleTeamInfo.IsMarchingFree())
			{
				GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(BattleTeamInfo.GetMarchingStatusTip()));
				return;
			}
			// A request is sent only when the slot holds a hero (id not 0); an empty slot does
			// nothing.
			if (BattleTeamInfo.HeroList[_m_Slot].HeroID != 0)
			{
				_m_OldHeroID = BattleTeamInfo.HeroList[_m_Slot].HeroID;
				Singleton<BattleTeamMgr>.instance.RequestTeamOutBattle(_m_TeamID, _m_Slot, DepartureCallBack);
			}
		}

		private void DepartureCallBack()
		{
			// Callback given to RequestTeamOutBattle. It looks up the removed hero's actor row so
			// the tip can show the translated name.
			RefData.Actor actor = RefData.ActorTable.ActorsByKey(_m_OldHeroID);
			// The close message is sent before the out-of-battle message, which carries the
			// removed hero id.
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE, null);
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_TEAMOUTBATTLE, _m_OldHeroID);
			GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("DischargeTips", SLGLanguageSqlite.instance.GetLanguage(actor.Name)));
			Singleton<PlayAudioMgr>.instance.playOneShotClip(20092, null);
		}

		private void OnClickBtnSelect(GameObject _go)
		{
			// A result of -1 means the hero is in no team. Otherwise the marching check uses the
			// team the hero is in now, not the target team. Team 4 skips this check.
			int currentTeamIndex = Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_m_HeroID);
			if (currentTeamIndex != -1 && _m_TeamID != 4)
			{
				BattleTeamInfo BattleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(currentTeamIndex);
				if (!BattleTeamInfo.IsMarchingFree())
				{
					GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(BattleTeamInfo.GetMarchingStatusTip()));
					return;
				}
				// Moving a hero from another team needs confirmation first. The prompt shows the
				// team as currentTeamIndex + 1, so team index 0 displays as 1.
				if (currentTeamIndex != _m_TeamID)
				{
					string info = SLGLanguageSqlite.instance.getLanguage("HeroReplacement", currentTeamIndex + 1);
					GUIWndGeneralConfirm.instance.OpenShowInfoWnd(info, delegate
					{
						TeamIntoBattle();
					}, null);
				}
				else
				{
					TeamIntoBattle();
				}
			}
			else
			{
				TeamIntoBattle();
			}
		}

		private void TeamIntoBattle()
		{
			// Puts _m_HeroID into the slot; it is reached directly or after the confirmation
			// prompt.
			Singleton<BattleTeamMgr>.instance.RequestTeamIntoBattle(_m_TeamID, _m_Slot, _m_HeroID, TeamIntoBattleCallBack);
		}

		private void TeamIntoBattleCallBack()
		{
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE, null);
			SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_TEAMINTOBATTLE, _m_HeroID);
			Singleton<PlayAudioMgr>.instance.playOneShotClip(20092, null);
		}

		private void SelectState(bool _isShow)
		{
			ALUGUICommon.setGameObjEnable(wnd.goSelect, _isShow);
		}

		public void InitInfo(int _oldHeroID, int _teamID, int _slot, DataHero _hero, int _recHeroID)
		{
			_m_Slot = _slot;
			_m_TeamID = _teamID;
			_m_HeroID = _hero.hero_id;
			_m_RecHeroID = _recHeroID;
			gUIWndHeroIconItem.SetItemInfo(_hero);
			// The selected marker is shown when this entry's hero is the slot's current hero
			// passed in as _oldHeroID.
			SelectState(_oldHeroID == _m_HeroID);
			if (wnd.goAsyncTeam != null)
			{
				ALUGUICommon.setGameObjEnable(wnd.goAsyncTeam, Singleton<BattleTeamMgr>.instance.IsHeroInArenaTeam(_m_HeroID));
			}
			if (_m_SptStyle != null)
			{
				_m_SptStyle.setTexture(BizHero.GetArmyTypeSprite(_hero.ArmyType));
			}
			if (_m_SptCamp != null)
			{
				_m_SptCamp.setTexture(BizHero.GetCampTypeSprite(_hero.ActorRefdata.ActorCampType));
			}
			if (wnd.goRecommend != null)
			{
				// The recommended marker is shown only when this hero matches _recHeroID.
				ALUGUICommon.setGameObjEnable(wnd.goRecommend, _recHeroID == _m_HeroID);
			}
		}
	}
}
