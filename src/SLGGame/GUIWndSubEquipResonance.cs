/*
 * A row for one equipment resonance tier: a heading, the required level and one line per attribute
 * bonus, up to the number of lines in the prefab. SetContent colours all texts by whether the tier
 * is reached. It fills one line and icon per bonus and hides the remaining lines. _onWndInitDone
 * builds both lists, and it must run before SetContent or _onDiscard.
 */
using System.Collections.Generic;
using GarvaFen;
using static SLGGame.HeroModule;
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class GUIWndSubEquipResonance : _ATALBasicUISubWnd<GUIMonoSubEquipResonance>
	{
		private List<Text> txtList;

		private List<WCGGuiWndSprite> spriteList;

		public GUIWndSubEquipResonance(GUIMonoSubEquipResonance _wnd)
		: base(_wnd)
		{
		}

		protected override void _onWndInitDone()
		{
			// txtList gathers every text in the row so SetContent can recolour them together.
			txtList = new List<Text>();
			spriteList = new List<WCGGuiWndSprite>();
			txtList.Clear();
			txtList.Add(wnd.txtResonance);
			txtList.Add(wnd.txtNeedLevel);
			for (int i = 0; i < wnd.txtAttrDescList.Count; i++)
			{
				txtList.Add(wnd.txtAttrDescList[i]);
			}
			// Sprite j pairs with txtAttrDescList[j] by index.
			for (int j = 0; j < wnd.imgList.Count; j++)
			{
				WCGGuiWndSprite wCGGuiWndSprite = new WCGGuiWndSprite(wnd.imgList[j]);
				spriteList.Add(wCGGuiWndSprite);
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
			for (int i = 0; i < spriteList.Count; i++)
			{
				spriteList[i].discardTexture();
				spriteList[i].discard();
				spriteList[i] = null;
			}
			spriteList.Clear();
			spriteList = null;
		}

		public void SetContent(RefData.EquipRes _info, int _meetConditionLv)
		{
			for (int i = 0; i < txtList.Count; i++)
			{
				// For example, with MinLv 5, a met level of 5 gives black and a met level of 4
				// gives gray.
				txtList[i].color = ((_info.MinLv <= _meetConditionLv) ? Color.black : Color.gray);
			}
			ALUGUICommon.setLabelTxt(wnd.txtResonance, string.Format(SLGLanguageSqlite.instance.GetLanguage("EquipResonanceLevel"), _info.Id));
			ALUGUICommon.setLabelTxt(wnd.txtNeedLevel, string.Format(SLGLanguageSqlite.instance.GetLanguage("EquipResonanceNeedLevel"), _info.MinLv));
			// Used lines are re-enabled because an earlier call with fewer bonuses may have hidden
			// them.
			for (int j = 0; j < _info.BuffabilityLength; j++)
			{
				ALUGUICommon.setGameObjEnable(wnd.txtAttrDescList[j].transform.parent.gameObject);
				// The text reads as the translated attribute-type name, then "+", then the value
				// formatted by BizHero.
				string info = StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_info.Buffability(j).Value.Type.ToString()), "+", BizHero.GetStringAttrValue(_info.Buffability(j).Value.Type, _info.Buffability(j).Value.Value));
				ALUGUICommon.setLabelTxt(wnd.txtAttrDescList[j], info);
				if (spriteList[j] != null)
				{
					// The icon row is keyed by the attribute type cast to sbyte, and only its
					// first icon entry is used.
					RefData.AttributeIconDoc attributeIconDoc = RefData.AttributeIconDocTable.AttributeIconDocsByKey((sbyte)_info.Buffability(j).Value.Type);
					spriteList[j].setTexture(attributeIconDoc.Icon(0).Value.MainId, attributeIconDoc.Icon(0).Value.SubId);
				}
			}
			for (int k = _info.BuffabilityLength; k < wnd.txtAttrDescList.Count; k++)
			{
				ALUGUICommon.setGameObjDisable(wnd.txtAttrDescList[k].transform.parent.gameObject);
			}
		}
	}
}
