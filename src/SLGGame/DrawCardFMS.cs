/*
 * Plays the client-side presentation of a card draw as a chain of states whose transitions fire on
 * one-shot trigger flags. SetData supplies the drawn items, the altar type and the fragment count,
 * and Init builds the states and transitions. After that, the machine moves whenever it is ticked
 * and an enter handler, a delayed task, a UI callback or SkipEffect has set the next trigger.
 * showIndex is shared by the card state and the return state to walk the item list. Both end
 * states stop the machine and set DrawCardMgr's canContinueClick again.
 */
using fsm;
using GarvaFen;
using GC2GS;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 状态机
    /// </summary>
    public class DrawCardFMS : FSMBase
    {
        /// <summary>
        /// Flow: draw effect, then result view, then showHeroCard and transferReturn alternate once
        /// per drawn item. Next comes transfer, which ends in integralChange: its transition also
        /// takes the over trigger that the draw types other than Senior set.
        /// </summary>
        protected DrawCardState playDrawEffecState;
        protected DrawCardState openDrawResultViewState;
        protected DrawCardState showHeroCardState;
        protected DrawCardState transferReturnState;
        protected DrawCardState transferState;
        protected DrawCardState integralChangeState;
        protected DrawCardState overState;

        protected DrawCardTransition openDrawResultViewTransition;
        protected DrawCardTransition showHeroCardTransition;
        protected DrawCardTransition transferReturnTransition;
        protected DrawCardTransition transferTransition;
        protected DrawCardTransition returnTransition;
        protected DrawCardTransition integralChangeTransition;
        protected DrawCardTransition overTransition;

		/// <summary>
		/// 奖励物品集合
		/// </summary>
		private List<GC2GS_ItemInfo> heroListData;

		/// <summary>
		/// 抽卡类型
		/// </summary>
		private RefData.EnumAltarType drawType;

        /// <summary>
        /// 抽卡获得的碎片
        /// </summary>
        private int expStive;

		/// <summary>
		/// 英雄显示索引
		/// </summary>
		private int showIndex = 0;

		/// <summary>
		/// 播放动画次数，只到达一定次数才会执行下一步
		/// </summary>
		private int playSfxCount = 0;

		/// <summary>
		/// 播放动画结束次数
		/// </summary>
		private int playedSfxCount = 0;

		/// <summary>
		/// 字符拼接后的参数1
		/// </summary>
		private string args1;

		/// <summary>
		/// 字符拼接后的参数2
		/// </summary>
		private string args2;

		private string tips;

		/// <summary>
		/// States are built before transitions and initState because both refer to the state
		/// objects that InitStateMachine creates. showIndex is reset so that a reused machine
		/// starts again from the first item, but playSfxCount and playedSfxCount keep their values.
		/// </summary>
		public override void Init()
        {
            base.Init();

            InitStateMachine();

            InitTransition();
            stateMachine.initState = playDrawEffecState;
			showIndex = 0;
        }

        /// <summary>
        /// 初始化状态机
        /// </summary>
        protected virtual void InitStateMachine()
        {
			playDrawEffecState = new DrawCardState("playDrawEffecState", stateMachine);
			playDrawEffecState.onEnter = PlayDrawEffecEnter;

            openDrawResultViewState = new DrawCardState("openDrawResultView", stateMachine);
            openDrawResultViewState.onEnter = OpenDrawResultViewEnter;
            openDrawResultViewState.onExit = OpenDrawResultViewExit;

            showHeroCardState = new DrawCardState("showHeroCardState", stateMachine);
            showHeroCardState.onEnter = ShowHeroCardEnter;

            transferReturnState = new DrawCardState("transferReturnState", stateMachine);
            transferReturnState.onEnter = TransferReturnEnter;

            transferState = new DrawCardState("transferState", stateMachine);
            transferState.onEnter = TransferEnter;

			integralChangeState = new DrawCardState("integralChangeState", stateMachine);
			integralChangeState.onEnter = IntegralChangeEnter;

			overState = new DrawCardState("overState", stateMachine);
			overState.onEnter = OverEnter;
		}

		/// <summary>
		/// 初始化状态转移
		/// </summary>
		protected virtual void InitTransition()
        {
			openDrawResultViewTransition = playDrawEffecState.to(openDrawResultViewState);
			showHeroCardTransition = openDrawResultViewState.to(showHeroCardState);
			transferReturnTransition = showHeroCardState.to(transferReturnState);
			returnTransition = transferReturnState.to(showHeroCardState);
			transferTransition = transferReturnState.to(transferState);
			integralChangeTransition = transferState.to(integralChangeState);
			overTransition = transferState.to(overState);

			// This predicate reads overTransition.trigger without clearing it, unlike the check on
			// the transition's own trigger, which consumes the flag.
			integralChangeTransition.when(() =>
			{
				return overTransition.trigger;
			});
		}

        private void PlayDrawEffecEnter(fsm.State _enter , fsm.State _Exit)
		{
			//按钮是否可用
			if (drawType == RefData.EnumAltarType.Activity)
			{
				// Activity draws use the activity altar window and advance as soon as their single
				// effect finishes, hiding the skip button again.
				ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndActivityAltar, GUIMonoActivityAltar>.instance.wnd.btnSkipEffect);
				Singleton<ManekiMgr>.instance.PlaySfxByMS(SLGBasicUIWnd<GUIWndActivityAltar, GUIMonoActivityAltar>.instance.wnd.goEffect.transform.position, 6000, 7, _obj => { SLGBasicUIWnd<GUIWndActivityAltar, GUIMonoActivityAltar>.instance.altarSfx = _obj; }, EALUIWndLayer.NORMAL, SLGBasicUIWnd<GUIWndActivityAltar, GUIMonoActivityAltar>.instance.wnd.goEffect, 0f, 6f, 4f, () =>
				{
					openDrawResultViewTransition.trigger = true;
					ALUGUICommon.setGameObjDisable(SLGBasicUIWnd<GUIWndActivityAltar, GUIMonoActivityAltar>.instance.wnd.btnSkipEffect);
				});
				return;
			}
			else
			{
				// If the regular altar window is missing, no effect plays and no trigger is set,
				// so the machine stays in this state.
				if (null == SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.wnd)
				{
					Debug.LogError("服务度抽卡类型发送错误：" + drawType.ToString());
					return;
				}

				// Both counters persist across entries, and only the callback that brings
				// playedSfxCount level with playSfxCount advances. For example, after two entries
				// the counts are 2 and 0, so the first callback (1 of 2) does nothing and the
				// second one (2 of 2) advances.
				playSfxCount++;
				ALUGUICommon.setGameObjEnable(SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.wnd.btnSkipEffect);
				Singleton<ManekiMgr>.instance.PlaySfxByMS(SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.wnd.goEffect.transform.position, 6000, 4, _obj => { SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.altarSfx = _obj; }, EALUIWndLayer.NORMAL, SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.wnd.goEffect, 1, SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.wnd.effectTime, SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.wnd.callbackTime, () =>
				{
					playedSfxCount++;
					if (playSfxCount == playedSfxCount)
					{
						openDrawResultViewTransition.trigger = true;
						ALUGUICommon.setGameObjDisable(SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.wnd.btnSkipEffect);
					}
					
				});
			}
		}

        /// <summary>
        /// Advances without waiting for the effect callback or the counters, and leaves the skip
        /// button as it is.
        /// </summary>
        public void SkipEffect()
		{
			openDrawResultViewTransition.trigger = true;
		}

		private void OpenDrawResultViewEnter(fsm.State _enter, fsm.State _Exit)
		{
            // The regular altar list is shown only for non-Activity types. The result window then
            // opens and the card state is triggered at once.
            if (drawType != RefData.EnumAltarType.Activity)
            {
                SLGBasicUIWnd<GUIWndAltar, GUIMonoAltar>.instance.SetGoListShow(true);
            }
			SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.OpenWnd(heroListData, drawType, expStive);
			showHeroCardTransition.trigger = true;
		}


        /// <summary>
        /// Runs as the machine leaves for the first hero card, so the result window's items are
        /// reset before any hero is shown.
        /// </summary>
        private void OpenDrawResultViewExit(fsm.State _enter, fsm.State _Exit)
        {
            SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.SetItemInit();
        }

		/// <summary>
		/// 为避免同一帧throw对象出来的时候有部分对象掉落到最底层，需要让他们之间停留一些时间，然后再显示。比如光歪。
		/// </summary>
		private void ShowHeroCardEnter(fsm.State _enter, fsm.State _Exit)
        {
            // When there is no item list the handler returns without a trigger, which leaves the
            // machine stuck in this state.
            if (heroListData == null)
            {
                Debug.LogError("抽卡数据不存在");
                return;
            }
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => 
			{ 
				SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.SetHeroShow(showIndex);
				int heroID = heroListData[showIndex].getItemId();
				var hero = RefData.ItemTable.ItemsByKey(heroID);
                // The transition is triggered directly for a single item or a quality below 3.
                // Otherwise, for example with quantity 2 and quality 3, the first-acquisition
                // window opens after 0.3 and its click triggers the transition.
                if (heroListData[showIndex].getQuanity() == 1 || (sbyte)hero.Quality < 3)
                {
                    transferReturnTransition.trigger = true;
                }
                else
                {
					ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
					{
						SLGBasicUIWnd<GUIWndFirstAcquisitionHero, GUIMonoFirstAcquisitionHero>.instance._m_dClickWndDelegate = () => { transferReturnTransition.trigger = true; };
						SLGBasicUIWnd<GUIWndFirstAcquisitionHero, GUIMonoFirstAcquisitionHero>.instance.OpenWnd(heroID);
					}),0.3f);
                }
				// The index is advanced in the same task that may set the trigger. The trigger is
				// only read on a later check, so TransferReturnEnter sees the updated index.
				showIndex++;
				ShowHorseRaceLamp(heroID);
			}), 0.5f);
		}

		/// <summary>
		/// 显示跑马灯
		/// </summary>
		/// <param name="_heroId"></param>
		private void ShowHorseRaceLamp(int _heroId)
		{
			var actorStaticData = RefData.ActorTable.ActorsByKey(_heroId);
			// Only heroes with quality 4 or above post a marquee message.
			if((sbyte)actorStaticData.HeroQuality < 4)
			{
				return;
			}

			// args1, args2 and tips are overwritten on every qualifying hero.
			args1 = Singleton<CharacterMgr>.instance.PlayerName;
			args2 = TransitionUtil.GetQualityString(_heroId, SLGLanguageSqlite.instance.GetLanguage(actorStaticData.Name));
			tips = SLGLanguageSqlite.instance.getLanguage("DrawCardSystemNotification",args1,args2);
			SLGBasicUIWnd<GUIWndHorseRaceLamp, GUIMonoHorseRaceLamp>.instance.InserMsg(tips);
		}

		private void TransferReturnEnter(fsm.State _enter, fsm.State _Exit)
		{
			// Example: with 3 items, the indices 1 and 2 loop back to the card state, and 3 moves
			// on to transfer.
			if(heroListData.Count == showIndex)
			{
				if(drawType == RefData.EnumAltarType.Senior)
                {
					SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.ShowSliderChange();
				}
				// The transfer trigger is delayed by 0.5, after the Senior slider change has
				// started.
				ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => 
				{
					transferTransition.trigger = true;
				}), 0.5f);
			}
			else
			{
				returnTransition.trigger = true;
			}
		}

        private void TransferEnter(fsm.State _enter, fsm.State _Exit)
        {
			// None shows the boxing integral change first. Senior sets the integral trigger and the
			// others the over trigger, which the integral transition also takes, so every type
			// ends in integralChange.
			switch (drawType) {
                case RefData.EnumAltarType.None:
                    {
						SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.ShowBoxingDrawIntegralChange();
						overTransition.trigger = true;
						break;
                    }
                case RefData.EnumAltarType.Normal:
                    {
						overTransition.trigger = true;
						break;
                    }
                case RefData.EnumAltarType.Senior:
                    {
						integralChangeTransition.trigger = true;
						break;
                    }
                default:
                    {
						overTransition.trigger = true;
						break;
                    }
			}
        }

        /// <summary>
        /// Shows the final view, then stops the machine and allows another draw click.
        /// </summary>
        private void IntegralChangeEnter(fsm.State _enter, fsm.State _Exit)
        {
			SLGBasicUIWnd<GUIWndAltarAcquire, GUIMonoAltarAcquire>.instance.ShowFinal(true);

            this.stateMachine.Stop();
			Singleton<DrawCardMgr>.instance.canContinueClick = true;
        }

        /// <summary>
        /// Stops the machine and allows another draw click, without showing the final view.
        /// </summary>
        private void OverEnter(fsm.State _enter, fsm.State _Exit)
        {
			Debug.LogError("over");
			this.stateMachine.Stop();
			Singleton<DrawCardMgr>.instance.canContinueClick = true;
        }

        /// <summary>
        /// Must be called before the machine reaches its states. The list is stored by reference
        /// and is indexed by showIndex.
        /// </summary>
        public void SetData(List<GC2GS_ItemInfo> _heroListData, RefData.EnumAltarType _drawType, int _expStive)
        {
			heroListData = _heroListData;
			drawType = _drawType;
            expStive = _expStive;
        }

        protected override void _onDiscard()
		{
			discard();
		}
    }
}
