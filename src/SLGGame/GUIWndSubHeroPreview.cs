/*
 * Shows a hero preview: a Spine avatar, army and camp icons with toggled info panels, the name,
 * rune stage, star row and fight power. SetHeroData fills it from a hero's data. SetMaxLevelShow
 * instead uses the table's current max rank and star and leaves the power label as it is. While
 * shown, star, rune, equipment and level messages refresh stars, stage and power for the stored
 * heroId, and hiding unregisters them and clears the avatar. The sprite wrappers exist only if
 * their images do, so each use checks them for null.
 */
using GarvaFen;
using SLGGame.RefData;
using System;
using System.Collections.Generic;
using UnityEngine;
namespace SLGGame
{
	public class GUIWndSubHeroPreview : _ATALBasicUISubWnd<GUIMonoSubHeroPreview>
	{
		private WCGGuiWndSprite _m_wArmyType;

		private WCGGuiWndSprite _m_wCampType;

		/// <summary>
		/// Set by SetHeroData or SetMaxLevelShow. The button and message handlers read it, so one
		/// of these must run before any click or message arrives.
		/// </summary>
		private int heroId;

		private SpineActorMono actorMono;

		public GUIWndSubHeroPreview(GUIMonoSubHeroPreview _wnd) : base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			if (null != base.wnd.imgStyle)
			{
				this._m_wArmyType = new WCGGuiWndSprite(base.wnd.imgStyle);
			}
			if (null != base.wnd.imgCamp)
			{
				this._m_wCampType = new WCGGuiWndSprite(base.wnd.imgCamp);
			}
			ALUGUICommon.combineBtnClick(base.wnd.btnArm, new Action<GameObject>(this.BtnArmOnClick));
			ALUGUICommon.combineBtnClick(base.wnd.btnCamp, new Action<GameObject>(this.OnClickCamp));
		}

		protected override void _onShowWnd()
		{
			// These handlers are registered here and unregistered in _onHideWnd, so they only run
			// while the window is shown.
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_STARLEVEL, new MsgCallBack(this.RefreshStarLevelUp));
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_RUNELIST, new MsgCallBack(this.RefreshRuneLevel));
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, new MsgCallBack(this.OnUpdateHeroPower));
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, new MsgCallBack(this.OnUpdateHeroPower));
			SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_HERO_LEVEL, new MsgCallBack(this.OnUpdateHeroPower));
		}

		protected override void _onHideWnd()
		{
			if (null != this.actorMono)
			{
				this.actorMono.Clear();
			}
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_STARLEVEL, new MsgCallBack(this.RefreshStarLevelUp));
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_RUNELIST, new MsgCallBack(this.RefreshRuneLevel));
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_EQUIP_DETAIL, new MsgCallBack(this.OnUpdateHeroPower));
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_EQUIP_INFO, new MsgCallBack(this.OnUpdateHeroPower));
			SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_HERO_LEVEL, new MsgCallBack(this.OnUpdateHeroPower));
		}

		protected override void _onReset()
		{
			// Reset drops only the textures. The wrappers stay for reuse until _onDiscard.
			if (this._m_wArmyType != null)
			{
				this._m_wArmyType.discardTexture();
			}
			if (this._m_wCampType != null)
			{
				this._m_wCampType.discardTexture();
			}
		}

		protected override void _onDiscard()
		{
			if (this._m_wArmyType != null)
			{
				this._m_wArmyType.discard();
			}
			if (this._m_wCampType != null)
			{
				this._m_wCampType.discard();
			}
			this._m_wArmyType = null;
			this._m_wCampType = null;
			if (null != this.actorMono)
			{
				this.actorMono.Clear();
			}
			this.actorMono = null;
		}

		public void SetHeroData(HeroModule.DataHero _hero)
		{
			this.heroId = _hero.hero_id;
			this.SetAvantar();
			this.SetBaseDetail();
			this.SetRuneStage(_hero.RundStage);
			this.SetStarLevel(_hero.StarLevel);
			ALUGUICommon.setLabelTxt(base.wnd.txtPower, _hero.FightPower, 0);
		}

		public void SetMaxLevelShow(int _heroId)
		{
			this.heroId = _heroId;
			this.SetAvantar();
			this.SetBaseDetail();
			this.SetRuneStage(GeneralTable.Instance.CurrentMaxHeroRank);
			this.SetStarLevel(GeneralTable.Instance.CurrentMaxHeroStar);
		}

		private void BtnArmOnClick(GameObject go)
		{
			Actor actor;
			Actor heroActor = ActorTable.ActorsByKey(this.heroId);
			// The hero's ArmyType is used as an actor key. That actor's ArmyKindtype gives the
			// army name for the panel text.
			actor = ActorTable.ActorsByKey((int)heroActor.ArmyType);
			string armyName = SLGLanguageSqlite.instance.getLanguage(actor.ArmyKindtype.ToString());
			// activeSelf is read before the toggle below. Opening adds the raycaster for the
			// button and panel, and closing removes it.
			if (!base.wnd.goArm.activeSelf)
			{
				this.SetSLGGraphicRaycaster(new List<GameObject>
				{
					base.wnd.btnArm
				}, base.wnd.goArm);
			}
			else
			{
				this.DelSLGGraphicRaycaster();
			}
			// Flips the panel's visibility. The text is refilled on every click, whether the panel
			// opens or closes.
			ALUGUICommon.setGameObjEnable(base.wnd.goArm, !base.wnd.goArm.activeSelf, false);
			ALUGUICommon.setLabelTxt(base.wnd.txtArm, SLGLanguageSqlite.instance.getLanguage("CarrySoldier", new object[]
			{
				armyName
			}), 0);
		}

		private void OnClickCamp(GameObject _go)
		{
			if (!base.wnd.goTxtCamp.activeSelf)
			{
				this.SetSLGGraphicRaycaster(new List<GameObject>
				{
					base.wnd.btnCamp
				}, base.wnd.goTxtCamp);
			}
			else
			{
				this.DelSLGGraphicRaycaster();
			}
			ALUGUICommon.setGameObjEnable(base.wnd.goTxtCamp, !base.wnd.goTxtCamp.activeSelf, false);
		}

		private void SetAvantar()
		{
			// Clears the old avatar before loading the new one. The loaded actor arrives later
			// through OnLoadHeroCallback.
			if (null != this.actorMono)
			{
				this.actorMono.Clear();
				this.actorMono = null;
			}
			Singleton<ActorExhibitionMgr>.instance.LoadSpineActor(this.heroId, base.wnd.goAvatar.gameObject, true, new Action<SpineActorMono>(this.OnLoadHeroCallback));
		}

		private void OnLoadHeroCallback(SpineActorMono _mono)
		{
			this.actorMono = _mono;
			// The click on the loaded actor is deferred to the next frame. The null check skips it
			// if the avatar was cleared in between by hiding, discarding or another SetAvantar.
			ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(delegate
			{
				if (null == this.actorMono)
				{
					return;
				}
				this.actorMono.OnClick(this.actorMono.gameObject);
			}));
		}

		private void SetBaseDetail()
		{
			Actor actor = ActorTable.ActorsByKey(this.heroId);
			if (this._m_wArmyType != null)
			{
				this._m_wArmyType.setTexture(HeroModule.BizHero.GetArmyTypeSprite((int)actor.ArmyKindtype));
			}
			if (this._m_wCampType != null)
			{
				this._m_wCampType.setTexture(HeroModule.BizHero.GetCampTypeSprite(actor.ActorCampType));
			}
			ALUGUICommon.setLabelTxt(base.wnd.txtCamp, HeroModule.BizHero.GetCampTypeDesc(actor.ActorCampType), 0);
			ALUGUICommon.setLabelTxt(base.wnd.txtName, TransitionUtil.GetQualityString(this.heroId, SLGLanguageSqlite.instance.GetLanguage(actor.Name), -1), 0);
		}

		private void SetRuneStage(int _runeStage)
		{
			// Stage 0 shows nothing. Stage 3, for example, shows "+3" colored by the hero's
			// quality.
			ALUGUICommon.setLabelTxt(base.wnd.txtHeroStage, (_runeStage == 0) ? string.Empty : TransitionUtil.GetQualityString(this.heroId, "+" + _runeStage, -1), 0);
		}

		private void SetStarLevel(int _starLevel)
		{
			// Enables the first _starLevel stars. For example, 5 stars at level 3 turn on 0 to 2
			// and off 3 and 4; any level at or above the count shows all.
			for (int i = 0; i < base.wnd.goStars.Count; i++)
			{
				ALUGUICommon.setGameObjEnable(base.wnd.goStars[i], i < _starLevel, false);
			}
		}

		private void SetPower()
		{
			// Reads the current fight power from HeroModule instead of a cached value.
			HeroModule.DataHero dataHero = HeroModule.BizHero.GetDataHero(this.heroId);
			ALUGUICommon.setLabelTxt(base.wnd.txtPower, dataHero.FightPower, 0);
		}

		private void RefreshStarLevelUp(object _objs)
		{
			SlgMsgStarLevel slgMsgStarLevel = (SlgMsgStarLevel)((object)_objs);
			// Only the star for the new level is turned on. For example, starLevel 4 enables
			// goStars[3], and the stars below it are left as they are.
			ALUGUICommon.setGameObjEnable(base.wnd.goStars[slgMsgStarLevel.starLevel - 1], true, false);
			this.SetPower();
		}

		private void RefreshRuneLevel(object _objs)
		{
			HeroModule.DataHero dataHero = HeroModule.BizHero.GetDataHero(this.heroId);
			this.SetRuneStage(dataHero.RundStage);
			this.SetPower();
		}

		private void OnUpdateHeroPower(object _obj)
		{
			this.SetPower();
		}
	}
}
