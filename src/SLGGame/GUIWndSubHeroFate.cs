/*
 * Shows one fate, meaning a group of heroes, in a sub-window. It fills a row of hero slots and the
 * fate name, condition and buff texts, and it grays or ungrays connector images by whether the
 * player owns each hero. SetData stores the FateDoc, fills slots and texts first, then sets the
 * line images; ownership is always read through HeroModule.BizHero.IsHaveHero. The slot list is
 * built in _onWndInitDone, so SetData must come after init. The HeroFateNumType given at
 * construction picks which image lists are driven.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
namespace SLGGame
{
	public class GUIWndSubHeroFate : _ATALBasicUISubWnd<GUIMonoSubHeroFate>
	{
		/// <summary>
		/// Fixed at construction. The branches in SetLineSegment read HeroId indexes up to 1, 2 or
		/// 3 without checking HeroIdLength.
		/// </summary>
		private HeroFateNumType type;

		private FateDoc fateRef;

		private List<GUIWndBackpackItem> wndFateHeroList;

		public GUIWndSubHeroFate(GUIMonoSubHeroFate _wnd, HeroFateNumType _type) : base(_wnd)
		{
			this.type = _type;
		}

		protected override void _onWndInitDone()
		{
			// Builds one wrapper per mono slot, in the same order. A click on any slot goes to
			// OnClickItem.
			this.wndFateHeroList = new List<GUIWndBackpackItem>();
			if (null != base.wnd.monoFateHeroList)
			{
				for (int i = 0; i < base.wnd.monoFateHeroList.Count; i++)
				{
					GUIWndBackpackItem backpackItem = new GUIWndBackpackItem(base.wnd.monoFateHeroList[i]);
					backpackItem._m_dClickItemDelegate = new Action<GUIWndBackpackItem>(this.OnClickItem);
					this.wndFateHeroList.Add(backpackItem);
				}
			}
		}

		protected override void _onShowWnd()
		{
		}

		protected override void _onHideWnd()
		{
		}

		protected override void _onReset()
		{
		}

		protected override void _onDiscard()
		{
		}

		public void SetData(FateDoc _fateRef)
		{
			this.fateRef = _fateRef;
			this.SetDetail();
			this.SetLineSegment();
		}

		private void SetDetail()
		{
			if (null != this.wndFateHeroList)
			{
				for (int i = 0; i < this.wndFateHeroList.Count; i++)
				{
					// Slots past the fate's hero count are hidden. For example, 4 slots and a
					// 2-hero fate show slots 0 and 1 and hide slots 2 and 3.
					if (i < this.fateRef.HeroIdLength)
					{
						// The hero id is used as an item id with count 0. The name is colored by
						// that item's quality and looked up through the actor with the same id.
						ItemInfo itemInfo = new ItemInfo(this.fateRef.HeroId(i), 0);
						this.wndFateHeroList[i].SetResItemData(itemInfo);
						GUIWndBackpackItem heroItem = this.wndFateHeroList[i];
						EnumQuality quality = itemInfo.itemRef.Quality;
						SLGLanguageSqlite language = SLGLanguageSqlite.instance;
						Actor actor = ActorTable.ActorsByKey(itemInfo.itemRef.Id);
						heroItem.SetName(TransitionUtil.GetQualityString(quality, language.getLanguage(actor.Name), -1));
						this.wndFateHeroList[i].showWnd();
					}
					else
					{
						this.wndFateHeroList[i].hideWnd();
					}
				}
			}
			ALUGUICommon.setLabelTxt(base.wnd.txtFateName, SLGLanguageSqlite.instance.GetLanguage(this.fateRef.FateName), 0);
			// The name is white only when every hero of the fate is owned, and grey otherwise.
			base.wnd.txtFateName.color = (this.IsActivationFate(this.fateRef) ? Color.white : Color.grey);
			// Names come from fateRef, not from the slots, so the condition lists every hero of
			// the fate whatever the slot count.
			string[] heroNames = new string[this.fateRef.HeroIdLength];
			for (int j = 0; j < this.fateRef.HeroIdLength; j++)
			{
				Actor heroActor = ActorTable.ActorsByKey(this.fateRef.HeroId(j));
				heroNames[j] = SLGLanguageSqlite.instance.GetLanguage(heroActor.Name);
			}
			// The "FateOwer" text is a format string, filled with the names joined by the
			// localized separator.
			ALUGUICommon.setLabelTxt(base.wnd.txtFateCondition, string.Format(SLGLanguageSqlite.instance.GetLanguage("FateOwer"), string.Join(SLGLanguageSqlite.instance.GetLanguage("NameSeparator"), heroNames)), 0);
			ALUGUICommon.setLabelTxt(base.wnd.txtFateBuff, TransitionUtil.GetScienceDesc(this.fateRef.ScienceValue, this.fateRef.SciencePlusType), 0);
		}

		private void SetLineSegment()
		{
			this.SetCommonLineSegment();
			// Each image list follows one hero's ownership. An enum value not listed here updates
			// only imgCommon.
			switch (this.type)
			{
			case HeroFateNumType.TwoFate:
				for (int i = 0; i < base.wnd.imgListLeft.Count; i++)
				{
					this.SetImageActive(base.wnd.imgListLeft[i], HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(0)));
				}
				for (int j = 0; j < base.wnd.imgListRight.Count; j++)
				{
					this.SetImageActive(base.wnd.imgListRight[j], HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(1)));
				}
				break;
			case HeroFateNumType.ThreeFate:
				for (int k = 0; k < base.wnd.imgListLeft.Count; k++)
				{
					this.SetImageActive(base.wnd.imgListLeft[k], HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(0)));
				}
				for (int l = 0; l < base.wnd.imgListCenter.Count; l++)
				{
					this.SetImageActive(base.wnd.imgListCenter[l], HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(1)));
				}
				for (int m = 0; m < base.wnd.imgListRight.Count; m++)
				{
					this.SetImageActive(base.wnd.imgListRight[m], HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(2)));
				}
				break;
			case HeroFateNumType.FourFate:
				for (int n = 0; n < base.wnd.imgListLeft.Count; n++)
				{
					this.SetImageActive(base.wnd.imgListLeft[n], HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(0)));
				}
				for (int centerLeft = 0; centerLeft < base.wnd.imgListCenterLeft.Count; centerLeft++)
				{
					this.SetImageActive(base.wnd.imgListCenterLeft[centerLeft], HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(1)));
				}
				for (int centerRight = 0; centerRight < base.wnd.imgListCenterRight.Count; centerRight++)
				{
					this.SetImageActive(base.wnd.imgListCenterRight[centerRight], HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(2)));
				}
				for (int right = 0; right < base.wnd.imgListRight.Count; right++)
				{
					this.SetImageActive(base.wnd.imgListRight[right], HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(3)));
				}
				// The left common image is ungrayed when either hero 0 or hero 1 is owned. The
				// right common image follows heroes 2 and 3 the same way.
				this.SetImageActive(base.wnd.imgLeftCommon, HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(0)) || HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(1)));
				this.SetImageActive(base.wnd.imgRightCommon, HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(2)) || HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(3)));
				break;
			}
		}

		private void SetCommonLineSegment()
		{
			bool anyHeroOwned = false;
			for (int i = 0; i < this.fateRef.HeroIdLength; i++)
			{
				if (HeroModule.BizHero.IsHaveHero(this.fateRef.HeroId(i)))
				{
					anyHeroOwned = true;
					break;
				}
			}
			this.SetImageActive(base.wnd.imgCommon, anyHeroOwned);
		}

		/// <summary>
		/// True removes the gray and false applies it. The image itself is never hidden.
		/// </summary>
		private void SetImageActive(Image _img, bool _isActive)
		{
			if (_isActive)
			{
				SLGGameCommonInfo.disgrayImage(_img);
			}
			else
			{
				SLGGameCommonInfo.grayImage(_img);
			}
		}

		private void OnClickItem(GUIWndBackpackItem _item)
		{
			// The slot's item id is the hero id set in SetDetail, so this opens that hero's
			// preview.
			SLGBasicUIWnd<GUIWndHeroInfoPreviewNEW, GUIMonoHeroInfoPreviewNEW>.instance.OpenWnd(_item.ItemData.itemRef.Id, null);
		}

		/// <summary>
		/// Works on the FateDoc passed in, not on fateRef. It returns false at the first unowned
		/// hero, and true for a fate with zero heroes because the loop never runs.
		/// </summary>
		public bool IsActivationFate(FateDoc _fateRef)
		{
			bool result = true;
			for (int i = 0; i < _fateRef.HeroIdLength; i++)
			{
				if (!HeroModule.BizHero.IsHaveHero(_fateRef.HeroId(i)))
				{
					result = false;
					break;
				}
			}
			return result;
		}
	}
}
