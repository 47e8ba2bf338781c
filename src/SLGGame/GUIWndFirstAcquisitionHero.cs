/*
 * Popup shown when a hero is first obtained. OpenWnd stores the hero ref id and shows the window.
 * The show step then fills the skill sub-window and the hero preview for that id, plays an effect
 * and sound chosen by hero quality, and starts a per-second countdown. The window closes either
 * from the close button or after seven timer ticks, and both paths hide it and invoke
 * _m_dClickWndDelegate when it is set. Hiding discards the effect, clears ActorExhibitionMgr's
 * exhibition state and stops the timer.
 */
using System;
using UnityEngine;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 首次获得英雄弹窗（用于新手引导）
    /// </summary>
    public class GUIWndFirstAcquisitionHero : SLGBasicUIWnd<GUIWndFirstAcquisitionHero,GUIMonoFirstAcquisitionHero>
    {
        /// <summary>
        /// Seconds left before the popup closes by itself; reset to 7 on each show and when the
        /// countdown ends.
        /// </summary>
        private int stayDuration = 7;
		/// <summary>
		/// Length of the show animation clip. It is set on show only when wndAnimation has a clip
		/// named showAniName; otherwise it keeps its previous value.
		/// </summary>
		public float showAnimTime = 0;
        /// <summary>
        /// Optional callback run when the popup closes, whether by button or by timeout.
        /// </summary>
        public Action _m_dClickWndDelegate;
        private int heroRefId;
        private GUIWndSubHeroDetailInfo wndSkillInfo;
        private GUIWndSubHeroPreview wndHeroPreview;
        /// <summary>
        /// Effect handed back by PlayEffect's callback; discarded and set to null on hide.
        /// </summary>
        private ManekiObj effectObj = null;

        #region ---------------------------生命周期方法------------------------------

        /// <summary>
        /// 构造函数
        /// </summary>
        public GUIWndFirstAcquisitionHero():base(EALUIWndLayer.ADDITION)
        {

        }
        /// <summary>
        /// 返回游戏对象的路径
        /// </summary>
        protected override string _monoAssetPath
        {
            get { return GUIMonoFirstAcquisitionHero.assetPath; }
        }

        /// <summary>
        /// 返回脚本挂载的对象的名称
        /// </summary>
        protected override string _monoObjName
        {
            get { return GUIMonoFirstAcquisitionHero.objName; }
        }

        /// <summary>
        /// 返回当前资源模块
        /// </summary>
        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// 当窗口初始化完成时
        /// </summary>
        protected override void _onWndInitDone()
        {
            //注册事件
            if (null != wnd.monoSkillInfo)
            {
                wndSkillInfo = new GUIWndSubHeroDetailInfo(wnd.monoSkillInfo);
            }

            if (null != wnd.monoHero)
            {
                wndHeroPreview = new GUIWndSubHeroPreview(wnd.monoHero);
            }
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, OnClickClose);
        }

        /// <summary>
        /// 当显示窗口时
        /// </summary>
        protected override void _onShowWnd()
        {
            // Resetting here gives each opening the full 7 seconds, even if the previous opening
            // was closed early by the button.
            stayDuration = 7;
            PlayEffect();
            if (null != wndSkillInfo)
                wndSkillInfo.SetData(heroRefId);
            if (null != wndHeroPreview)
                wndHeroPreview.SetMaxLevelShow(heroRefId);
            SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, OnUpdateSecond);

            if(null != wnd.wndAnimation && null != wnd.wndAnimation.GetClip(wnd.showAniName))
			    showAnimTime = wnd.wndAnimation.GetClip(wnd.showAniName).length;
        }

        /// <summary>
        /// 当隐藏窗口时
        /// </summary>
        protected override void _onHideWnd()
        {
            if(effectObj != null)
            {
                effectObj.forceDiscard();
                effectObj = null;
            }

            //清除Actor的create状态
            ActorExhibitionMgr.instance.CleanActorExhibition();
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnUpdateSecond);
        }

        /// <summary>
        /// 当窗口被重置时
        /// </summary>
        protected override void _onReset()
        {

        }

        /// <summary>
        /// 当窗口被废弃时
        /// </summary>
        protected override void _onDiscard()
        {
         
        }
     
        #endregion

        /// <summary>
        /// Hides first, then runs the delegate.
        /// </summary>
        private void OnClickClose(GameObject _go)
        {
            hideWnd();

            if (_m_dClickWndDelegate != null)
                _m_dClickWndDelegate();
        }

        /// <summary>
        /// heroRefId must be set before showWnd because _onShowWnd and PlayEffect read it.
        /// </summary>
        public void OpenWnd(int _heroId)
        {
            heroRefId = _heroId;

            showWnd();
        }
        
        public void SetHeroAvatarShow(bool _isShow)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goHero, _isShow);
        }

        public void SetHeroInfoShow(bool _isShow)
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goHeroInfo, _isShow);
        }

        /// <summary>
        /// Effect id by hero quality: blue 1032, purple 1009, orange 1010, red 1011 and gold 1012.
        /// Any other quality keeps the default 1009. Every case uses system id 6000 under
        /// goEffectParent, and sound clip 20012 plays alongside.
        /// </summary>
        private void PlayEffect()
        {
			RefData.Actor heroinfo = RefData.ActorTable.ActorsByKey(heroRefId);
            int sysId = 6000;
            int effectId = 1009;
            switch (heroinfo.HeroQuality)
            {
				case RefData.EnumHeroQuality.blue:
					effectId = 1032;
					break;
				case RefData.EnumHeroQuality.purple:
					effectId = 1009;
                    break;
                case RefData.EnumHeroQuality.orange:
                    effectId = 1010;
                    break;
                case RefData.EnumHeroQuality.red:
                    effectId = 1011;
                    break;
                case RefData.EnumHeroQuality.gold:
                    effectId = 1012;
                    break;
                default:
                    break;
            }
            ManekiMgr.instance.PlaySfxByMS(Vector3.zero, sysId, effectId, (ManekiObj _obj) =>
            {
                effectObj = _obj;

            }, EALUIWndLayer.ADDITION, wnd.goEffectParent);
            PlayAudioMgr.instance.playOneShotClip(20012, wnd.goEffectParent.transform);
        }

        /// <summary>
        /// Decrements once per TimerInSecond tick. Starting from 7, the seventh tick reaches 0: it
        /// unregisters, resets the count to 7, runs the delegate and then hides. In this path the
        /// delegate runs before hideWnd, the opposite order from OnClickClose.
        /// </summary>
        void OnUpdateSecond(object _obj)
        {
            stayDuration--;
            if(stayDuration <= 0)
            {
                stayDuration = 7;
                SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, OnUpdateSecond);
                if (_m_dClickWndDelegate != null)
                    _m_dClickWndDelegate();
                hideWnd();
            }
        }
    }
}
