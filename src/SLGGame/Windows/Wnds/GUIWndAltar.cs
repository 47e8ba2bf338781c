/*
 * Wires the four draw buttons to DrawCardMgr with an altar type and a count, and mirrors
 * DrawCardMgr and ItemMgr state into the panel. Showing the window registers a per-second timer
 * that redraws only the free-draw countdowns; hiding unregisters it and drops the altar effect. A
 * draw whose request is accepted hides the top, both sides and the show list, and PlayTopTween,
 * PlayBothSidesTween and SetGoListShow bring them back. _refresh reads the altar row with key 2,
 * the same row the reward button checks.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 祭坛：普通抽与高级抽（单抽、十连），免费抽的倒计时，高级抽累积的积分与积分奖励
    /// 抽卡后播放祭坛特效，结果界面（GUIWndAltarAcquire）关掉后祭坛的上方与两侧动画再放回来
    /// </summary>
    public class GUIWndAltar : SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>
    {
        /// <summary>祭坛特效（抽卡时播放）</summary>
        public ManekiObj altarSfx;

        public GUIWndAltar()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoAltar.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoAltar.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnOneNormalDraw, (_go) => _draw(EnumAltarType.Normal, DrawTimesType.eOnceTimes));
            ALUGUICommon.combineBtnClick(wnd.btnTenNormalDraw, (_go) => _draw(EnumAltarType.Normal, DrawTimesType.eTenTimes));
            ALUGUICommon.combineBtnClick(wnd.btnOneAdvanceDraw, (_go) => _draw(EnumAltarType.Senior, DrawTimesType.eOnceTimes));
            ALUGUICommon.combineBtnClick(wnd.btnTenAdvanceDraw, (_go) => _draw(EnumAltarType.Senior, DrawTimesType.eTenTimes));
            ALUGUICommon.combineBtnClick(wnd.btnReward, _onClickReward);
            ALUGUICommon.combineBtnClick(wnd.btnSkipEffect, _onClickSkipEffect);
        }

        protected override void _onShowWnd()
        {
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, _onSecond);
            // Every show starts with the skip button hidden and the show list visible, whatever a
            // previous draw left behind.
            ALUGUICommon.setGameObjEnable(wnd.btnSkipEffect, false);
            SetGoListShow(true);
            _refresh();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, _onSecond);
            // Dropping the effect here keeps a draw effect from outliving the window.
            _discardSfx();
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            _discardSfx();
        }

        /// <summary>
        /// 打开祭坛，并向服务器要最新的免费次数与积分
        /// </summary>
        public void OpenWnd()
        {
            // Shows the window with the manager's current values, then asks the server for fresh
            // ones.
            showWnd();
            Singleton<DrawCardMgr>.instance.Send_027_001_AltarInfo();
        }

        /// <summary>
        /// 祭坛上方（积分）的动画：_show 时出现并播放，否则收起
        /// </summary>
        public void PlayTopTween(bool _show)
        {
            if (null == wnd || null == wnd.tweenTop)
                return;
            ALUGUICommon.setGameObjEnable(wnd.tweenTop, _show);
            if (_show)
            {
                wnd.tweenTop.Play();
                // Refreshes so the top shows the current integral when it reappears.
                _refresh();
            }
        }

        /// <summary>
        /// 祭坛两侧（普通抽、高级抽）与遮罩的动画：_show 时出现并重播，否则收起
        /// </summary>
        public void PlayBothSidesTween(bool _show)
        {
            if (null == wnd)
                return;
            _playSide(wnd.tweenLeft, _show);
            _playSide(wnd.tweenRight, _show);
            _playSide(wnd.tweenDarkMask, _show);
            if (_show)
                _refresh();
        }

        /// <summary>
        /// 抽卡特效播放时隐藏、结果展示时显示的那些节点
        /// </summary>
        public void SetGoListShow(bool _show)
        {
            if (null == wnd || null == wnd.goShowList)
                return;
            for (int i = 0; i < wnd.goShowList.Count; i++)
                ALUGUICommon.setGameObjEnable(wnd.goShowList[i], _show);
        }

        private static void _playSide(DG.Tweening.DOTweenAnimation _tween, bool _show)
        {
            if (null == _tween)
                return;
            // Hiding only disables the object; showing also restarts the tween by its id, so it
            // plays from the start each time.
            ALUGUICommon.setGameObjEnable(_tween, _show);
            if (_show)
                _tween.DORestartById(_tween.id);
        }

        private void _draw(EnumAltarType _type, DrawTimesType _times)
        {
            // A refused request leaves the panel untouched; only an accepted one hides the parts
            // that make way for the draw effect.
            if (!Singleton<DrawCardMgr>.instance.Send_027_002_AltarHero(_type, _times))
                return;
            PlayTopTween(false);
            PlayBothSidesTween(false);
            SetGoListShow(false);
        }

        private void _onClickReward(GameObject _go)
        {
            AltarDoc _t_doc = AltarDocTable.AltarDocsByKey(2);
            // Below the threshold, only a tip is shown and no request is sent; for example,
            // integral 80 against a RewardPoint of 100.
            if (Singleton<DrawCardMgr>.instance.integral < _t_doc.RewardPoint)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("AltarNoIntegral"));
                return;
            }
            Singleton<DrawCardMgr>.instance.Send_027_003_AltarFetch();
        }

        private void _onClickSkipEffect(GameObject _go)
        {
            DrawCardFMS _t_fms = Singleton<DrawCardMgr>.instance.fms;
            // The FSM may be absent, but the effect and the skip button are cleared either way.
            if (null != _t_fms)
                _t_fms.SkipEffect();
            _discardSfx();
            ALUGUICommon.setGameObjEnable(wnd.btnSkipEffect, false);
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// Ticks each second while the window is shown, and redraws only the free-draw part.
        /// </summary>
        private void _onSecond(object _obj)
        {
            _refreshFree();
        }

        private void _discardSfx()
        {
            // Clearing the field after forceDiscard means a second call finds null and does
            // nothing.
            if (null != altarSfx)
                altarSfx.forceDiscard();
            altarSfx = null;
        }

        public void RefreshWnd()
        {
            // _refresh reads wnd without checking it, so its callers must make sure wnd exists.
            if (null == wnd)
                return;
            _refresh();
        }

        private void _refresh()
        {
            DrawCardMgr _t_mgr = Singleton<DrawCardMgr>.instance;
            AltarDoc _t_doc = AltarDocTable.AltarDocsByKey(2);

            //积分
            ALUGUICommon.setLabelTxt(wnd.txtIntegral, _t_mgr.integral);
            ALUGUICommon.setLabelTxt(wnd.txtIntegralLimit, _t_doc.RewardPoint);
            if (null != wnd.sliderIntegral)
                wnd.sliderIntegral.value = _t_doc.RewardPoint > 0 ? _t_mgr.integral / _t_doc.RewardPoint : 0;
            // The locked and opened reward markers are complementary: integral 80 with a
            // RewardPoint of 100 shows the locked one, and 100 or more shows the opened one.
            ALUGUICommon.setGameObjEnable(wnd.goUnOpenReward, _t_mgr.integral < _t_doc.RewardPoint);
            ALUGUICommon.setGameObjEnable(wnd.goOpenedReward, _t_mgr.integral >= _t_doc.RewardPoint);

            //普通抽：卷轴
            int _t_basicReel = ItemMgr.instance.GetItemCount(DmConstant.BasicAltarReelId);
            // Both labels come from GetBasicNeedCount with the basic reel count and draw counts of
            // 1 and 10.
            ALUGUICommon.setLabelTxt(wnd.txtNormalOneceDrawNum, ItemMgr.instance.GetBasicNeedCount(_t_basicReel, 1));
            ALUGUICommon.setLabelTxt(wnd.txtNormalTenDrawNum, ItemMgr.instance.GetBasicNeedCount(_t_basicReel, 10));

            //高级抽：卷轴够用卷轴，否则显示钻石价格
            bool _t_onceReel = ItemMgr.instance.IsEnough(DmConstant.SeniorAltarReelId, 1);
            bool _t_tenReel = ItemMgr.instance.IsEnough(DmConstant.SeniorAltarReelId, 10);
            // Each senior button shows either the reel cost or the diamond cost, never both; the
            // diamond prices are written even while they are hidden.
            ALUGUICommon.setGameObjEnable(wnd.goOnceReel, _t_onceReel);
            ALUGUICommon.setGameObjEnable(wnd.goOnceDiamond, !_t_onceReel);
            ALUGUICommon.setLabelTxt(wnd.txtOnceDiamond, _t_doc.Item2oncePrice);
            ALUGUICommon.setGameObjEnable(wnd.goTenReel, _t_tenReel);
            ALUGUICommon.setGameObjEnable(wnd.goTenDiamond, !_t_tenReel);
            ALUGUICommon.setLabelTxt(wnd.txtTenDiamond, _t_doc.Item2tenTimesPrice);

            // Also refreshes the free-draw part, so a full refresh never leaves stale countdowns.
            _refreshFree();
        }

        /// <summary>
        /// 免费抽：到时显示免费，没到显示倒计时
        /// </summary>
        private void _refreshFree()
        {
            if (null == wnd)
                return;
            DrawCardMgr _t_mgr = Singleton<DrawCardMgr>.instance;

            bool _t_normalFree = _t_mgr.IsNormalFree;
            ALUGUICommon.setGameObjEnable(wnd.txtNormalFree, _t_normalFree);
            ALUGUICommon.setGameObjEnable(wnd.goNormalOneDraw, !_t_normalFree);
            // The normal countdown also needs remaining normal times above 0; when none are left
            // and the draw is not free, neither the free text nor the countdown shows.
            ALUGUICommon.setGameObjEnable(wnd.txtRemainNormalTime, !_t_normalFree && _t_mgr.remainNormalTimes > 0);
            if (!_t_normalFree)
                ALUGUICommon.setLabelTxt(wnd.txtRemainNormalTime, TimeUtil.ConvertSecondsToFormatStringHMS(System.Math.Max(0, _t_mgr.remainNormalSec)));

            bool _t_seniorFree = _t_mgr.IsSeniorFree;
            ALUGUICommon.setGameObjEnable(wnd.goFree, _t_seniorFree);
            ALUGUICommon.setGameObjEnable(wnd.goOneDraw, !_t_seniorFree);
            // Unlike the normal countdown, the senior countdown shows whenever the senior draw is
            // not free.
            ALUGUICommon.setGameObjEnable(wnd.txtRemainFreeTime, !_t_seniorFree);
            if (!_t_seniorFree)
                ALUGUICommon.setLabelTxt(wnd.txtRemainFreeTime, TimeUtil.ConvertSecondsToFormatStringHMS(System.Math.Max(0, _t_mgr.remainSeniorSec)));
        }
    }
}
