/*
 * Drives one row of the team allocation screen: a hero icon, a soldier type, and a slider for how
 * many troops of that type the hero takes. Left and right buttons step through the soldier ids of
 * the hero's army kind. Slider moves and type switches update the shared pools on the
 * GUIWndTeamAllocate singleton through SetTeamCanUseArm and AddBackupsCanUseArm. They also
 * broadcast UPDATE_TEAMTROOPS_CHANGE with the change weighted by GetSingleArmyWeight. InitInfo
 * with a nonzero hero id must run before any button or redraw, because SetArmyInfo reads actorData
 * and the id list.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using static SLGGame.HeroModule;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndTeamAllocateItem : _ATALBasicUISubWnd<GUIMonoTeamAllocateItem>
    {
        private GUIWndHeroIconItem gUIWndHeroIconItem;
        private WCGGuiWndSprite armIcon;
        private WCGGuiWndSprite soldierFrameIcon;

        /// <summary>
        /// Set only by InitInfo for a nonzero hero; SetArmyInfo reads its ArmyKindtype.
        /// </summary>
        private Actor actorData;

        // 当前滑动条默认值
        private int selectNum;

        // 先前的滑动条值
        private int oldNum;

        // 滑动条最大值
        private float maxNum;

        private int _m_SoilderID;
        private int _m_HeroID;
        private int _m_Troop;

        /// <summary>
        /// Position of _m_SoilderID in _m_SoliderIDList, or -1 when FindIndex finds no match.
        /// </summary>
        private int _m_CurIndex;

        /// <summary>
        /// Filled in place by GetHeroArmyKindtypeSoliderID on every SetArmyInfo call.
        /// </summary>
        private List<int> _m_SoliderIDList;
        private GC2GS_ActorSoldierInfo _m_ActorSoldierInfo;

        public GUIWndTeamAllocateItem(GUIMonoTeamAllocateItem _wnd) : base(_wnd)
        {
            _m_SoliderIDList = new List<int>();
            _m_ActorSoldierInfo = new GC2GS_ActorSoldierInfo();
            gUIWndHeroIconItem = new GUIWndHeroIconItem(wnd.heroIconItem);
            armIcon = new WCGGuiWndSprite(wnd.imgSoldierIcon);
            soldierFrameIcon = new WCGGuiWndSprite(wnd.imgSoldierFrame);
        }


        protected override void _onWndInitDone()
        {
            // The buttons are wired once at init, while the slider listener is added on show and
            // removed on hide.
            ALUGUICommon.combineBtnClick(wnd.btnLeft, BtnLeftOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnRifht, BtnRifhtOnClick);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_SINGLESOLIDER, UpdateEquipsolider);
            wnd.sldQuantity.onValueChanged.AddListener(SliderSelectNum_OnValueChange);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_SINGLESOLIDER, UpdateEquipsolider);
            // RemoveAllListeners clears every listener on the slider, not only the one added in
            // _onShowWnd.
            wnd.sldQuantity.onValueChanged.RemoveAllListeners();
        }


        protected override void _onDiscard()
        {
            if (armIcon != null)
                armIcon.discard();
            if (soldierFrameIcon != null)
                soldierFrameIcon.discard();
            armIcon = null;
            soldierFrameIcon = null;
            if (gUIWndHeroIconItem != null)
            {
                gUIWndHeroIconItem.discard();
                gUIWndHeroIconItem = null;
            }
        }


        /// <summary>
        /// Reset only releases textures and keeps the sprite wrappers for reuse; _onDiscard
        /// destroys the wrappers.
        /// </summary>
        protected override void _onReset()
        {
            if (armIcon != null)
                armIcon.discardTexture();
            if (soldierFrameIcon != null)
                soldierFrameIcon.discardTexture();
        }

        #region 军队数量Silder相关
        private void SliderSelectNum_OnValueChange(float _value)
        {
            // The slider is normalized, so it maps back to a count. For example, with maxNum 100,
            // oldNum 30 and value 0.45, newNum is 45 and detail is 15.
            var newNum = Mathf.RoundToInt(_value * maxNum);
            var detail = newNum - oldNum;
            if (detail == 0)
                return;
            int usedArmNum = SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.GetBackupsCanUseArm(_m_SoilderID);
            // Only an increase is capped. If 10 can be drawn, detail becomes 10 and the label
            // shows 40, although the slider itself stays at 45.
            detail = Mathf.Min(detail, usedArmNum);// detail 不能 大于 usedArmNum
            // If an increase is asked for while nothing can be drawn, the slider snaps back.
            // Setting the value fires this handler again, and that pass gets detail 0 and returns.
            if (detail >= 0 && usedArmNum <= 0)
            {
               
                wnd.sldQuantity.value = oldNum / maxNum;
                return;
            }

            var iconNum = oldNum + detail;
            ALUGUICommon.setLabelTxt(wnd.txtHasSoldierQuantity, iconNum);

            var rate = Singleton<BattleTeamMgr>.instance.GetSingleArmyWeight(_m_SoilderID);
            float troopsChg = detail * rate;
            // oldNum must follow the applied count, so the next move's detail is measured from
            // what was really taken.
            oldNum = _m_Troop = iconNum;

            SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.AddBackupsCanUseArm(_m_SoilderID, detail);
            // The message carries the raw count change and the negated weighted change. For
            // example, detail 10 with weight 2 sends 10 and -20.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAMTROOPS_CHANGE, new SlgMsgTeamTroopsChg(detail, -troopsChg));
        }

        private void UpdateEquipsolider(object _objs)
        {
            // The payload is cast to AllotSoliderInfo. Only the row whose hero matches takes the
            // new soldier id and count, then redraws.
            var newData = (AllotSoliderInfo)_objs;
            if (_m_HeroID == newData.HeroID)
            {
                _m_SoilderID = newData.SoliderID;
                _m_Troop = newData.SoliderNum; ;
                SetArmyInfo(1);
            }
        }

        public void SetSoliderVale(int _soliderNum)
        {
            // Sets the count directly, with no pool update and no message. oldNum is set before
            // the slider, so the callback fired by the value change sees no difference. A maxNum
            // of 0 puts the slider at 0.
            _m_Troop = _soliderNum;
            selectNum = _soliderNum;
            oldNum = selectNum;
            wnd.sldQuantity.value = maxNum != 0 ? selectNum / maxNum : 0;
            ALUGUICommon.setLabelTxt(wnd.txtHasSoldierQuantity, _m_Troop);
        }
        #endregion
        //设置初始化信息
        public void InitInfo(BattleTeamInfo _teamInfo, int _heroID, int _equipID, int _troopNum)
        {
            _m_HeroID = _heroID;
            _m_SoilderID = _equipID;
            _m_Troop = _troopNum;

            // Hero id 0 marks an empty slot. Only the ids and count are stored; nothing is drawn
            // and actorData keeps its old value.
            if (_heroID != 0)
            {
                actorData = ActorTable.ActorsByKey(_heroID);
                DataHero dataHero = BizHero.GetDataHero(_heroID);
                gUIWndHeroIconItem.SetItemInfo(
                    dataHero.hero_id,
                    dataHero.Level,
                    dataHero.StarLevel
                    );
                // Auto-battle teams get a locked slider and a visible lock marker.
                wnd.sldQuantity.interactable = !_teamInfo.IsAutoBattleArmy;
                ALUGUICommon.setGameObjEnable(wnd.btnLock, _teamInfo.IsAutoBattleArmy);

                SetArmyInfo(1);
            }
        }

        private void SetArmyInfo(int _nextID)
        {
            var actor = ActorTable.ActorsByKey(_m_SoilderID);
            SoliderDoc soliderData = SoliderDocTable.SoliderDocsByKey(_m_SoilderID);
            ScienceItemModel scienceItemModel = Singleton<ScienceModel>.instance.GetCurrentScienceItemModelBySciencId(soliderData.LevelScienceId);

            StructGuildFlag frameIconData = StringUtil.GetArmyFrameTexture(actor.HeroQuality);
            var getTypeStr = SLGLanguageSqlite.instance.GetLanguage(actor.Name);
            // A null science model counts as level 0. A nonzero level is appended to the name, for
            // example level 3 gives the name followed by "+3".
            var strFinal = (scienceItemModel?.RefData.ScienceLv ?? 0) == 0 ? getTypeStr : StringUtil.StringBuild(getTypeStr, "+", scienceItemModel.RefData.ScienceLv);
            ALUGUICommon.setLabelTxt(wnd.txtSoldierType, TransitionUtil.GetHeroQualityString(actor.HeroQuality, strFinal));
            armIcon.setTexture(actor.Icon.Value.MainId, actor.Icon.Value.SubId);
            soldierFrameIcon.setTexture(frameIconData.MainId, frameIconData.SubId);

            maxNum = BizHero.GetMaxTroops(_m_HeroID);
            selectNum = _m_Troop;
            oldNum = selectNum;
            // oldNum is set before the slider, so the callback fired here gets detail 0 and
            // changes no pools. For example, 40 troops of 100 puts the slider at 0.4.
            wnd.sldQuantity.value = maxNum != 0 ? selectNum / maxNum : 0;

            ALUGUICommon.setLabelTxt(wnd.txtMaxSoldierQuantity, maxNum);
            ALUGUICommon.setLabelTxt(wnd.txtHasSoldierQuantity, _m_Troop);

            // The tip appears only when no army of this type is available and this row holds none.
            ALUGUICommon.setGameObjEnable(wnd.goTip, Singleton<BattleTeamMgr>.instance.GetCanUseArmy(soliderData)<=0 &&  _m_Troop==0);

            TransitionUtil.GetHeroArmyKindtypeSoliderID(actorData.ArmyKindtype, ref _m_SoliderIDList);
            _m_CurIndex = _m_SoliderIDList.FindIndex(x => x == _m_SoilderID);

            // The left button is hidden on the first id and the right button on the last id.
            var isMin = _m_SoilderID == _m_SoliderIDList[0];
            var isMax = _m_SoilderID == _m_SoliderIDList[_m_SoliderIDList.Count - 1];

            ALUGUICommon.setGameObjEnable(wnd.btnLeft, !isMin);
            if (isMax)
            {
                ALUGUICommon.setGameObjEnable(wnd.btnRifht, false);
            }
            else
            {
                // The right button's state comes from the lock check on the entry at _m_CurIndex +
                // _nextID, clamped to the list. With 4 ids, index 1 and _nextID 1, entry 2 is
                // checked.
                var nextIndex = Mathf.Clamp(_m_CurIndex + _nextID, 0, _m_SoliderIDList.Count - 1);
                var _curSoliderLock = TransitionUtil.SoliderIsLock(_m_SoliderIDList[nextIndex]);
                ALUGUICommon.setGameObjEnable(wnd.btnRifht, _curSoliderLock);
            }
            // The upgrade marker shows unless the current id is the one GetTopSolider returns for
            // this army kind.
            ALUGUICommon.setGameObjEnable(wnd.goArmsUp, TransitionUtil.GetTopSolider(actorData.ArmyKindtype) != _m_SoilderID);
        }

        private void BtnLeftOnClick(GameObject _go)
        {

            // Reverses the current type's entries by passing the negated troop count to both
            // pools, before the switch.
            SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.SetTeamCanUseArm(_m_SoilderID, -_m_Troop);
            SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.AddBackupsCanUseArm(_m_SoilderID, -_m_Troop);

            var rate1 = Singleton<BattleTeamMgr>.instance.GetSingleArmyWeight(_m_SoilderID);
            float Troop1 = _m_Troop * rate1;

            _m_SoilderID = _m_SoliderIDList[Mathf.Clamp(_m_CurIndex - 1, 0, _m_SoliderIDList.Count - 1)];
            var usedArmNum = SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.GetBackupsCanUseArm(_m_SoilderID);
            // The new type gets as many troops as the hero's cap and the pool allow. For example,
            // cap 100 and 60 available gives 60.
            var iconNum = (int)Mathf.Min(BizHero.GetMaxTroops(_m_HeroID), usedArmNum);

            SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.AddBackupsCanUseArm(_m_SoilderID, iconNum);

            var rate = Singleton<BattleTeamMgr>.instance.GetSingleArmyWeight(_m_SoilderID);
            float Troop = iconNum * rate;
            // Only the weighted difference is sent, with count change 0. For example, 50 old
            // troops at weight 1 and 60 new troops at weight 2 send -70.
            float troopsChg = Troop - Troop1;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAMTROOPS_CHANGE, new SlgMsgTeamTroopsChg(0, -troopsChg));


            SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.SetTeamCanUseArm(_m_SoilderID, iconNum);
            _m_Troop = iconNum;

             // Passing -1 makes the right button's lock check look at the entry before the new
             // index.
             SetArmyInfo(-1);


        }
        private void BtnRifhtOnClick(GameObject _go)
        {
            // The step goes through only when SoliderIsLock returns true for the next id.
            // Otherwise a localized tip is shown and no pool or field changes.
            var nextIndex = Mathf.Clamp(_m_CurIndex + 1, 0, _m_SoliderIDList.Count - 1);
            var _curSoliderLock = TransitionUtil.SoliderIsLock(_m_SoliderIDList[nextIndex]);
            var rate1 = Singleton<BattleTeamMgr>.instance.GetSingleArmyWeight(_m_SoilderID);
            float Troop1 = _m_Troop * rate1;
            if (_curSoliderLock)
            {

                // The same release, take and weighted message sequence as BtnLeftOnClick, but
                // moving one index forward.
                SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.SetTeamCanUseArm(_m_SoilderID, -_m_Troop);
                SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.AddBackupsCanUseArm(_m_SoilderID, -_m_Troop);

                _m_SoilderID = _m_SoliderIDList[nextIndex];
                var usedArmNum = SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.GetBackupsCanUseArm(_m_SoilderID);
                var iconNum = (int)Mathf.Min(BizHero.GetMaxTroops(_m_HeroID), usedArmNum);
                SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.AddBackupsCanUseArm(_m_SoilderID, iconNum);
                var rate = Singleton<BattleTeamMgr>.instance.GetSingleArmyWeight(_m_SoilderID);
                float Troop = iconNum * rate;
                float troopsChg = Troop - Troop1;
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAMTROOPS_CHANGE, new SlgMsgTeamTroopsChg(0, -troopsChg));

                SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.SetTeamCanUseArm(_m_SoilderID, iconNum);
                _m_Troop = iconNum;
                SetArmyInfo(1);
            }
            else
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SoldierLocked"));
            }
        }

        /// <summary>
        /// Fills and returns the same instance on every call, so a result kept from an earlier call
        /// is overwritten.
        /// </summary>
        public GC2GS_ActorSoldierInfo GetActorSoldierInfo()
        {
            _m_ActorSoldierInfo.setActorId(_m_HeroID);
            _m_ActorSoldierInfo.setQuanity(_m_Troop);
            _m_ActorSoldierInfo.setType(_m_SoilderID);

            return _m_ActorSoldierInfo;
        }

        public int GetSoldierID()
        {
            return _m_SoilderID;
        }

        public int GetTroop()
        {
            return _m_Troop;
        }
    }
}
