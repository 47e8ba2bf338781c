/*
 * Shows the details of a hero's troop type: its name, soldier stats and skills, read from the
 * actor reference tables keyed by the hero's army id. _onWndInitDone wraps each non-null skill
 * slot of the mono in a GUIWndSubHeroSkill and binds the close button. RefreshWnd then fills the
 * labels and skill slots, so it depends on initialization having run first.
 */
using System.Collections.Generic;
using GarvaFen;
using DG.Tweening;
using SLGGame;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;
using static SLGGame.HeroModule;

namespace SLGGame
{
	/// <summary>
	/// 兵种详情主界面
	/// </summary>
	public class GUIWndArmsDetail : SLGBasicUIWnd<GUIWndArmsDetail, GUIMonoArmsDetail>
	{
        /// <summary>
        /// Built in _onWndInitDone from the non-null entries of wnd.skillList, so it can be shorter
        /// than that list and its indices can differ from it when entries are null.
        /// </summary>
        private List<GUIWndSubHeroSkill> _m_wHeroSkillList;
        
        public GUIWndArmsDetail() : base(EALUIWndLayer.ADDITION)
		{
		}
		protected override string _monoAssetPath{
			get { return GUIMonoArmsDetail.assetPath; }
		}
		
		protected override string _monoObjName{
			get { return GUIMonoArmsDetail.objName; }
		}
		
		protected override ALResourceCore _resourceCore{
			get { return SLGGameResModule.instance; }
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
		
		protected override void _onWndInitDone(){
			
			if (wnd == null) {
				return;
			}

            _m_wHeroSkillList = new List<GUIWndSubHeroSkill>();
            if (null != wnd.skillList)
                for (int i = 0; i < wnd.skillList.Count; i++)
                {
                    if (null != wnd.skillList[i])
                    {
                        _m_wHeroSkillList.Add(new GUIWndSubHeroSkill(wnd.skillList[i]));
                    }
                }

            ALUGUICommon.combineBtnClick(wnd.btnClosed.gameObject, BtnClosedOnClick);

        }
		

		//关闭按钮
		private void BtnClosedOnClick(GameObject go)
		{
			hideWnd();
		}

		public void RefreshWnd(int _heroID)
		{
			DataHero dataHero = BizHero.GetDataHero(_heroID);
			// The name and the stats come from two tables keyed by the same army id: the name from
			// Actor, and the per-soldier numbers from ActorLvl.
			SLGGame.RefData.Actor roleRef = SLGGame.RefData.ActorTable.ActorsByKey(dataHero.ArmData.ArmyId);
			SLGGame.RefData.ActorLvl actorRef = SLGGame.RefData.ActorLvlTable.ActorLvlsByKey(dataHero.ArmData.ArmyId);
			ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.getLanguage(roleRef.Name));
            ALUGUICommon.setLabelTxt(wnd.txtLv, StringUtil.StringBuild(string.Empty));
            ALUGUICommon.setLabelTxt(wnd.txtHp, actorRef.SoldierHp);
			ALUGUICommon.setLabelTxt(wnd.txtSoldierWeight, actorRef.SoldierWeight);
			ALUGUICommon.setLabelTxt(wnd.txtPhyAtk, actorRef.SoldierPhyAtk);
			ALUGUICommon.setLabelTxt(wnd.txtMagAtk, actorRef.SoldierMagAtk);
			ALUGUICommon.setLabelTxt(wnd.txtPhyDef, actorRef.SoldierPhyDef);
			ALUGUICommon.setLabelTxt(wnd.txtMagDef, actorRef.SoldierMagDef);


			List<long> skillIds = new List<long>();
			for (int i = 0; i < actorRef.SkillIdListLength; i++)
			{
				skillIds.Add(actorRef.SkillIdList(i));
			}
			 List<UnityEngine.GameObject> skillGoList = new List<UnityEngine.GameObject>();
            // Skills are paired with slots up to the smaller count. For example, 4 slots and 2
            // skill ids fill slots 0 and 1 here, and the loop below hides slots 2 and 3.
            for (int i = 0; i < _m_wHeroSkillList.Count && i < skillIds.Count; i++)
            {
                _m_wHeroSkillList[i].SetHeroSkill(skillIds[i]);
                _m_wHeroSkillList[i].showWnd();
                skillGoList.Add(_m_wHeroSkillList[i].wnd.imgIcon.gameObject);
            }
            // Hands the icons of the filled skill slots to the tooltip window's no-close list; the
            // slots hidden below are not included.
            GUIWndItemToolTip.instance.SetNoCloseGameObjectList(skillGoList);
            for (int i = skillIds.Count; i < _m_wHeroSkillList.Count; i++)
            {
                _m_wHeroSkillList[i].hideWnd();
            }
        }


	}
}
