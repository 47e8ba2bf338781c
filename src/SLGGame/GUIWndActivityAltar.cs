/*
 * Drives the activity altar draw window. It shows the draw door's countdown, the draw prices, the
 * door's display hero and the reward red dot, and it passes draw, pool, reward, recharge and shop
 * clicks to managers and other windows. OpenWnd stores the activity data and the manager's draw
 * door, then calls showWnd. _onShowWnd builds the screen through RefreshDynamic and
 * RefreshRemainTime and subscribes to currency, draw, timer and door messages, which _onHideWnd
 * unsubscribes. RefreshDynamic chains price setup, next-door calculation, scroll positioning and
 * RefreshDoor, and RefreshDoor loads the hero that OnLoadHeroCallback then lights or dims.
 * nextDoorType, existNextDoor and selectAltar are shared state written by OnCalNextDoor and
 * RefreshDoor and read by SetTips and OnLightUpHero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using SLGGame.RefData;
using System;
using Spine.Unity;

namespace SLGGame
{
    // 不可抽象
    public class GUIWndActivityAltar : SLGBasicUIWnd<GUIWndActivityAltar,GUIMonoActivityAltar>
    {
        /// <summary>
        /// Puts the window on the NORMAL layer and starts with the Normal door selected until
        /// OpenWnd or RefreshDoor replaces it.
        /// </summary>
        public GUIWndActivityAltar() : base(EALUIWndLayer.NORMAL)
        {
            selectDoorType = (int)RefData.EnumAltarType.Normal;
        }

        // rt
        private ActivityGroup activityData; // 外部数据
        private WCGGuiWndSprite _m_wIcon;
        /// <summary>
        /// Public so other code can set the draw effect; OnClickSkipEffect discards it and sets it
        /// back to null, so a second skip click does nothing.
        /// </summary>
        public ManekiObj altarSfx; // 圣契 表现特效

        /// <summary>
        /// Used as the key into the manager's activityAltarDic; RefreshDoor overwrites it before
        /// checking that the key exists.
        /// </summary>
        private int selectDoorType; //当前选中门的类型
        private ActivityAltar selectAltar; // 当前门
        private SkeletonGraphic skeletonGraphic; // 当前门英雄骨骼
        private Material material; // 骨骼材质
        private SpineActorMono spineMono; // 骨骼英雄脚本
        /// <summary>
        /// Reused buffer that OnClickCardPool clears and refills on every click before passing it
        /// to the card pool window.
        /// </summary>
        private List<ItemReward> itemList = new List<ItemReward>(); // 英雄列表
        private DateTime serverTime; // 服务器时间
        /// <summary>
        /// Whole seconds from GetDeltaTimeInSeconds, recomputed on every timer tick for the draw
        /// door only.
        /// </summary>
        private int seconds; // 剩余时间
        /// <summary>
        /// Stays at the Normal default whenever existNextDoor is false, so readers check
        /// existNextDoor before using it as a dictionary key.
        /// </summary>
        private int nextDoorType = (int)RefData.EnumAltarType.Normal; // 下一个门
        private bool existNextDoor = false; // 是否存在下一个门
        /// <summary>
        /// Scratch list kept as a field so OnCalNextDoor can sort the altars without allocating a
        /// new list each call.
        /// </summary>
        private List<ActivityAltar> tempAltarList = new List<ActivityAltar>();

        // ref
        protected override string _monoAssetPath { get { return GUIMonoActivityAltar.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoActivityAltar.objName; } }
        protected override ALResourceCore _resourceCore { get { return SLGGameResModule.instance; } }

        // event
        protected override void _onWndInitDone()
        {
            // imgIcon is optional, and _m_wIcon stays null without it, which is why reset and
            // discard test for null.
            if (null != wnd.imgIcon)
            {
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
            }

            ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnOnceDraw, OnClickOnceDraw);
            ALUGUICommon.combineBtnClick(wnd.btnTenDraw, OnClickTenDraw);
            ALUGUICommon.combineBtnClick(wnd.btnCradPool, OnClickCardPool);
            ALUGUICommon.combineBtnClick(wnd.btnReward, OnClickReward);
            ALUGUICommon.combineBtnClick(wnd.btnDiamond, OnClickDiamond);
            ALUGUICommon.combineBtnClick(wnd.btnSkipEffect, OnClickSkipEffect);
            ALUGUICommon.combineBtnClick(wnd.btnShop, OnClickShop);
        }
        protected override void _onShowWnd()
        {
            // Fills the screen once right away, because the subscribed messages only fire on later
            // changes.
            ALUGUICommon.setLabelTxt(wnd.txtTitle, SLGLanguageSqlite.instance.GetLanguage(activityData.refActivity.Name));
            RefreshDynamic(null);
            RefreshRemainTime(null);

            // Each handler is unregistered in _onHideWnd with the same delegate, so a hidden
            // window stops reacting to these messages.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshDynamic);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_DRAW, RefreshDynamic);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_DRAW_DOOR, RefreshDoor);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_DRAW_UPDATE, UpdateActivity);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_DRAW, OnRefreshDoor);
            SlgMsgSend.RegisterMsg(SlgMsgType.ACTIVITY_DRAW_SCORE, OnRefreshScore);
        }

        protected override void _onHideWnd()
        {          
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_CURRENCY_DIAMOND, RefreshDynamic);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_DRAW, RefreshDynamic);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, RefreshRemainTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_DRAW_DOOR, RefreshDoor);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_DRAW_UPDATE, UpdateActivity);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_DRAW, OnRefreshDoor);
            SlgMsgSend.UnregisterMsg(SlgMsgType.ACTIVITY_DRAW_SCORE, OnRefreshScore);

            // Puts the hero skeleton's tint back to white and its animation speed back to 1 so the
            // next show starts from a normal state.
            if (null != skeletonGraphic)
            {
                skeletonGraphic.material.color = Color.white;
                skeletonGraphic.timeScale = 1.0f;
            }
        }
        protected override void _onReset()
        {
            if (null != _m_wIcon)
            {
                // Reset only drops the texture and keeps the wrapper for reuse, while _onDiscard
                // releases the wrapper itself.
                _m_wIcon.discardTexture();
            }
        }
        protected override void _onDiscard()
        {
            if (null != _m_wIcon)
            {
                _m_wIcon.discard();
            }
            _m_wIcon = null;

            material = null;
        }
        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }
        private void OnClickOnceDraw(GameObject _go)
        {
            // The once and ten buttons send the same request and differ only in the DrawTimesType
            // passed.
            Singleton<DrawCardMgr>.instance.Send_028_015_ActivityAltarHero(DrawTimesType.Once);
        }
        private void OnClickTenDraw(GameObject _go)
        {
            Singleton<DrawCardMgr>.instance.Send_028_015_ActivityAltarHero(DrawTimesType.Ten);
        }
        private void OnClickCardPool(GameObject _go)
        {
            // Lists one ItemReward of count 1 per card in every library of the selected altar's
            // doc, so a hero found in two libraries appears twice; selectAltar must already be set
            // by RefreshDoor.
            itemList.Clear();
            AltarDoc altarDoc = AltarDocTable.AltarDocsByKey(selectAltar.altarRef.AltarId);
            for (int i = 0; i < altarDoc.AltarLibraryListLength; i++)
            {
                AltarLibraryDoc altarLibrary = AltarLibraryDocTable.AltarLibraryDocsByKey(altarDoc.AltarLibraryList(i));
                for (int j = 0; j < altarLibrary.ItemListLength; j++)
                {
                    StructHeroCard? structHeroCard = altarLibrary.ItemList(j);
                    // Value throws InvalidOperationException if the table returns no card at that
                    // index.
                    StructHeroCard structHero = structHeroCard.Value;
                    ItemReward itemReward = new ItemReward(structHero.ItemType, 1);
                    itemList.Add(itemReward);
                }
            }
            itemList.Sort(SortQuality);
            SLGBasicUIWnd<GUIWndActivityAltarCard, GUIMonoActivityAltarCard>.instance.OpenWnd(itemList, selectAltar);
        }
        private int SortQuality(ItemReward _item1, ItemReward _item2)
        {
            // Sorts by higher quality first, then by ascending refId; for example
            // (q3,id10),(q5,id20),(q5,id12) ends as (q5,id12),(q5,id20),(q3,id10).
            int order = _item2.itemQuality.CompareTo(_item1.itemQuality);
            if (order == 0)
            {
                order = _item1.refId.CompareTo(_item2.refId);
            }
            return order;
        }
        private void OnClickReward(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndActivityAltarReward, GUIMonoActivityAltarReward>.instance.OpenWnd(activityData);
        }
        private void OnClickDiamond(GameObject _go)
        {
            SLGBasicUIWnd<GuiWndRechargeGiftBagList, GuiMonoRechargeGiftBagList>.instance.showWnd(null);
        }
        private void OnClickSkipEffect(GameObject _go)
        {
            // Only acts while an effect is held: it destroys the effect, tells the draw state
            // machine to skip, and hides the skip button.
            if (null != altarSfx)
            {
                altarSfx.forceDiscard();
                altarSfx = null;
                Singleton<DrawCardMgr>.instance.fms.SkipEffect();
                ALUGUICommon.setGameObjDisable(wnd.btnSkipEffect);
            }
        }
        private void OnClickShop(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndShop, GUIMonoShop>.instance.OpenWindow(RefData.EnumShopType.Mystery);
        }
        // opt
        public void OpenWnd(ActivityGroup _activityData)
        {
            activityData = _activityData;
            // The manager's current draw door replaces any earlier selection, so the window always
            // opens on the draw door.
            selectDoorType = Singleton<ActivityMgr>.instance.drawDoorType;
            showWnd();
        }

        // 设置钻石资源栏数值
        private void SetDynamic()
        {
            // 单抽 金砖数量
            AltarDoc drawDocOnce = AltarDocTable.AltarDocsByKey((int)RefData.EnumAltarType.Senior);
            // All four prices come from the Senior altar row; the Item1 prices are reel counts and
            // the Item2 prices are diamond counts.
            int drawReelNumOnce = drawDocOnce.Item1oncePrice;
            // 十连抽 金砖数量
            AltarDoc drawDocTen = AltarDocTable.AltarDocsByKey((int)RefData.EnumAltarType.Senior);
            int drawReelNumTen = drawDocTen.Item1tenTimesPrice;
            // 单抽 钻石数量
            SLGGame.RefData.AltarDoc secltarDocOnce = RefData.AltarDocTable.AltarDocsByKey((int)RefData.EnumAltarType.Senior);
            int drawDiamondNumOnce = secltarDocOnce.Item2oncePrice;
            // 十连抽 钻石数量
            SLGGame.RefData.AltarDoc secltarDocTen = RefData.AltarDocTable.AltarDocsByKey((int)RefData.EnumAltarType.Senior);
            int drawDiamondNumTen = secltarDocTen.Item2tenTimesPrice;

            // The single and ten-draw buttons are checked separately; with a reel price of 1 for
            // once and 10 for ten and 5 reels held, the once button shows reels and the ten button
            // shows diamonds.
            bool reelOnceEnough = Singleton<ItemMgr>.instance.IsEnough(DmConstant.SeniorAltarReelId, drawReelNumOnce);
            // 金砖是否满足切换抽卡按钮
            ALUGUICommon.setGameObjEnable(wnd.goOnceReel, reelOnceEnough);
            ALUGUICommon.setGameObjEnable(wnd.goOnceDiamond, !reelOnceEnough);
            // 金砖是否满足切换抽卡按钮
            bool reelTenEnough = Singleton<ItemMgr>.instance.IsEnough(DmConstant.SeniorAltarReelId, drawReelNumTen);
            ALUGUICommon.setGameObjEnable(wnd.goTenReel, reelTenEnough);
            ALUGUICommon.setGameObjEnable(wnd.goTenDiamond, !reelTenEnough);

            // 抽卡钻石消耗
            string needDrawDiamondOnce = Singleton<ItemMgr>.instance.GetBasicNeedCount(Singleton<ItemMgr>.instance.GetItemCount(1), drawDiamondNumOnce, true);
            ALUGUICommon.setLabelTxt(wnd.txtOnceDiamond, needDrawDiamondOnce);
            string needDrawDiamondten = Singleton<ItemMgr>.instance.GetBasicNeedCount(Singleton<ItemMgr>.instance.GetItemCount(1), drawDiamondNumTen, true);
            ALUGUICommon.setLabelTxt(wnd.txtTenDiamond, needDrawDiamondten);

            ALUGUICommon.setLabelTxt(wnd.txtSeniorNum, Singleton<ItemMgr>.instance.GetItemCount(DmConstant.SeniorAltarReelId));
            ALUGUICommon.setLabelTxt(wnd.txtDiamond, StringUtil.UintConversion(Singleton<CurrencyMgr>.instance.GetItemAllValue(RefData.EnumItemType.Diamond)));
        }

        private void RefreshRemainTime(object _obj)
        {
            // The countdown always follows the manager's draw door, not the door currently
            // selected in the scroll view.
            serverTime = TimeUtil.GetCurrentTimeByClient();
            ActivityAltar activityAltar = null;
            if (Singleton<ActivityMgr>.instance.activityAltarDic.ContainsKey(Singleton<ActivityMgr>.instance.drawDoorType))
            {
                activityAltar = Singleton<ActivityMgr>.instance.activityAltarDic[Singleton<ActivityMgr>.instance.drawDoorType];
            }

            // With no altar for the draw door, the draw buttons, the reward button and the
            // countdown are hidden and the other-time panel is shown instead.
            if (null == activityAltar)
            {
                ALUGUICommon.setGameObjEnable(wnd.goBtn, false);
                ALUGUICommon.setGameObjEnable(wnd.btnReward, false);
                ALUGUICommon.setGameObjEnable(wnd.goOtherTime, true);
                ALUGUICommon.setGameObjEnable(wnd.goRemainTime, false);
                return;
            }

            // The cast to int drops any fraction, so 90.7 becomes 90, and any value at or below
            // zero shows the end text.
            seconds = (int)(TimeUtil.GetDeltaTimeInSeconds(activityAltar.endTime, serverTime));
            if (seconds <= 0)
            {
                ALUGUICommon.setLabelTxt(wnd.txtRemainTime, SLGLanguageSqlite.instance.GetLanguage("ActivityEndTips"));
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.txtRemainTime, SLGLanguageSqlite.instance.getLanguage("ActivityRemainingTime", TimeUtil.ConvertSecondsToStringByActivity(seconds, false)));
            }
        }

        private void OnCalNextDoor()
        {
            // Resets both fields on each call so a stale next door never survives when
            // drawDoorType is not 0 or when nothing is upcoming.
            nextDoorType = (int)RefData.EnumAltarType.Normal;
            existNextDoor = false;
            if (Singleton<ActivityMgr>.instance.drawDoorType == 0)
            {
                tempAltarList.Clear();
                tempAltarList.AddRange(Singleton<ActivityMgr>.instance.activityAltarDic.Values);
                // Sorted by beginTime ascending, the first altar beginning after now is the next
                // door; with begins on days 1, 3 and 5 and now on day 2, the day 3 door is chosen.
                tempAltarList.Sort(SortActivityTime);
                DateTime localDate = TimeUtil.GetCurrentTimeByClient();
                for (int i = 0; i < tempAltarList.Count; i++)
                {
                    if (tempAltarList[i].beginTime > localDate)
                    {
                        nextDoorType = (sbyte)tempAltarList[i].altarRef.AltarType;
                        existNextDoor = true;
                        break;
                    }
                }
            }
        }

        private void RefreshDynamic(object _obj)
        {
            SetDynamic();
            OnCalNextDoor();
            // With no draw door, the view centres on the next upcoming door, or on the Normal
            // default when none exists.
            int doorType = Singleton<ActivityMgr>.instance.drawDoorType == 0 ? nextDoorType : Singleton<ActivityMgr>.instance.drawDoorType;
            SetInitDoor(doorType);
            RefreshDoor(doorType);
        }

        //　容器里的item按照开放时间从小到大排序
        private int SortActivityTime(ActivityAltar _a1, ActivityAltar _a2)
        {
            int order = _a1.beginTime.CompareTo(_a2.beginTime);
            return order;
        }

        //　初始化门下标
        private void SetInitDoor(int _index)
        {
            EnhanceScrollView.Instance.SetInitIndex(_index);
        }

        private void RefreshDoor(object _obj)
        {
            // The payload must be a boxed int; any other type makes this unboxing throw
            // InvalidCastException.
            selectDoorType = (int)_obj;
            int drawDoorType = Singleton<ActivityMgr>.instance.drawDoorType;

            // A missing door logs an error and returns, leaving selectAltar at its previous value.
            if (!Singleton<ActivityMgr>.instance.activityAltarDic.ContainsKey(selectDoorType))
            {
                Debug.LogError("没有配置4个门信息， 当前门数量：" + Singleton<ActivityMgr>.instance.activityAltarDic.Count);
                return;
            }
            selectAltar = Singleton<ActivityMgr>.instance.activityAltarDic[selectDoorType];

            // 抽卡按钮与倒计时ui
            ALUGUICommon.setGameObjEnable(wnd.goBtn, selectDoorType == drawDoorType);
            ALUGUICommon.setGameObjEnable(wnd.btnReward, selectDoorType == drawDoorType);
            ALUGUICommon.setGameObjEnable(wnd.goRemainTime, selectDoorType == drawDoorType);
            ALUGUICommon.setGameObjEnable(wnd.goOtherTime, !(selectDoorType == drawDoorType));

            ALUGUICommon.setLabelTxt(wnd.txtOtherBeginTime, TimeUtil.GetDefiniteNormTimeFormat(TimeUtil.GetLocalTime(selectAltar.beginTimeStamp)));
            ALUGUICommon.setLabelTxt(wnd.txtOtherEndTime, TimeUtil.GetDefiniteNormTimeFormat(TimeUtil.GetLocalTime(selectAltar.endTimeStamp)));

            SetTips();

            // A new hero is loaded only when there is no spine yet or the displayed hero differs,
            // so scrolling between doors with the same hero does not reload it.
            if (null != spineMono)
            {
                if (spineMono.HeroID != selectAltar.altarRef.DisplayHeroId)
                {
                    Singleton<ActorExhibitionMgr>.instance.LoadSpineActor(selectAltar.altarRef.DisplayHeroId, wnd.goAvantar, false, OnLoadHeroCallback); 
                }
            }
            else
            {
                Singleton<ActorExhibitionMgr>.instance.LoadSpineActor(selectAltar.altarRef.DisplayHeroId, wnd.goAvantar, false, OnLoadHeroCallback);
            }
            SetRewardRed();
        }

        private void SetTips()
        {
            serverTime = TimeUtil.GetCurrentTimeByClient();
            Actor actor = ActorTable.ActorsByKey(selectAltar.altarRef.DisplayHeroId);
            string heroName = TransitionUtil.GetQualityString(selectAltar.altarRef.DisplayHeroId, SLGLanguageSqlite.instance.GetLanguage(actor.Name));
            // The hero name shows once the door has begun, or when the door begins together with
            // the next upcoming door; otherwise a coloured question-mark placeholder stands in.
            // The dictionary lookup only runs when existNextDoor is true, because of short-circuit
            // evaluation.
            string tempStr = selectAltar.beginTime <= serverTime || (existNextDoor && selectAltar.beginTime == Singleton<ActivityMgr>.instance.activityAltarDic[nextDoorType].beginTime ) ? heroName : "<color=#f4730bFF> ? ? ? </color>";
            // The altar's Tips entry is a language format key that takes the hero text as its
            // argument.
            ALUGUICommon.setLabelTxt(wnd.txtTips, SLGLanguageSqlite.instance.getLanguage(selectAltar.altarRef.Tips, tempStr));
            // 活动结束后隐藏
            ALUGUICommon.setGameObjEnable(wnd.goTips, (selectAltar.endTime > serverTime));
        }

        private void OnLoadHeroCallback(SpineActorMono _spineMono)
        {
            // The previous spine is cleared before the reference is replaced, so only one hero
            // stays on goAvantar.
            if (null != spineMono)
            {
                spineMono.Clear();
            }

            spineMono = _spineMono;

            // The next door is recalculated here because lighting depends on it and time may have
            // passed while the hero loaded.
            OnCalNextDoor();
            OnLightUpHero();
        }

        // 点亮英雄
        private void OnLightUpHero()
        {
            // A hero is lit when its door begins no later than the reference door, which is the
            // draw door or else the next upcoming one. With no upcoming door, or a draw door with no
            // altar in the list, every hero is lit.
            // For example, with the reference beginning on day 3, doors beginning on days 1 to 3
            // are lit and day 4 is dimmed.
            bool isLight = false;
            if (Singleton<ActivityMgr>.instance.drawDoorType == 0)
            {
                if (existNextDoor)
                {
                    // Reached only when existNextDoor is true, so nextDoorType was taken from an
                    // altar in the list.
                    ActivityAltar nextAltar = Singleton<ActivityMgr>.instance.activityAltarDic[nextDoorType];
                    isLight = selectAltar.beginTime <= nextAltar.beginTime;
                }
                else
                {
                    isLight = true;
                }
            }
            else
            {
                if (Singleton<ActivityMgr>.instance.activityAltarDic.ContainsKey(Singleton<ActivityMgr>.instance.drawDoorType))
                {
                    ActivityAltar activityAltar = Singleton<ActivityMgr>.instance.activityAltarDic[Singleton<ActivityMgr>.instance.drawDoorType];
                    isLight = selectAltar.beginTime <= activityAltar.beginTime;
                }
                else
                {
                    isLight = true;
                }
            }

            // Lighting is worked out first, but nothing is applied without a loaded spine; the
            // method only logs.
            if (null == spineMono)
            {
                Debug.LogError("spineMono == null");
                return;
            }

            spineMono.SetMaterialColor(isLight);
            spineMono.PlayEffect(isLight);
        }

        // 活动数据
        private void UpdateActivity(object _obj)
        {
            // Rebuilds prices, the selected door and the countdown together whenever the manager
            // reports new activity data.
            RefreshDynamic(null);
            RefreshRemainTime(null);
        }
        // 刷新门
        private void OnRefreshDoor(object _obj)
        {
            OnCalNextDoor();
            // After a draw, the hero is relit only when the selected door is the upcoming next
            // door; the tips always refresh.
            if (existNextDoor && (sbyte)selectAltar.altarRef.AltarType == nextDoorType)
            {
                OnLightUpHero();
            }
            SetTips();
        }
        // 刷新积分
        private void OnRefreshScore(object _obj)
        {
            SetRewardRed();
        }

        private void SetRewardRed()
        {
            bool isDraw = false;
            // The red dot shows as soon as any door state equals Pass, and stays hidden on an
            // empty state list.
            for (int i = 0; i < Singleton<ActivityMgr>.instance.activityAltarStateList.Count; i++)
            {
                if (Singleton<ActivityMgr>.instance.activityAltarStateList[i] == (int)ResultDoorState.Pass)
                {
                    isDraw = true;
                    break;
                }
            }
            ALUGUICommon.setGameObjEnable(wnd.goRewardRed, isDraw);
        }
    }
}
