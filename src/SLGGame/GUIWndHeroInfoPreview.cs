/*
 * Shows a read-only preview of one hero, by reference id: its model, name, army and camp icons,
 * stats, one active skill and a row of emperor-skill slots. OpenWnd stores the hero id and an
 * optional id list, and the show handler then fills the view. The id list drives the left and
 * right arrows, and curIndex tracks the hero's position in that list. Each arrow press changes the
 * hero, recomputes the arrow states and redraws the details. The sprite and skill sub-widgets are
 * built once at init, lose their textures on reset and are disposed on discard.
 */
using GarvaFen;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndHeroInfoPreview : SLGBasicUIWnd<GUIWndHeroInfoPreview, GUIMonoHeroInfoPreview>
    {
        /// <summary>
        /// Zero means no hero was given, so the show handler skips SetDetail.
        /// </summary>
        private int       heroRefId;        //武将id
        /// <summary>
        /// Null when the window was opened without a list, which hides both arrows.
        /// </summary>
        private List<int> heroIdList;       //武将id列表
        /// <summary>
        /// Position of heroRefId in heroIdList. The arrow handlers step it, and RefreshButton then
        /// recomputes it from the id.
        /// </summary>
        private int       curIndex;
        private WCGGuiWndSprite _m_wArmyType;             //兵种
        private WCGGuiWndSprite _m_wCampType;             //阵营
        private GUIWndSubSkillItem _m_wActiveSkill;       //主动技能
        private List<GUIWndSubSkillItem> _m_wPassiveSkill = new List<GUIWndSubSkillItem>();      //被动技能

        public GUIWndHeroInfoPreview()
            :base( EALUIWndLayer.NORMAL )
        {

        }

        protected override string _monoAssetPath
        {
            get
            {
                return GUIMonoHeroInfoPreview.assetPath;
            }
        }

        protected override string _monoObjName
        {
            get
            {
                return GUIMonoHeroInfoPreview.objName;
            }
        }

        protected override ALResourceCore _resourceCore
        {
            get
            {
                return SLGGameResModule.instance;
            }
        }

        /// <summary>
        /// The icon and active-skill wrappers are created only when their mono parts exist. The
        /// passive wrappers follow the order of wnd.monoPassiveSkill, so slot i later shows emperor
        /// skill i.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null != wnd.imgStyle)
            {
                _m_wArmyType = new WCGGuiWndSprite(wnd.imgStyle);
            }
            if (null != wnd.imgCamp)
            {
                _m_wCampType = new WCGGuiWndSprite(wnd.imgCamp);
            }
            // 初始化主动技能
            if (null != wnd.monoActiveSkill)
            {
                _m_wActiveSkill = new GUIWndSubSkillItem(wnd.monoActiveSkill);
            }
            // 初始化被动技能
            for (int i = 0; i < wnd.monoPassiveSkill.Count; i++)
            {
                GUIWndSubSkillItem subSkill = new GUIWndSubSkillItem(wnd.monoPassiveSkill[i]);
                this._m_wPassiveSkill.Add(subSkill);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnLeft, OnClickLeft);
            ALUGUICommon.combineBtnClick(wnd.btnRight, OnClickRight);
            ALUGUICommon.combineBtnClick(wnd.btnCamp, OnClickCamp);
            ALUGUICommon.combineBtnClick(wnd.btnProduce, OnClickProduce);
        }

        protected override void _onShowWnd()
        {
            // The star row and the arrow states are refreshed even when no hero id was set.
            if(heroRefId != 0)
            {
                SetDetail();
            }
            SetLimitDetail();
            RefreshButton();
        }

        protected override void _onHideWnd()
        {
            // Releases whatever SetHeroModel loaded through LoadActor for the current hero.
            Singleton<ActorExhibitionMgr>.instance.CleanActorExhibition();
        }

        protected override void _onReset()
        {
            // Only the textures are dropped here; the wrappers stay alive so the next SetDetail
            // can set new ones.
            if(_m_wArmyType != null)
            {
                _m_wArmyType.discardTexture();
            }
            if(_m_wCampType != null)
            {
                _m_wCampType.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wArmyType != null)
            { _m_wArmyType.discard(); }
            if (_m_wCampType != null)
            {
                _m_wCampType.discard();
            }
            _m_wArmyType = null;
            _m_wCampType = null;

            // 释放主动技能
            if (_m_wActiveSkill != null)
            {
                _m_wActiveSkill.discard();
                _m_wActiveSkill = null;
            }
            // 释放被动技能
            for (int i = 0; i < _m_wPassiveSkill.Count; ++i)
            {
                _m_wPassiveSkill[i].discard();
                _m_wPassiveSkill[i] = null;
            }
            // Emptying the list means a later _onWndInitDone builds the passive slots from scratch
            // rather than appending a second set.
            _m_wPassiveSkill.Clear();
        }

        #region 按钮回调

        private void OnClickClose(GameObject _go)
        {
            OnReturn();
        }

        private void OnClickLeft(GameObject _go)
        {
            // RefreshButton runs before SetDetail and recomputes curIndex from the new heroRefId
            // using FindIndex. With duplicate ids in the list, curIndex snaps back to the first
            // match.
            curIndex--;
            heroRefId = heroIdList[curIndex];
            RefreshButton();
            SetDetail();
        }

        private void OnClickRight(GameObject _go)
        {
            curIndex++;
            heroRefId = heroIdList[curIndex];
            RefreshButton();
            SetDetail();
        }

        private void OnClickCamp(GameObject _go)
        {
            // The panel's state is read before it is flipped. The raycaster is registered with
            // btnCamp and the text object just before the panel opens, and removed just before it
            // closes.
            if (!wnd.goTxtCamp.activeSelf)
            {
                SetSLGGraphicRaycaster(new List<GameObject>() { wnd.btnCamp }, wnd.goTxtCamp);
            }
            else
            {
                DelSLGGraphicRaycaster();
            }
            ALUGUICommon.setGameObjEnable(wnd.goTxtCamp, !wnd.goTxtCamp.activeSelf);
        }

        private void OnClickProduce(GameObject _go)
        {
            // Opens the source window for the hero currently on display, which may differ from the
            // one first passed to OpenWnd after paging.
            SLGBasicUIWnd<GUIWndSource, GUIMonoSource>.instance.OpenWnd(heroRefId);
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 刷新按钮状态
        /// </summary>
        private void RefreshButton()
        {
            // Both arrows start visible whenever a list exists; the checks below then narrow that
            // down by position.
            ALUGUICommon.setGameObjEnable(wnd.btnLeft, heroIdList != null);
            ALUGUICommon.setGameObjEnable(wnd.btnRight, heroIdList != null);
            if(heroIdList == null)
            {
                return;
            }
            //计算当前角色的index
            curIndex = heroIdList.FindIndex(delegate (int x) {
                return x == heroRefId;
            });
            // A hero missing from the list hides the left button; the right one pages to the list's
            // first hero.
            if(curIndex == -1)
            {
                ALUGUICommon.setGameObjEnable(wnd.btnLeft, false);
                return;
            }
            // Worked example: in a list of 3 with the hero at index 0, only the right arrow shows;
            // at index 2, only the left arrow shows.
            ALUGUICommon.setGameObjEnable(wnd.btnLeft, curIndex != 0);
            ALUGUICommon.setGameObjEnable(wnd.btnRight, curIndex < heroIdList.Count - 1);
        }

        #endregion

        #region 公共方法

        public void OpenWnd(int _heroRefId, List<int> _heroIds = null)
        {
            heroRefId = _heroRefId;
            // The list may be null, which disables paging. Both fields are set before showWnd,
            // because the show path reads them.
            heroIdList = _heroIds;
            showWnd();
        }

        /// <summary>
        /// 设置
        /// </summary>
        public void SetLimitDetail()
        {
            for (int i = 0; i < wnd.goStars.Count; i++)
            {
                // Enables a prefix of the star objects. With 6 stars and CurrentMaxHeroStar 4,
                // stars 0 to 3 are shown and 4 to 5 are hidden.
                ALUGUICommon.setGameObjEnable(wnd.goStars[i], i < GeneralTable.Instance.CurrentMaxHeroStar);
            }
        }

        /// <summary>
        /// 设置角色模型
        /// </summary>
        private void SetHeroModel()
        {
            Singleton<ActorExhibitionMgr>.instance.LoadActor(heroRefId, wnd.goAvatar.gameObject);
        }

        private void SetDetail()
        {
            //显示角色模型
            wnd.txtHeroStage.setLabelTxt(TransitionUtil.GetQualityString(heroRefId, "+" + GeneralTable.Instance.CurrentMaxHeroRank));


            SetHeroModel();

            // The same heroRefId keys both the actor table and the level table.
            Actor actor = ActorTable.ActorsByKey(heroRefId);                //角色
            ActorLvl actorLvl = ActorLvlTable.ActorLvlsByKey(heroRefId);    //角色属性


            wnd.txtName.setLabelTxt(TransitionUtil.GetQualityString(heroRefId, SLGLanguageSqlite.instance.GetLanguage(actor.Name)));
            if (_m_wArmyType != null)
            {
                _m_wArmyType.setTexture(BizHero.GetArmyTypeSprite(actor.ArmyKindtype));
            }
            if (_m_wCampType != null)
            {
                _m_wCampType.setTexture(BizHero.GetCampTypeSprite(actor.ActorCampType));
            }
            wnd.txtCamp.setLabelTxt(BizHero.GetCampTypeDesc(actor.ActorCampType));
            wnd.txtStrength.setLabelTxt(actorLvl.Strength);
            wnd.txtIntellect.setLabelTxt(actorLvl.Intellect);
            wnd.txtPhysique.setLabelTxt(actorLvl.Physique);

            #region 主动技能
            // The entry taken is the last one in the active-skill id array, index Length minus 1,
            // even though the locals are named "first".
            SkillLevel firstActiveSkillLvl              = SkillLevelTable.SkillLevelsByKey(actorLvl.ActiveSkillId(actorLvl.ActiveSkillIdLength - 1));
            // The skill's numeric description arguments are turned into strings and then
            // substituted into the localized description through string.Format.
            string[] firstActiveSkillDescArgs           = new string[firstActiveSkillLvl.DescArgsLength];
            for(int i = 0; i < firstActiveSkillLvl.DescArgsLength; i++)
            {
                firstActiveSkillDescArgs[i]             = firstActiveSkillLvl.DescArgs(i).ToString();
            }
            // When the skill has no icon entry at index 0, both icon ids fall back to 0.
            _m_wActiveSkill.SetData(firstActiveSkillLvl.Icon(0)!=null?firstActiveSkillLvl.Icon(0).Value.MainId:0,firstActiveSkillLvl.Icon(0)!=null?firstActiveSkillLvl.Icon(0).Value.SubId:0,
                SLGLanguageSqlite.instance.GetLanguage(firstActiveSkillLvl.Name), string.Format(SLGLanguageSqlite.instance.GetLanguage(firstActiveSkillLvl.Desc), firstActiveSkillDescArgs), false, firstActiveSkillLvl.Level);
            #endregion
            #region ##皇帝技能##
            // val and per are declared outside the loop. If a skill's SciencePlusType matches no
            // case, the slot is formatted with the text left from an earlier slot, or with an
            // empty string for the first slot.
            string val = string.Empty;
            float per = 0;
            for (int i = 0; i < _m_wPassiveSkill.Count; ++i)
            {
                // Slots beyond the hero's emperor-skill count are hidden. Skills beyond the number
                // of slots are not shown.
                if (i < actorLvl.StratocracySkillListLength)
                {
                    StratocracySkill stratocracySkill = StratocracySkillTable.StratocracySkillsByKey(actorLvl.StratocracySkillList(i));
                    //##显示对应皇帝技能效果##
                    switch (stratocracySkill.SciencePlusType)
                    {
                        //@{*被动科技,对应PassiveSkill表*}
                        case EnumSciencePlusType.PassiveSkill:
                            // The buff row key is the skill id times 100 plus its level limit. For
                            // example, id 12 at limit 5 gives key 1205. The same key scheme is
                            // used in the two cases below.
                            PassiveSkillDoc passiveSkill = PassiveSkillDocTable.PassiveSkillDocsByKey(stratocracySkill.Id * 100 + stratocracySkill.ScienceLvLimt);
                            if (passiveSkill.BuffValueType == EnumBuffValueType.Percent)
                            {
                                // Percent values are stored scaled by 10000. A stored value of
                                // 1500 becomes 0.15, which the "P" format prints as a percentage
                                // with two decimals.
                                per = passiveSkill.Value / 10000f;
                                val = per.ToString("P");
                            }
                            else
                            {
                                int vInt = passiveSkill.Value;
                                val = vInt.ToString();
                            }
                            break;
                        //@{*Building},数值对应SLGBuildingBuff表*
                        case EnumSciencePlusType.BuildingBuff:
                            BuildingBuffDoc buildingBuff = BuildingBuffDocTable.BuildingBuffDocsByKey(stratocracySkill.Id * 100 + stratocracySkill.ScienceLvLimt);
                            if (buildingBuff.BuffValueType == EnumBuffValueType.Percent)
                            {
                                per = buildingBuff.BuffValue / 10000f;
                                val = per.ToString("P");
                            }
                            else
                            {
                                int vInt = buildingBuff.BuffValue;
                                val = vInt.ToString();
                            }
                            break;
                        //@{*随机事件,数值对应playerBuff表*}
                        case EnumSciencePlusType.PlayerBuff:
                            PlayerBuffDoc playerBuff = PlayerBuffDocTable.PlayerBuffDocsByKey(stratocracySkill.Id * 100 + stratocracySkill.ScienceLvLimt);
                            if (playerBuff.BuffValueType == EnumBuffValueType.Percent)
                            {
                                per = playerBuff.BuffValue / 10000f;
                                val = per.ToString("P");
                            }
                            else
                            {
                                int vInt = playerBuff.BuffValue;
                                val = vInt.ToString();
                            }
                            break;
                    }

                    // Each slot's introduction text is formatted with val as its only argument,
                    // and the slot is made visible after its data is set.
                    _m_wPassiveSkill[i].SetData(stratocracySkill.ScienceIcon(0).Value.MainId, stratocracySkill.ScienceIcon(0).Value.SubId, 
                        SLGLanguageSqlite.instance.GetLanguage(stratocracySkill.ScienceName), string.Format(SLGLanguageSqlite.instance.GetLanguage(stratocracySkill.ScienceIntroduce), val), false, 
                        stratocracySkill.ScienceLvLimt);
                    _m_wPassiveSkill[i].showWnd();
                }
                else
                {
                    _m_wPassiveSkill[i].hideWnd();
                }
            }
            #endregion
        }

        #endregion
    }
}
