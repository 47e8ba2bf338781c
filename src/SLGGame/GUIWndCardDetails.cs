/*
 * Shows a details panel for one item ID, resolving a hero-card shard to the hero card it builds
 * and filling in the description, army, camp and per-rank skill lines from the reference tables.
 * OpenWindow stores the item ID and an optional extra object, then calls showWnd. On show, the
 * window builds the list of objects handed to SetSLGGraphicRaycaster, refreshes the card, and
 * decides whether the hero-preview button is visible. The item slot wrapper is created once at
 * init, reset with the window and discarded with it. The object list is emptied on every hide.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 卡牌详情界面
    /// </summary>
    public class GUIWndCardDetails : SLGBasicUIWnd<GUIWndCardDetails, GUIMonoCardDetails>
    {
        /// <summary>
        /// Slot wrapper that draws the item icon. It exists only when the prefab has a monoItem, so
        /// every use is null-checked.
        /// </summary>
        GUIWndBackpackItem _m_wItem;

        /// <summary>
        /// Set only by OpenWindow. RefreshCard copies it into _m_vHeroID and may replace that copy
        /// with the shard's card ID, so this stays the raw item ID.
        /// </summary>
        private int _m_vItemID;
        private int _m_vHeroID;
        private GameObject noCloseGo;

        /// <summary>
        /// Objects passed to SetSLGGraphicRaycaster on show. It is filled either by
        /// SetNoCloseGameObjectList or by _onShowWnd itself.
        /// </summary>
        List<GameObject> noCloseGameObjectList;

        public GUIWndCardDetails():
            base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoCardDetails.assetPath; }

        }

        protected override string _monoObjName
        {
            get { return GUIMonoCardDetails.objName; }

        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }

        }

        protected override void _onWndInitDone()
        {
            if (null == wnd) {
                return;
            }

            if (null != wnd.monoItem) {
                _m_wItem = new GUIWndBackpackItem(wnd.monoItem);
            }
            // Created here so that _onShowWnd and _onHideWnd can read Count without a null check.
            noCloseGameObjectList = new List<GameObject>();
            ALUGUICommon.combineBtnClick(wnd.btnView, OnClickView);
        }

        protected override void _onShowWnd()
        {
            // The object given to OpenWindow is used only when no list was supplied through
            // SetNoCloseGameObjectList beforehand.
            if (noCloseGameObjectList.Count == 0 && null != noCloseGo)
            {
                noCloseGameObjectList.Add(noCloseGo);
            }

            // These two are appended on every show. _onHideWnd clears the list, so they do not
            // pile up across show/hide cycles.
            noCloseGameObjectList.Add(wnd.monoItem.btnSelect);
            noCloseGameObjectList.Add(wnd.btnView);
            SetSLGGraphicRaycaster(noCloseGameObjectList);

            RefreshCard();
            // The preview button appears only on the main stage, while the novice chapter reward
            // window is not shown and no tutorial is running.
            ALUGUICommon.setGameObjEnable(wnd.btnView,  _ATWCGBasicGameStage.curLANRARIAGameStageType == SLGStageType.MAIN && !SLGBasicUIWnd<GUIWndNoviceGuideChapterReward, GUIMonoNoviceGuideChapterReward>.instance.isShow && !Singleton<WCGGame>.instance.isInTutorial);
        }

        protected override void _onHideWnd()
        {
            if (noCloseGameObjectList.Count > 0)
            {
                noCloseGameObjectList.Clear();
            }
        }

        protected override void _onReset()
        {
            if (null != _m_wItem)
            {
                _m_wItem.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (null != _m_wItem) {
                _m_wItem.discard();
                _m_wItem = null;
            }
        }

        void OnClickView(GameObject _go)
        {
            // _m_vHeroID holds the hero ID after any shard conversion in RefreshCard, not the raw
            // item ID.
            GUIWndHeroInfoPreviewNEW.instance.OpenWnd(_m_vHeroID, null);
        }

        /// <summary>
        /// Replaces the whole list rather than appending. A null or empty argument leaves it empty,
        /// so the next show falls back to the OpenWindow object.
        /// </summary>
        public void SetNoCloseGameObjectList(List<GameObject> _objLists)
        {
            if(null == noCloseGameObjectList)
            {
                noCloseGameObjectList = new List<GameObject>();
            }
            noCloseGameObjectList.Clear();

            if (null != _objLists)
            {
                if (_objLists.Count > 0)
                {
                    noCloseGameObjectList.AddRange(_objLists);
                }
            }
        }

        void RefreshCard()
        {
            _m_vHeroID = _m_vItemID;
            ItemInfo _itemInfo = new ItemInfo(_m_vHeroID);
            // For a shard, the owned/needed count is shown first, and then the ID is switched to
            // the shard's CardId. Every later lookup uses the hero, while _itemInfo still
            // describes the shard.
            if (_itemInfo.itemRef.ItemType == EnumItemType.HeroCardShard) {
                HeroCardShard _heroCardShardRef = HeroCardShardTable.HeroCardShardsByKey(_m_vHeroID);
                ALUGUICommon.setLabelTxt(wnd.txtNum, Singleton<ItemMgr>.instance.GetStringItemCount(_m_vHeroID, _heroCardShardRef.NeedShard));
                _m_vHeroID = _heroCardShardRef.CardId;
            }

            // Stops before any skill or text fields are written. A shard's count label may already
            // have been set at this point.
            if (!ActorTable.ContainsKey(_m_vHeroID)) {
                Debug.LogError("沒有指定的英雄ID ： " + _m_vHeroID);
                return;
            }

            Actor _actorRef = ActorTable.ActorsByKey(_m_vHeroID);
            ActorLvl _actorLvlRef = ActorLvlTable.ActorLvlsByKey(_m_vHeroID);
            // The army entry is looked up in the same ActorTable, keyed by the hero's ArmyType.
            Actor _armyRef = ActorTable.ActorsByKey(_actorRef.ArmyType);

            if (null != _m_wItem) {
                _m_wItem.SetItemData(_itemInfo, true, true);
            }

            ALUGUICommon.setLabelTxt(wnd.txtDetail, SLGLanguageSqlite.instance.getLanguage(_itemInfo.itemRef.Des));
            ALUGUICommon.setLabelTxt(wnd.txtArmy, SLGLanguageSqlite.instance.getLanguage(_armyRef.ArmyKindtype.ToString()));
            ALUGUICommon.setLabelTxt(wnd.txtClamp, HeroModule.BizHero.GetCampTypeDesc(_actorRef.ActorCampType)); 

            int _maxSkillLv = TransitionUtil.GetMaxHeroSkillLv(_m_vHeroID);

            if (null != wnd.attrList) {
                // Runs over whichever is shorter, the hero's skill list or the UI slots. Slots
                // with no skill are hidden by the loop that follows.
                for(int i = 0; i < _actorLvlRef.StratocracySkillListLength && i < wnd.attrList.Count; i++)
                {
                    if (StratocracySkillTable.ContainsKey(_actorLvlRef.StratocracySkillList(i)))
                    {
                        StratocracySkill refData = StratocracySkillTable.StratocracySkillsByKey(_actorLvlRef.StratocracySkillList(i));
                        // The doc key packs the skill ID and level: skill 12 at max level 5 gives
                        // 12 * 100 + 5 = 1205.
                        int _skillID = _actorLvlRef.StratocracySkillList(i) * 100 + _maxSkillLv;

                        string _txt = string.Empty;
                        // Any other plus type leaves _txt empty, so the introduce text is
                        // formatted with an empty value.
                        switch (refData.SciencePlusType)
                        {
                            case EnumSciencePlusType.PassiveSkill:
                                PassiveSkillDoc plusRef = PassiveSkillDocTable.PassiveSkillDocsByKey(_skillID);
                                _txt = StringUtil.StringBuild(GetValueString(plusRef.BuffValueType, plusRef.Value));
                                break;
                            case EnumSciencePlusType.BuildingBuff:
                                BuildingBuffDoc buffRef = BuildingBuffDocTable.BuildingBuffDocsByKey(_skillID);
                                _txt = StringUtil.StringBuild(GetValueString(buffRef.BuffValueType, buffRef.BuffValue));
                                break;
                            case EnumSciencePlusType.PlayerBuff:
                                PlayerBuffDoc playerRef = PlayerBuffDocTable.PlayerBuffDocsByKey(_skillID);
                                _txt = StringUtil.StringBuild(GetValueString(playerRef.BuffValueType, playerRef.BuffValue));
                                break;
                            default:
                                break;
                        }

                        // A slot is shown only if GeneralTable defines a rank limit for its index.
                        // That rank is prefixed to the skill text.
                        if (GeneralTable.Instance.StratocracySkillLimitByRankLength > i)
                        {
                            ALUGUICommon.setLabelTxt(wnd.attrList[i], StringUtil.StringBuild(SLGLanguageSqlite.instance.getLanguage("HeroStage", GeneralTable.Instance.StratocracySkillLimitByRank(i)), " ", SLGLanguageSqlite.instance.getLanguage(refData.ScienceIntroduce, _txt)));
                            ALUGUICommon.setGameObjEnable(wnd.attrList[i], true);
                        }
                        else
                        {
                            ALUGUICommon.setGameObjDisable(wnd.attrList[i]);
                        }
                    }
                    else
                    {
                        ALUGUICommon.setGameObjDisable(wnd.attrList[i]);
                    }
                }

                // Hides the slots beyond the hero's skill count. When the skill list is longer
                // than attrList, this loop does nothing.
                for(int i = _actorLvlRef.StratocracySkillListLength; i < wnd.attrList.Count; i++)
                {
                    ALUGUICommon.setGameObjDisable(wnd.attrList[i]);
                }

                int _maxStartLv = TransitionUtil.GetMaxHeroStarLv(_m_vHeroID);

                // The star-level footnote is shown only when the hero has at least one skill.
                ALUGUICommon.setLabelTxt(wnd.txtEnd, _actorLvlRef.StratocracySkillListLength > 0 ? SLGLanguageSqlite.instance.getLanguage("StarSkillDescription", _maxStartLv) : string.Empty);
            }
        }

        private string GetValueString(EnumBuffValueType _type, int _value)
        {
            switch (_type)
            {
                case EnumBuffValueType.Percent:
                    // Integer division, so the stored value is in hundredths and any remainder is
                    // dropped: 1550 becomes "15%".
                    return StringUtil.StringBuild(_value / 100, "%");
                default:
                    break;
            }

            return _value.ToString();
        }

        /// <summary>
        /// The fields are set before showWnd so that _onShowWnd and RefreshCard read this call's
        /// values.
        /// </summary>
        public void OpenWindow(int _itemID, GameObject _noCloseGameObject = null, System.Action _action = null)
        {
            this._m_vItemID = _itemID;
            noCloseGo = _noCloseGameObject;
            showWnd(_action);
        }
    }
}
