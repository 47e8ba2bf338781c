/*
 * Shows the result of an altar draw. OpenWnd stores the drawn items, the draw type and the bonus
 * exp, and _onShowWnd then fills the item grid, the exp display and the cost shown for drawing
 * again. Public methods drive the rest of the display: SetItemInit sets the integral bar from the
 * previous integral, SetHeroShow reveals one grid item with animation, effect and sound,
 * ShowSliderChange animates the bar toward the current integral, and ShowFinal toggles the closing
 * controls. The buttons close the window, claim the integral reward, or repeat the draw with the
 * same type and count, and each path adjusts tweens on GUIWndAltar. Effects spawned during the
 * reveal are kept in a list until the window hides.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using GC2GS;

namespace SLGGame
{
    public class GUIWndAltarAcquire : SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>
    {
        /// <summary>
        /// Created only when the prefab has monoGrid, and every use checks it for null.
        /// </summary>
        private GUIWndItemReceiveGrid wndGrid = null;
        /// <summary>
        /// The draw results passed to OpenWnd; their count also sets drawTimes.
        /// </summary>
        private List<GC2GS.GC2GS_ItemInfo> heroList = null;
        private RefData.EnumAltarType drawType = RefData.EnumAltarType.None;
        /// <summary>
        /// Extra exp from the draw; when it is 0, goExpStive is hidden.
        /// </summary>
        private int expStive = 0;
        /// <summary>
        /// Number of items drawn. A value of 1 is treated as a single draw, and any other count as
        /// a ten-times draw, both when pricing and when repeating the draw.
        /// </summary>
        private int drawTimes = 0;
        /// <summary>
        /// Effect objects handed back by ManekiMgr callbacks in SetHeroShow. They are
        /// force-discarded and cleared in _onHideWnd.
        /// </summary>
        private List<ManekiObj> effects = null;
        #region 生命周期和基础

        public GUIWndAltarAcquire() : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
            effects = new List<ManekiObj>();
            itemInfoList = new List<ItemReward>();
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoAltarAcquire.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoAltarAcquire.objName; }
        }

        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoGrid)
            {
                wndGrid = new GUIWndItemReceiveGrid(wnd.monoGrid);
            }
            
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
            // The close and sure buttons share OnClickClose, so they behave identically.
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSure, OnClickClose);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnReward, OnClickReward);
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnAgain, OnClickAgain);
        }

        protected override void _onShowWnd()
        {
            SetData();

            DrawCardMgr.instance.clickNormalDraw = false;
            
        }

        protected override void _onHideWnd()
        {
            // Effects are released only here, so effects from earlier reveals stay alive until the
            // window hides.
            for (var i=0;i<effects.Count;i++)
            {
                effects[i].forceDiscard();
            }
            effects.Clear();
        }

        protected override void _onReset()
        {
            
        }

        protected override void _onDiscard()
        {
            if (null != wndGrid)
                wndGrid.discard();
        }

        #endregion

        /// <summary>
        /// Hides first, then restores GUIWndAltar tweens according to the draw type. Activity draws
        /// restore none, Senior draws restore only the side tween, and other types (Normal, None)
        /// restore both the side and top tweens.
        /// </summary>
        private void OnClickClose(GameObject _go)
        {
            hideWnd();
            if (drawType != SLGGame.RefData.EnumAltarType.Activity)
            {
                GUIWndAltar.instance.PlayBothSidesTween(true);
                if (drawType != SLGGame.RefData.EnumAltarType.Senior)
                {
                    GUIWndAltar.instance.PlayTopTween(true);
                }
            }
        }

        /// <summary>
        /// The threshold is RewardPoint from AltarDoc key 2. Example: with 80 points and
        /// RewardPoint 100, it shows the AltarNoIntegral tip and leaves the window open. With 100
        /// or more points, it hides the window, plays the top tween with false, and sends the fetch
        /// request.
        /// </summary>
        private void OnClickReward(GameObject _go)
        {
            int curIntegral = DrawCardMgr.instance.integral;
            RefData.AltarDoc basicDoc = RefData.AltarDocTable.AltarDocsByKey(2);
            if (curIntegral < basicDoc.RewardPoint)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("AltarNoIntegral"));
                return;
            }

            hideWnd();
            GUIWndAltar.instance.PlayTopTween(false);
            DrawCardMgr.instance.Send_027_003_AltarFetch();
        }
        /// <summary>
        /// Repeats the draw with the same type and count. The window is hidden only when the send
        /// call returns true, so a refused draw leaves the results on screen. Activity draws use a
        /// separate request and skip the altar top tween.
        /// </summary>
        private void OnClickAgain(GameObject _go)
        {
            if (drawType == RefData.EnumAltarType.None)
                return;

            bool _isOpen = false;
            if(drawType == RefData.EnumAltarType.Activity)
                _isOpen = DrawCardMgr.instance.Send_028_015_ActivityAltarHero(drawTimes == 1 ? DrawTimesType.eOnceTimes : DrawTimesType.eTenTimes);
            else
                _isOpen = DrawCardMgr.instance.Send_027_002_AltarHero(drawType, drawTimes == 1 ? DrawTimesType.eOnceTimes : DrawTimesType.eTenTimes);

            if (_isOpen)
            {
                hideWnd();
                if (drawType != SLGGame.RefData.EnumAltarType.Activity)
                {
                    GUIWndAltar.instance.PlayTopTween(false);
                }
            }
        }
        /// <summary>
        /// 打开窗口，并设置参数
        /// </summary>
        public void OpenWnd(List<GC2GS.GC2GS_ItemInfo> _heroList, SLGGame.RefData.EnumAltarType _drawType,int _expStive)
        {
            // A null list is ignored and the window is not shown, so SetData never reads a null
            // heroList.
            if (null == _heroList)
                return;

            heroList = _heroList;
            drawType = _drawType;
            expStive = _expStive;
            drawTimes = _heroList.Count;
            showWnd();
        }

        private List<ItemReward> itemInfoList;
        /// <summary>
        /// Builds one ItemReward per drawn entry. An entry whose getQuanity() is -1 becomes a Hero
        /// item with count 1; all other entries keep what ItemReward built from them.
        /// </summary>
        void SetData()
        {
            if (null != wndGrid)
            {
                itemInfoList.Clear();
                for (int i = 0; i < heroList.Count; i++)
                {
                    ItemReward itemReward = new ItemReward(heroList[i]);
                    if(heroList[i].getQuanity() == -1)
                    {
                        itemReward.itemType = RefData.EnumItemType.Hero;
                        itemReward.count = 1;
                    }
                    itemInfoList.Add(itemReward);
                }
                wndGrid.SetDrawItemList(itemInfoList);
            }

            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtExpStive, expStive);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goExpStive, expStive != 0);

            RefData.AltarDoc doc = RefData.AltarDocTable.AltarDocsByKey(2);
            int oncePrice = doc.Item1oncePrice;
            RefData.AltarDoc tenDoc = RefData.AltarDocTable.AltarDocsByKey(2);
            int tenPrice = tenDoc.Item1tenTimesPrice;
            RefData.AltarDoc advanceOnce = RefData.AltarDocTable.AltarDocsByKey(2);
            int advanceOncePrice = advanceOnce.Item2oncePrice;
            RefData.AltarDoc advancetenDoc = RefData.AltarDocTable.AltarDocsByKey(2);
            int advanceTenPrice = advancetenDoc.Item2tenTimesPrice;
            string needDiamond = string.Empty;

            // The normal reel icon is visible only for Normal draws.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goNormalReel, drawType == RefData.EnumAltarType.Normal);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtNormalReel, ItemMgr.instance.GetBasicNeedCount(ItemMgr.instance.GetItemCount(DmConstant.BasicAltarReelId), drawTimes));
            // For Senior and Activity draws, the senior reel icon and the diamond icon exclude
            // each other. The reel shows when IsEnough reports enough SeniorAltarReelId for
            // drawTimes, and the diamond shows otherwise. Both stay hidden for Normal or None.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goAdvanceReel, (drawType == RefData.EnumAltarType.Senior || drawType == RefData.EnumAltarType.Activity) && ItemMgr.instance.IsEnough(DmConstant.SeniorAltarReelId, drawTimes));
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtAdvanceReel, ItemMgr.instance.GetBasicNeedCount(ItemMgr.instance.GetItemCount(DmConstant.SeniorAltarReelId), drawTimes));
			GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goDiamond, (drawType == RefData.EnumAltarType.Senior || drawType == RefData.EnumAltarType.Activity) && !ItemMgr.instance.IsEnough(DmConstant.SeniorAltarReelId, drawTimes));

            // With drawTimes 1, needCoin is Item2oncePrice; otherwise it is Item2tenTimesPrice.
            // The label is built by GetBasicNeedCount from the count of item id 1 and needCoin.
            int needCoin = (drawTimes == 1) ? advanceOncePrice : advanceTenPrice;
            needDiamond = ItemMgr.instance.GetBasicNeedCount(ItemMgr.instance.GetItemCount(1), needCoin);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtDiamond, needDiamond);
            // The again button is hidden when no draw type is set, matching the early return in
            // OnClickAgain.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnAgain, drawType != RefData.EnumAltarType.None);
        }

        /// <summary>
        /// time is the number of seconds since ShowSliderChange, and curIntegral is the
        /// interpolated value currently drawn on the bar.
        /// </summary>
        private float time = 0;
        private float curIntegral = 0;
        /// <summary>
        /// Resets time to 0 and subscribes OnUpdateIntegral to the per-frame UPDATE message to
        /// start a one-second bar animation.
        /// </summary>
        public void ShowSliderChange()
        {
            GUIWndAltar.instance.PlayTopTween(true);
            time = 0;

            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE, OnUpdateIntegral);
        }

        /// <summary>
        /// Adds the frame time, then lerps from preIntergral to integral. Mathf.Lerp clamps t to
        /// 0..1, so the frame that passes one second still draws the final value after
        /// unsubscribing. Example: pre 40, current 60 and time 0.5 give 50, and with RewardPoint
        /// 100 the slider shows 0.5.
        /// </summary>
        void OnUpdateIntegral(object _obj)
        {
            time += Time.deltaTime;
            if (time >= 1)
            {
                SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE, OnUpdateIntegral);
            }

            curIntegral = Mathf.Lerp(DrawCardMgr.instance.preIntergral, DrawCardMgr.instance.integral, time);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtIntegral, (int)curIntegral);
            RefData.AltarDoc doc = RefData.AltarDocTable.AltarDocsByKey(2);
            wnd.sliderIntegral.value = curIntegral / doc.RewardPoint;
        }

        /// <summary>
        /// Shows the pre-draw integral (preIntergral) against RewardPoint and toggles the reward
        /// icons; for example, 120 of 100 shows goOpenedReward. The int is divided by the float
        /// limit, so the slider gets a fraction rather than an integer quotient. Ends by hiding the
        /// closing controls through ShowFinal(false).
        /// </summary>
        public void SetItemInit()
        {
            RefData.AltarDoc doc = RefData.AltarDocTable.AltarDocsByKey(2);
            float dataIntegral = doc.RewardPoint;
            int curIntegral = DrawCardMgr.instance.preIntergral;
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtIntegral, curIntegral);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtIntegralLimit, dataIntegral);
            wnd.sliderIntegral.value = curIntegral / dataIntegral;
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goUnOpenReward, curIntegral < dataIntegral);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goOpenedReward, curIntegral >= dataIntegral);
            ShowFinal(false);
        }

        /// <summary>
        /// Reveals grid item _index: it shows the item and plays its Animation. Purple or orange
        /// quality also spawns effect 1004 or 1003 (system 6000) on the item for the clip's length,
        /// while red, gold and other qualities get none. Sound 20013 plays for every quality. Any
        /// exception in this block, such as an out-of-range index or a missing animation, is caught
        /// and logged instead of thrown.
        /// </summary>
        public void SetHeroShow(int _index)
        {
            if (null == wndGrid)
                return;
            try
            {
                wndGrid.ItemWndList[_index].showWnd();
                Animation anim = wndGrid.ItemWndList[_index].getGameObj().GetComponent<Animation>();
                if (null != anim)
                {
                    anim.Play();
                }

				switch (wndGrid.ItemWndList[_index].ItemRewardData.itemQuality)
				{
					case RefData.EnumQuality.purple:
						ManekiMgr.instance.PlaySfxByMS(wndGrid.ItemWndList[_index].getGameObj().transform.position, 6000, 1004, (ManekiObj _obj) =>
						{
							effects.Add(_obj);

						}, GarvaFen.EALUIWndLayer.NORMAL, wndGrid.ItemWndList[_index].getGameObj(), anim.clip.length);
						break;
					case RefData.EnumQuality.orange:
						ManekiMgr.instance.PlaySfxByMS(wndGrid.ItemWndList[_index].getGameObj().transform.position, 6000, 1003, (ManekiObj _obj) =>
						{
							effects.Add(_obj);

						}, GarvaFen.EALUIWndLayer.NORMAL, wndGrid.ItemWndList[_index].getGameObj(), anim.clip.length);
						break;
					case RefData.EnumQuality.red:
						break;
					case RefData.EnumQuality.gold:
						break;
					default:
						break;
				}
				PlayAudioMgr.instance.playOneShotClip(20013, wndGrid.ItemWndList[_index].getGameObj().transform);
            }
            catch
            {
                Debug.LogError("显示抽卡异常，控件为空或者控件上动画为空");
            }
        }

        /// <summary>
        /// Shows the current integral at once, without animation; the float cast keeps the slider
        /// ratio fractional.
        /// </summary>
        public void ShowBoxingDrawIntegralChange()
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtIntegral, DrawCardMgr.instance.integral);
            RefData.AltarDoc doc = RefData.AltarDocTable.AltarDocsByKey(2);
            wnd.sliderIntegral.value = (float)DrawCardMgr.instance.integral / doc.RewardPoint;
        }

        /// <summary>
        /// When _show is true, every goListShow object is shown, btnCollider is hidden, and
        /// goExpTips is shown only if a draw type is set. When _show is false, the reverse happens
        /// and goExpTips is always hidden.
        /// </summary>
        public void ShowFinal(bool _show)
        {
            for (int i = 0; i < wnd.goListShow.Count; i++)
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goListShow[i], _show);
            }

            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goExpTips, _show && (drawType != RefData.EnumAltarType.None));
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnCollider, !_show);
        }

    }
}
