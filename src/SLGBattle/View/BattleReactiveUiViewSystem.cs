/*
 * Keeps the battle screen in step with the logic battle entity by registering as a listener for
 * its HP, SP, battle state, battleground, global skill, city wall and skill-release events, and
 * turning each event into calls on the battle window. While the battle runs, Execute refreshes the
 * countdown clock, and HP events trim a leader's soldiers by HP bands read from GeneralTable. When
 * the state turns to Over, it works out stars and commits the level, or queues a delayed result
 * screen chosen by stage type. The nested tasks run on ALMonoTaskMgr and repeat by queuing
 * themselves again for the next frame. Initialize must run before any event arrives, and TearDown
 * detaches the listeners.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using Entitas;
using SLGGame;
using SLGGame.RefData;
using TrueSync;
using UnityEngine;

namespace SLGBattle.View
{
	public class BattleReactiveUiViewSystem : IExecuteSystem, IInitializeSystem, ITearDownSystem, IActorHpListener, IActorSpListener, IBattleGroundStateListener, IBattleStateListener, IAttackerGSSwitchListener, ICityWallRemovedListener, ISkillReleaseSwitchListener
	{
		/// <summary>
		/// Runs its callback once: the field is nulled after the call, so any later deal call does
		/// nothing. It is scheduled with addLaterMonoTask, so the result screen opens after a
		/// delay.
		/// </summary>
		class DelayVictoryTask : _IALBaseMonoTask
		{
			private Action _m_CallBack;

			public DelayVictoryTask(Action _callBack)
			{
				_m_CallBack = _callBack;
			}

			public void deal()
			{
				if ( _m_CallBack != null )
				{
					_m_CallBack.Invoke();
					_m_CallBack = null;
				}
			}
		}

		/// <summary>
		/// A five-second timeout for the level-commit reply. It re-queues itself every frame and
		/// stops as soon as the owning system's _isServerRevert flag turns true.
		/// </summary>
		class LostConnectionTime : _IALBaseMonoTask
		{
			private float _m_Time;
			private BattleReactiveUiViewSystem _m_View;

			public LostConnectionTime( BattleReactiveUiViewSystem _view )
			{
                _m_View = _view;
                _m_Time = 5f;
			}
			
			public void deal()
			{
				// BattleOverCallBack sets this flag when the server answers. Returning without
				// re-queuing ends the task.
				if(_m_View._isServerRevert) return;

				// Time.deltaTime is scaled, but OnBattleState sets Time.timeScale to 1 before this
				// task starts, so the countdown follows real time.
				_m_Time -= Time.deltaTime;
				if( _m_Time <= 0 )
				{
					if( !_m_View._isServerRevert )
					{
						// Shown once when the timer runs out. No re-queue follows, so the task
						// ends here and the retry button is the only way on.
						var str = SLGGame.SLGLanguageSqlite.instance.GetLanguage("#LoginConnectionServerFailTip");
						SLGGame.WCGPMesMgr.instance.showOneBtnMes(str,
							SLGGame.SLGLanguageSqlite.instance.getLanguage("#retry"), () =>
							{
								SLGGame.WCGLSClientListener.instance.RetryLogin();
							});
					}
				}
				else
				{
					ALMonoTaskMgr.instance.addNextFrameTask(this);
				}
			}
		}

		/// <summary>
		/// Drives the two skill countdowns in the battle window from the time the attacker's global
		/// skill was opened. Each flag latches once its setter reports done, and the task keeps
		/// re-queuing until both have latched.
		/// </summary>
		class SkillCountdownTask : _IALBaseMonoTask
		{
			private LogicContext _m_Logic;
			private bool         _m_IsSkill1Over;
			private bool         _m_IsSkill2Over;
			
			public SkillCountdownTask( LogicContext _logic )
			{
                _m_Logic        = _logic;
                _m_IsSkill1Over = false;
				_m_IsSkill2Over = false;
			}
			
			public void deal()
			{
				// Without a battle state, or once the battle is over, the task returns without
				// re-queuing, so its countdowns stop.
				if (_m_Logic == null || !_m_Logic.hasBattleState || _m_Logic.battleState.BattleState == BattleState.Over )
				{
					return;
				}

				// Elapsed logic time since the open, e.g. time 42 with an open time of 30 passes
				// 12 seconds to both setters.
				FP timer = _m_Logic.time.Time - _m_Logic.attackerGSSwitch.AttackerOpenTime;
				if (!_m_IsSkill1Over)
				{
					_m_IsSkill1Over = GUIWndBattle.instance.SetSkill1Countdown((float)timer);
				}
				
				if (!_m_IsSkill2Over)
				{
					_m_IsSkill2Over = GUIWndBattle.instance.SetSkill2Countdown((float)timer);
				}

				if (!_m_IsSkill2Over || !_m_IsSkill1Over)
				{
                    ALMonoTaskMgr.instance.addNextFrameTask(this);
				}
			}
		}

		/// <summary>
		/// Waits 1.2 scaled seconds after the battle window opens, then sends the tutorial
		/// enter-adventure message once.
		/// </summary>
		class DelayInTheWar : _IALBaseMonoTask
		{
			private float _m_Time;
			
			public DelayInTheWar()
			{
                _m_Time = 1.2f;
			}
			
			public void deal()
			{
				_m_Time -= Time.deltaTime;
				if (_m_Time <= 0)
				{
					SlgMsgSend.SendMsg(SlgMsgType.TUTORIAL_ENTER_ADVENTURE, null);
				}
				else
				{
					ALMonoTaskMgr.instance.addNextFrameTask(this);
				}
			}
		}
        
        private LogicContext            _m_logic;
        private Contexts                _m_Contexts;
        /// <summary>
        /// Holds the most recently scheduled result task. Each end-of-battle path replaces it.
        /// </summary>
        private DelayVictoryTask        _m_delayVictoryTask;
        private DelayInTheWar           _m_DelayInTheWar;
        private LostConnectionTime      _m_LostConnectionTask;
        /// <summary>
        /// Star rating worked out in OnBattleState on a victory and read later by LevelWinCallBack.
        /// </summary>
        private int                     _m_CurStar;
        /// <summary>
        /// Last whole number of seconds shown on the clock, so the window is only updated when that
        /// number changes.
        /// </summary>
        private int                     _m_OldTime;
        /// <summary>
        /// Halo keys active for the defending heroes on the current battleground; GetTeamHaloList
        /// clears and refills it.
        /// </summary>
        private List<int>               _m_EnemyHalo  = new List<int>();
        private List<int>               _m_MyHalo     = new List<int>();
        /// <summary>
        /// True when the local player is not the defender. It picks which side's hero bars, SP and
        /// skills are shown, and is set in OpenCallBack.
        /// </summary>
        private bool                    _m_isAttackerIsMy = true;
        /// <summary>
        /// Army size first seen for each leader, so later losses scale from the starting count and
        /// not from what is left.
        /// </summary>
        private Dictionary<LogicEntity, int> _m_ArmyInitCount = new Dictionary<LogicEntity, int>();
        /// <summary>
        /// Reset to false just before the level commit and set to true by BattleOverCallBack;
        /// LostConnectionTime reads it.
        /// </summary>
        public bool                     _isServerRevert;
        
        public BattleReactiveUiViewSystem(Contexts _contexts)
        {
	        _m_logic    = _contexts.logic;
	        _m_Contexts = _contexts;
        }

        public void Initialize()
        {
	        // Every listener is attached to the single battle entity, so events only arrive after
	        // this runs.
	        _m_logic.battleEntity.AddBattleStateListener(this);
	        _m_logic.battleEntity.AddActorHpListener(this);
	        _m_logic.battleEntity.AddActorSpListener(this);
	        _m_logic.battleEntity.AddBattleGroundStateListener(this);
	        _m_logic.battleEntity.AddAttackerGSSwitchListener(this);
	        _m_logic.battleEntity.AddCityWallRemovedListener(this);
	        _m_logic.battleEntity.AddSkillReleaseSwitchListener(this);
	        // Starts the attribute snapshot with empty attacker and defender lists. On a victory,
	        // OnBattleState appends to the attacker list and sends both lists in the commit.
	        _m_Contexts.view.ReplaceCheckEnumAttrView(new List<CheckAttrValue>(6), new List<CheckAttrValue>(6));
        }

        public void TearDown()
        {
	        // Each listener is removed only if present, so TearDown can run even when Initialize
	        // did not finish.
	        if ( _m_logic.battleEntity.hasBattleStateListener )
	        {
		        _m_logic.battleEntity.RemoveBattleStateListener(this);
	        }
	        
	        if ( _m_logic.battleEntity.hasActorHpListener )
	        {
		        _m_logic.battleEntity.RemoveActorHpListener();
	        }
	        if ( _m_logic.battleEntity.hasActorSpListener )
	        {
		        _m_logic.battleEntity.RemoveActorSpListener();
	        }
	        if ( _m_logic.battleEntity.hasBattleGroundStateListener )
	        {
		        _m_logic.battleEntity.RemoveBattleGroundStateListener();
	        }
	        if ( _m_logic.battleEntity.hasAttackerGSSwitchListener )
	        {
		        _m_logic.battleEntity.RemoveAttackerGSSwitchListener();
	        }
	        if ( _m_logic.battleEntity.hasCityWallRemovedListener )
	        {
		        _m_logic.battleEntity.RemoveCityWallRemovedListener();
	        }
	        if ( _m_logic.battleEntity.hasSkillReleaseSwitchListener )
	        {
		        _m_logic.battleEntity.RemoveSkillReleaseSwitchListener();
	        }
        }
        //超时作战
        public void Execute()
        {
	        // Runs only while the battle is Doing. The remaining time is truncated, e.g. 59.7
	        // seconds shows 59, and the window is updated only when that whole number changes, not
	        // every frame.
	        if(_m_logic.battleState.BattleState != BattleState.Doing) return;
	        var timeLeft = _m_logic.time.BattleMaxDuration - _m_logic.time.Time;
	        if ( _m_OldTime != (int)timeLeft )
	        {
		        _m_OldTime = (int) timeLeft;
		        GUIWndBattle.instance.UpdateBattleTime((int)timeLeft);
	        }
        }

        //打开界面时的回调
        void OpenCallBack()
        {
	        // Starts on battleground 1. Later changes come through OnBattleGroundState.
	        GUIWndBattle.instance.SetBattlegroundShow(1,_m_logic.battle.MaxBattleNum);
	        var cityEntitys = _m_logic.GetEntitiesWithActorType(EnumActorType.BUILDING);
	        GUIWndBattle.instance.SetHasCityShow(!(cityEntitys.Count  == 0));
	        // Decides the local side: being anything other than the defender counts as being the
	        // attacker.
	        _m_isAttackerIsMy = _m_logic.battle.DefenceInfo.PlayerID != Singleton<CharacterMgr>.instance.PlayerId;

	        // Attacker heroes are looked up on battleground 0. Defender heroes are looked up per
	        // battleground, starting at 1.
	        var myEntitys =   _m_logic.GetEntitiesWithActorMark(_m_Contexts.meta.service.I.SkillUtils.GetActorTypeMark((int)Comp.Attacker, 0, (int)EnumActorType.HERO));
	        // Names, skills and halos need both player records; without them only the hero items
	        // are set up.
	        if ( _m_logic.battle.AttackInfo != null && _m_logic.battle.DefenceInfo != null )
	        {
		        GUIWndBattle.instance.SetPlayerName(_m_logic.battle.AttackInfo.PlayerName,_m_logic.battle.DefenceInfo.PlayerName);
		        // The skill buttons get the local side's two player skills.
		        if ( _m_isAttackerIsMy )
                {
	                GUIWndBattle.instance.InitPlayerSkill( _m_logic.playerSkillMessage.Attacker.SkillInfo1, _m_logic.playerSkillMessage.Attacker.SkillInfo2 );
                }
		        else
		        {
	                GUIWndBattle.instance.InitPlayerSkill( _m_logic.playerSkillMessage.Defender.SkillInfo1, _m_logic.playerSkillMessage.Defender.SkillInfo2 );
		        }
                GUIWndBattle.instance.SetPlayerHalo(_m_logic.battle.AttackInfo.PlayerItemID,_m_logic.battle.DefenceInfo.PlayerItemID);

                GetTeamHaloList(ref _m_MyHalo, myEntitys);
                GUIWndBattle.instance.MyEnemyHalo(_m_MyHalo);

                InitEnemyHalo(1);
	        }

	        // Hero portraits show the local side: defender heroes on battleground 1, or attacker
	        // heroes on battleground 0.
	        if ( !_m_isAttackerIsMy )
	        {
		        var enemyEntivity = _m_logic.GetEntitiesWithActorMark(_m_Contexts.meta.service.I.SkillUtils.GetActorTypeMark((int)Comp.Defender, 1, (int)EnumActorType.HERO ));
		        InitHeroItem(enemyEntivity);
	        }
	        else
	        {
		        InitHeroItem(myEntitys);
	        }
	        // Queued last, after the window is filled in, so the tutorial message fires 1.2
	        // seconds after opening.
	        ALMonoTaskMgr.instance.addMonoTask( new DelayInTheWar() );
        }

        //初始化头像
        private void InitHeroItem( HashSet<LogicEntity> _actorEntities )
        {
	        // Each hero gets a portrait slot by team index with its table data. The SP starts at 0
	        // when the entity has no SP component.
	        foreach ( var entity in _actorEntities )
	        {
		        var actor = ActorTable.ActorsByKey( entity.actorInstance.ActorRef.Id );
		        var sp = entity.hasActorSp ? entity.actorSp.Sp : (FP)0;
		        GUIWndBattle.instance.InitHeroItem( entity.actorInstance.InstanceId, entity.actorInstance.TeamIndex, (uint)sp, actor );
	        }
        }
        
        /// <summary>
        /// Sums current HP, not maximum HP, over heroes of one side on one battleground. Null
        /// entries are skipped and an empty set gives 0.
        /// </summary>
        private FP GetCompHp( Comp _comp, int _battlegroundID )
        {
	        var entitys = _m_logic.GetEntitiesWithActorMark(_m_Contexts.meta.service.I.SkillUtils.GetActorTypeMark((int)( _comp ),_battlegroundID,(int)EnumActorType.HERO));
	        var maxHp = (FP)0;
	        foreach (var c in entitys)
	        {
		        if ( c != null )
		        {
			        maxHp += c.actorHp.Hp;
		        }
	        }

	        return maxHp;
        }

        //士兵数量减少
        private void ArmyOnActorHp( LogicEntity _entity, FP _hpRate )
        {
            //统帅反向查找自己的士兵
            var entity = _m_logic.GetEntityWithActorInstanceInstanceId( _entity.actorInstance.InstanceId );
            // Only heroes that still lead soldiers are handled.
            if ( entity == null || !entity.hasSubordinate )
            {
	            return;
            }

            // At zero HP every soldier still found is marked dead and the list is emptied, so
            // later calls return at the check above.
            if ( _hpRate == (FP)0 )
            {
	            for ( var i = 0; i < entity.subordinate.ArmySidList.Count; i++ )
	            {
		            LogicEntity subordinateEntity = _m_logic.GetEntityWithActorInstanceInstanceId( entity.subordinate.ArmySidList[i] );
		            if ( subordinateEntity != null )
		            {
			            subordinateEntity.isActorDead = true;
		            }
	            }
	            entity.subordinate.ArmySidList.Clear();
	            return;
            }
            
            float rate = 0;
            // Picks the first band i whose condition i is at least the HP rate and whose condition
            // i+1 is below it. If no band matches, the loss stays 0 and nothing is removed.
            for ( int i = 0; i < GeneralTable.Instance.HeroHpConditionLength - 1; i++ )
            {
	            if ( _hpRate <= (FP)GeneralTable.Instance.HeroHpCondition( i ).Value.Condition && _hpRate > (FP)GeneralTable.Instance.HeroHpCondition( i + 1 ).Value.Condition )
	            {
		            rate = GeneralTable.Instance.HeroHpCondition( i ).Value.LossArmy;
		            break;
	            }
            }
            if ( rate == 0f )
            {
	            return;
            }
            
            // The count is taken from the army size first seen for this leader and truncated,
            // e.g. 10 soldiers at a loss of 0.3 gives 3.
            int armyCount;
            if ( !_m_ArmyInitCount.TryGetValue( entity, out armyCount ) )
            {
	            armyCount = entity.subordinate.ArmySidList.Count;
	            _m_ArmyInitCount[entity] = armyCount;
            }
            var count = (int)( armyCount * rate );

            // Walks back from the end and removes every index above count. With count 3 and 10
            // entries, indices 9 down to 4 are marked dead and dropped, leaving indices 0 to 3.
            for ( var i = entity.subordinate.ArmySidList.Count - 1; i > 0; i-- )
            {
	            if ( i > count )
	            {
		            LogicEntity subordinateEntity = _m_logic.GetEntityWithActorInstanceInstanceId( entity.subordinate.ArmySidList[i] );
		            if ( subordinateEntity != null )
		            {
	                    subordinateEntity.isActorDead = true;
		            }
		            entity.subordinate.ArmySidList.RemoveAt( i );
	            }
            }
            
        }
        
        /// <summary>
        /// Handles an HP change for a hero or a city building. Errors are logged instead of thrown,
        /// so one bad event does not stop later ones.
        /// </summary>
        public void OnActorHp(LogicEntity _entity, FP _hp)
        {
	        try
            {
	            var comp = _entity.actorInstance.Comp;
	            switch ( _entity.actorType.Value)
	            {
		            case EnumActorType.HERO :
		            {
			            // The side total is recomputed from all heroes on the same battleground,
			            // not changed by a difference.
			            var HP = GetCompHp(_entity.actorInstance.Comp, _entity.actorInstance.BattlegroundID);
			            GUIWndBattle.instance.RefreshCompHP(comp,(float)HP);
			            //设置UI
			            FP rate = _entity.actorInstance.Properties.Hp == (FP)0 ? (FP)0 : _entity.actorHp.Hp / _entity.actorInstance.Properties.Hp;
			            // Only the local side's hero bars are shown. A zero maximum HP gives a
			            // rate of 0 instead of a division by zero.
			            if ( ( comp == Comp.Attacker && _m_isAttackerIsMy ) || ( comp == Comp.Defender && !_m_isAttackerIsMy ) )
			            {
				            GUIWndBattle.instance.SetHeroHp( _entity.actorInstance.TeamIndex, (float)rate );
			            }

			            // Attacker soldiers are not trimmed before the prepare state reaches
			            // Battle.
			            if ( _m_logic.prepareState.Prepare != PrepareState.Battle && comp == Comp.Attacker )
			            {
				            return;
			            }
			            ArmyOnActorHp( _entity, (FP)(float)rate );
		            }
			            break;
		            case EnumActorType.BUILDING :
		            {
			            // Wall HP is shown as a fraction of its maximum, 0 when the maximum is 0.
			            FP rate = _entity.actorInstance.Properties.Hp == (FP)0 ? (FP)0 : _entity.actorHp.Hp / _entity.actorInstance.Properties.Hp;
			            GUIWndBattle.instance.RefreshCityWallHp( (float)rate );
		            }
			            break;
	            }
            }
            catch ( Exception e )
            {
            	Services.Debug.LogException(e);
            }
        }

        /// <summary>
        /// SP changes outside the Doing state are ignored, and only the local side's heroes are
        /// shown. The rate is SP over the table maximum, e.g. 50 of 100 gives 0.5.
        /// </summary>
        public void OnActorSp(LogicEntity _entity, FP Sp)
        {
	            try
	            {
	                if (_m_logic.battleState.BattleState != BattleState.Doing)
	                {
		                return;
	                }
	                
		            if ( ( _entity.actorInstance.Comp == Comp.Attacker && _m_isAttackerIsMy ) || ( _entity.actorInstance.Comp== Comp.Defender && !_m_isAttackerIsMy ) )
		            {
			            var rate = (float) _entity.actorSp.Sp / GeneralTable.Instance.HeroAngerMaxValue;
			            GUIWndBattle.instance.SetHeroSp( _entity.actorInstance.TeamIndex, (float)rate );
		            }
		           
	            }
	            catch (Exception e)
	            {
		            Services.Debug.LogException(e);
	            }
        }
        
        /// <summary>
        /// On a battleground change, updates the counter, sets the enemy HP maximum from the
        /// defenders' current total there, and recomputes enemy halos for that ground.
        /// </summary>
        public void OnBattleGroundState(LogicEntity entity, int CurBattleGround)
        {
	        try
	        {
		        GUIWndBattle.instance.SetBattlegroundShow(CurBattleGround,_m_logic.battle.MaxBattleNum);
		        GUIWndBattle.instance.RefreshEnemyHpMax( (float)GetCompHp(Comp.Defender,CurBattleGround) );
		        InitEnemyHalo(CurBattleGround);
	        }
	        catch (Exception e)
	        {
	        	Services.Debug.LogException(e);
	        }
        }

        /// <summary>
        /// Defender heroes of the given battleground feed the enemy halo list, which is then pushed
        /// to the window.
        /// </summary>
        private void InitEnemyHalo(int _curBattleGround)
        {
	        //update 敌方光环
	        var enemyEntitys = _m_logic.GetEntitiesWithActorMark(_m_Contexts.meta.service.I.SkillUtils.GetActorTypeMark((int)Comp.Defender,_curBattleGround,(int)EnumActorType.HERO));
	        GetTeamHaloList(ref _m_EnemyHalo,  enemyEntitys );
	        GUIWndBattle.instance.SetEnemyHalo( _m_EnemyHalo );
        }

        /// <summary>
        /// Counts heroes per camp type, then activates each halo key from 1 to Count-1 whose camp
        /// count reaches its HaloNum. For example, 3 Myth heroes turn on a Myth halo needing 2 but
        /// not one needing 4. The list is cleared first, so each call replaces the previous result.
        /// </summary>
        private void GetTeamHaloList(ref List<int> _hasHaloList, HashSet<LogicEntity> _actorEntities )
        {
	        int knightNum = 0;
	        int soldierNum = 0;
	        int fantasyNum = 0;
	        _hasHaloList.Clear();
	        foreach ( var entity in _actorEntities )
	        {
		        var actor = ActorTable.ActorsByKey( entity.actorInstance.ActorRef.Id );
		        switch ( actor.ActorCampType )
		        {
			        case EnumActorCampType.Fantasy:
				        fantasyNum += 1;
						break;
			        case EnumActorCampType.History:
				        knightNum += 1;
				        break;
			        case EnumActorCampType.Myth:
				        soldierNum += 1;
				        break;
		        }
	        }

	        for ( var i = 1; i < HaloDocTable.Count; i++ )
	        {
		        var haloDoc = HaloDocTable.HaloDocsByKey( i );
		        var isActive = false;
		        switch ( haloDoc.HaloCamp )
		        {
			        case EnumActorCampType.Fantasy:
				        isActive = fantasyNum >= haloDoc.HaloNum;
				        break;
			        case EnumActorCampType.History:
				        isActive = knightNum >= haloDoc.HaloNum;
				        break;
			        case EnumActorCampType.Myth:
				        isActive = soldierNum >= haloDoc.HaloNum;
				        break;
		        }

		        if ( isActive )
		        {
			        _hasHaloList.Add( i );
		        }
	        }
        }

        /// <summary>
        /// These callbacks are run by DelayVictoryTask after the end-of-battle delay, each opening
        /// the result screen for its stage.
        /// </summary>
        private void BattleReplayCallBack()
        {
	        DMGGUIWndBattleResult.instance.showWnd(null);
        }

        private void ArenaCallBack()
        {
	        GUIWndArenaSettlement.instance.showWnd(null);
        }

        private void ReplayOverCallBack()
        {
	        // The replay result screen shows the recorded outcome.
	        GUIWndReplaySettlement.instance.ShowWnd( _m_logic.battleState.Victory );
        }

        private void LevelFailureCallBack()
        {
	        // Defeat screen for the level, with a star count of 0.
	        DMGGUIWndBattleResult.instance.ShowWnd( false, _m_logic.battle.LevleId, 0 );
        }

        private void LevelWinCallBack()
        {
	        // Uses the stars stored on victory in OnBattleState.
	        DMGGUIWndBattleResult.instance.ShowWnd(_m_logic.battleState.Victory, _m_logic.battle.LevleId,_m_CurStar );
        }

        /// <summary>
        /// Used when the commit reply has a non-zero code. The retry button rebuilds the stage
        /// behind a loading scene.
        /// </summary>
        private void UnusualCallBack()
        {
	        var str = SLGLanguageSqlite.instance.GetLanguage("BattleVerificationAbnormal");
	        WCGPMesMgr.instance.showOneBtnMes(str,
		        SLGLanguageSqlite.instance.getLanguage("#retry"), () =>
		        {   
			        // Attached before enterStage so the loading scene is closed once stage entry
			        // finishes.
			        WCGGStageMain.instance.enterOverDelegate += () =>
			        {
				        _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.quitScene();
			        }; 
			        SlgUIMgr.instance.discardAllObj();//隐藏所有UI界面
			        _ATWCGBasicAdditionUIScene<WCGGUISceneLoading>.instance.enterScene();
			        WCGGStageMain.instance.enterStage();
		        });
        }

        /// <summary>
        /// A lordship win shows the replay settlement, and a loss shows the battle result screen
        /// with no level or stars.
        /// </summary>
        private void SeigniorCallBack()
        {
	        if ( _m_logic.battleState.Victory )
	        {
		        GUIWndReplaySettlement.instance.ShowWnd(true);
	        }
	        else
	        {
		        DMGGUIWndBattleResult.instance.ShowWnd(false, 0, 0);
	        }
        }
        
        /// <summary>
        /// Reply to the level commit. Setting the flag first stops LostConnectionTime, and the code
        /// picks the win screen or the abnormal message, both after the usual victory delay.
        /// </summary>
        private void BattleOverCallBack(int _code)
        {
	        _isServerRevert = true;
	        if ( _code == 0 )//通关
	        {
                _m_delayVictoryTask = new DelayVictoryTask( LevelWinCallBack );
	        }
	        else
	        {
		        _m_delayVictoryTask = new DelayVictoryTask( UnusualCallBack );
	        }
	        ALMonoTaskMgr.instance.addLaterMonoTask(_m_delayVictoryTask, GetVictoryDelayTime());
        }

        /// <summary>
        /// Run when the battle enters Doing. It closes leftover result windows, matches speed
        /// settings and opens the battle window with OpenCallBack.
        /// </summary>
        private void BattleStartInitialize()
        {
	        GUIWndArenaSettlement.instance.hideWnd();
	        DMGGUIWndBattleResult.instance.hideWnd();
	        GUIWndReplaySettlement.instance.hideWnd();
	        bool isLevelPass = true;

	        // Any speed above 1 raises the frame rate cap from 30 to 45.
	        var frameRate = Singleton<SettingMgr>.instance.battleSpeed > 1 ? 45 : 30;
	        Application.targetFrameRate = frameRate;
	        // Logic time scale and Unity time scale are changed together, and only when the
	        // setting differs.
	        if(_m_Contexts.meta.service.I.timeService.timeScale != (FP)Singleton<SettingMgr>.instance.battleSpeed)
	        {
		        _m_Contexts.meta.service.I.timeService.timeScale = (FP)Singleton<SettingMgr>.instance.battleSpeed;
		        Time.timeScale = Singleton<SettingMgr>.instance.battleSpeed;
	        }

	        // Message handlers registered here are unregistered per stage in OnBattleState when
	        // the battle is Over.
	        switch ( _ATWCGBasicGameStage.curWCGGameStageType )
	        {
		        case SLGStageType.GUIDE:
			        SlgMsgSend.RegisterMsg(SlgMsgType.TUTORIAL_FILL_ENERGY, TutorialFillEnergy);
			        SlgMsgSend.RegisterMsg(SlgMsgType.TUTORIAL_PLAY_ASTROLOGY, GuideEnemyReleasePlayerSkill);
			        SlgMsgSend.RegisterMsg(SlgMsgType.TUTORIAL_CLEAR_DEBUFF, GuideClearDebuff);
			        break;
			    case SLGStageType.BATTLE:
				    SlgMsgSend.RegisterMsg(SlgMsgType.TUTORIAL_FILL_ENERGY, TutorialFillEnergy);
			        if ( !_m_Contexts.meta.isReplay )
			        {
				        var levelPrgoressInf = Singleton<LevelMgr>.instance.GetLevelProgress(_m_logic.battle.LevleId);
				        // In a live level, isLevelPass is true only when a saved progress record
				        // has an evaluation above 0. Replays keep the default true.
				        isLevelPass = levelPrgoressInf != null && levelPrgoressInf.evaluate > 0;
				        if(_m_logic.autoFight.IsAutoFight != Singleton<SettingMgr>.instance.isAutoFight)
				        {
					        _m_logic.ReplaceAutoFight(Singleton<SettingMgr>.instance.isAutoFight);
				        }
			        }

			        break;
			    case SLGStageType.SEIGNIOR:
				    // A lordship battle counts as passed only when it is a replay.
				    isLevelPass	= _m_Contexts.meta.isReplay;
				    break;
			        
	        }

	        // Both opening totals come from battleground 0 for attackers and battleground 1 for
	        // defenders.
	        GUIWndBattle.instance.ShowWnd((float)GetCompHp(Comp.Attacker,0),(float)GetCompHp(Comp.Defender,1),_m_Contexts.meta.isReplay,_m_logic.autoFight.IsAutoFight,_m_logic.battle.LevleId,_m_Contexts.meta.service.I.timeService.timeScale,isLevelPass,OpenCallBack);
        }

        private float GetVictoryDelayTime()
        {
	        // The longer 4-second wait applies only when a victory position exists and the battle
	        // is not being skipped.
	        if ( _m_logic.hasVictoryPos && !_m_Contexts.meta.isSkip )
	        {
		        return 4f;
	        }
	        return  1.5f;
        }

        /// <summary>
        /// Switches on the component's current state, not on the parameter. Doing sets up the
        /// battle, and Over schedules the ending for the current stage type. Exceptions are logged.
        /// </summary>
        public void OnBattleState(LogicEntity entity, BattleState battleState, bool victory)
        {
	        try
	        {
		        switch (_m_logic.battleState.BattleState)
		        {
			        case BattleState.Doing :
				        BattleStartInitialize();
				        break;
			        case BattleState.Over :
				        // Normal speed is restored before any result UI or timer runs.
				        Time.timeScale = 1f;
				        BattleControllerMono.Instance.CurrentBattle.Services.inputService.OnTimeScaleChange(1f);
				        switch ( _ATWCGBasicGameStage.curWCGGameStageType )
				        {
					        case SLGStageType.BATTLE:
						        SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_FILL_ENERGY, TutorialFillEnergy);
						        GUIWndBattle.instance.hideWnd();
						        if ( !_m_Contexts.meta.isReplay )
						        {
							        if (_m_logic.battleState.Victory)
							        {
								        // Stars come from heroes lost: team size minus living
								        // attacker heroes. 0 or 1 lost gives 3 stars, 2 or 3 gives
								        // 2, more gives 1; e.g. 5 heroes with 2 alive loses 3 for
								        // 2 stars.
								        var battleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_m_logic.battle.TeamId);
								        var battleHeroCount = battleTeamInfo.GetBattleTeamHeroCount();
								        var herosEntitys = _m_logic.GetEntitiesWithActorMark(_m_Contexts.meta.service.I.SkillUtils.GetActorTypeMark((int)Comp.Attacker,0,(int)EnumActorType.HERO));
								        int heroLiveNum = 0;
								        int herosLostNum = 0;
								        List<int> needCheckEnumAttrList = Singleton<BattleTeamMgr>.instance.GetNeedCheckEnumAttr();
								        foreach (var teams in herosEntitys )
								        {
									        if ( !teams.isActorDead )
									        {
										        heroLiveNum++;  
									        }

									        // Records each checked attribute of every attacker
									        // hero. Percentage values are scaled by 10000, e.g.
									        // 0.15 becomes 1500.
									        if ( needCheckEnumAttrList != null )
									        {
										        CheckAttrValue checkAttrValue = new CheckAttrValue();
										        checkAttrValue.actorId = teams.actorInstance.ActorRef.Id;
										        for ( var index = 0; index < needCheckEnumAttrList.Count; index++ )
										        {
											        var attributeValue = new AttributeValue();
											        attributeValue.attributeType = needCheckEnumAttrList[index];
											        var getValue = (float)teams.actorInstance.Properties.GetPropertiesVale((EnumAttribute)needCheckEnumAttrList[index]);
											        var isPer = teams.actorInstance.Properties.IsPropertiesPercent((EnumAttribute)needCheckEnumAttrList[index]);
											        getValue = isPer ? getValue * 10000 : getValue;
											        attributeValue.value = getValue;
											        checkAttrValue.attrs.Add( attributeValue );
										        }
										        _m_Contexts.view.checkEnumAttrView.AttackerHero.Add( checkAttrValue );
									        }
								        }

								        herosLostNum = battleHeroCount - heroLiveNum;
								        if ( herosLostNum <= 1 )
								        {
									        _m_CurStar = 3;
								        }
								        else if( herosLostNum > 1 && herosLostNum <= 3 )
								        {
									        _m_CurStar = 2;
								        }
								        else
								        {
							                _m_CurStar = 1;
								        }
								        // The timeout starts and the flag resets before the commit
								        // is sent, so a reply that arrives in time stops the
								        // timer.
								        _m_LostConnectionTask = new LostConnectionTime( this );
								        _isServerRevert = false;
								        ALMonoTaskMgr.instance.addNextFrameTask( _m_LostConnectionTask );
								        Singleton<LevelMgr>.instance.Send_GCWriter_016_006_LevelCommit(0,_m_CurStar,
									        _m_logic.battle.LevleId,
									        _m_logic.battle.TeamId,
									        _m_Contexts.view.checkEnumAttrView.AttackerHero, _m_Contexts.view.checkEnumAttrView.DefenderHero,BattleOverCallBack);
								        // The checked list is reset only after the commit call has
								        // been given the snapshot.
								        Singleton<BattleTeamMgr>.instance.ResetNeedCheckEnumAttr();
							        }
							        else
							        {
								        // A lost live level always waits a fixed 1.5 seconds.
								        _m_delayVictoryTask = new DelayVictoryTask(LevelFailureCallBack);
								        ALMonoTaskMgr.instance.addLaterMonoTask(_m_delayVictoryTask, 1.5f);
							        }
						        }
						        else
						        {
							        _m_delayVictoryTask = new DelayVictoryTask(BattleReplayCallBack);
							        ALMonoTaskMgr.instance.addLaterMonoTask(_m_delayVictoryTask, GetVictoryDelayTime());
						        }
						        break;
					        case SLGStageType.BATTLEREPLAY:
						        GUIWndBattle.instance.hideWnd();
						        _m_delayVictoryTask = new DelayVictoryTask(ReplayOverCallBack);
						        ALMonoTaskMgr.instance.addLaterMonoTask(_m_delayVictoryTask, GetVictoryDelayTime());
						        break;
					        case SLGStageType.SEIGNIOR:
						        if (_m_logic.battleState.Victory)
						        {
							        // Area data is requested again only after a lordship win.
							        Singleton<LevelMgr>.instance.Send_GCWriter_013_011_UpdateArea();
						        }
						        GUIWndBattle.instance.hideWnd();
						        _m_delayVictoryTask = new DelayVictoryTask(SeigniorCallBack);
						        ALMonoTaskMgr.instance.addLaterMonoTask(_m_delayVictoryTask, GetVictoryDelayTime());
						        break;
					        case SLGStageType.ARENA:
						        GUIWndBattle.instance.hideWnd();
						        _m_delayVictoryTask = new DelayVictoryTask(ArenaCallBack);
						        ALMonoTaskMgr.instance.addLaterMonoTask(_m_delayVictoryTask, GetVictoryDelayTime());
						        break;
					        // A guide battle removes all three tutorial handlers, ends the
					        // adventure and asks for the next tutorial step. No result screen is
					        // queued.
					        case SLGStageType.GUIDE:
						        SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_PLAY_ASTROLOGY, GuideEnemyReleasePlayerSkill);
						        SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_FILL_ENERGY, TutorialFillEnergy);
						        SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_CLEAR_DEBUFF, GuideClearDebuff);
						        GUIWndBattle.instance.hideWnd();
						        SlgMsgSend.SendMsg(SlgMsgType.TUTORIAL_END_ADVENTURE, null);
						        Singleton<TutorialMgr>.instance.ReqTriggerTutorial();
						        break;

				        }
				        break;
		        }
	        }
	        catch (Exception e)
	        {
	        	Services.Debug.LogException(e);
	        }
        }
        
        //引导贞子放星灵技能
        private void GuideEnemyReleasePlayerSkill(object _obj )
        {
	        // Marks the defender's first player skill as released before casting it for the
	        // defender side.
	        _m_Contexts.logic.playerSkillMessage.Defender.SkillInfo1.IsRelease = true;
	        _m_Contexts.meta.service.I.SkillUtils.ReleaseGlobalSkill( _m_Contexts, Comp.Defender, _m_Contexts.logic.playerSkillMessage.Defender.SkillInfo1 );
        }
        
        //驱散阿尔忒弥斯debuff
        private void GuideClearDebuff(object _obj )
        {
	        // The message carries an actor table id. Only the first matching attacker hero on
	        // battleground 0 is purified, at the level set in GeneralTable.
	        var msg = (SlgMsgInt) _obj;
	        var entitys = _m_logic.GetEntitiesWithActorMark(_m_Contexts.meta.service.I.SkillUtils.GetActorTypeMark((int)Comp.Attacker,0,(int)EnumActorType.HERO));
	        foreach ( var teams in entitys )
	        {
		        if ( teams.actorInstance.ActorRef.Id == msg.value )
		        {
			        _m_Contexts.meta.service.I.SkillUtils.PurifyBuff(teams, _m_Contexts.logic, GeneralTable.Instance.PurifyEachRoundLevel, -1);
			        break;
		        }
	        }
        }
        
        //增加阿尔忒弥斯怒气  引导使用
        private void TutorialFillEnergy(object _obj )
        {
	        // Sets SP to 100 on the first attacker hero on battleground 0 whose actor id matches
	        // the message value.
	        var msg = (SlgMsgInt) _obj;
	        var entitys = _m_logic.GetEntitiesWithActorMark(_m_Contexts.meta.service.I.SkillUtils.GetActorTypeMark((int)Comp.Attacker,0,(int)EnumActorType.HERO));
	        foreach ( var teams in entitys )
	        {
		        if ( teams.actorInstance.ActorRef.Id == msg.value )
		        {
			        teams.ReplaceActorSp((FP)100);
			        break;
		        }
	        }
        }

        /// <summary>
        /// Shows or hides the skill buttons to follow the logic's cast permission.
        /// </summary>
        public void OnSkillReleaseSwitch(LogicEntity entity, bool IsCanCastSkill)
        {
	        if ( IsCanCastSkill )
	        {
		        GUIWndBattle.instance.RestoreSkillBtn();
	        }
	        else
	        {
		        GUIWndBattle.instance.HideSkillBtn();
	        }
        }

        /// <summary>
        /// Once the wall is removed, the city display is hidden for the rest of the battle.
        /// </summary>
        public void OnCityWallRemoved(LogicEntity entity)
        {
	        GUIWndBattle.instance.SetHasCityShow(false);
        }

        public void OnAttackerGSSwitch(LogicEntity entity, bool IsAttackerGSOpen, FP AttackerOpenTime)
        {
	        //开启大招后开启技能倒计时更新
	        if ( IsAttackerGSOpen )
	        {
                // A new countdown task starts each time the skill is opened. A close event starts
                // nothing, and a running task ends on its own.
                SkillCountdownTask task = new SkillCountdownTask( _m_logic );
                ALMonoTaskMgr.instance.addNextFrameTask( task );
	        }
        }
    }
}
