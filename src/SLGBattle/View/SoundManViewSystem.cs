/*
 * Drives battle audio from logic state. Battle and prepare state changes queue short delayed
 * one-shot cues and switch mixer snapshots. Cleanup plays every sound ID queued in the soundManage
 * list during the frame, then empties the list. Initialize must run before any callback, because
 * it creates both delay tasks, resets the list, and registers the listeners and the tutorial
 * message; TearDown removes those registrations. The two nested tasks re-add themselves to the
 * next-frame queue until their timer runs out.
 */
using System.Collections.Generic;
using Entitas;
using GarvaFen;
using SLGGame;
using RefData = SLGGame.RefData;
using UnityEngine;


namespace SLGBattle.View
{
    public class SoundManViewSystem : IInitializeSystem, ITearDownSystem, ICleanupSystem, 
                                      IBattleStateListener, IPrepareStateListener, ISkillReleaseSwitchListener
    {
	    /// <summary>
	    /// Last time scale seen by Cleanup, so sounds are paused once per change to zero rather
	    /// than every frame.
	    /// </summary>
	    private float _oldTimeScale;

        public SoundManViewSystem(Contexts _contexts)
        {
            _m_Contexts = _contexts;
            _m_Logic    = _contexts.logic;
        }

        #region Execute
        public void Execute()
        {
            
        }
        #endregion Execute
        
        #region StateRelated
        public void OnBattleState(LogicEntity entity, BattleState battleState, bool victory)
        {
            switch (battleState)
            {
                case BattleState.Doing:
                    // When the battle is skipped no delayed start cue is queued, but the snapshot
                    // still switches.
                    if(!_m_Contexts.meta.isSkip)
                        ALMonoTaskMgr.instance.addNextFrameTask(_m_BattleStateTask);
                    Singleton<PlayAudioMgr>.instance.SetBackgroundAudioSnapShpts("Main");
					break;
                case BattleState.Over:
					Singleton<PlayAudioMgr>.instance.SetBackgroundAudioSnapShpts("melodyUI");
					break;
            }
        }
        #endregion StateRelated
        
        #region Cleanup
        public void Cleanup()
        {
            for (int i = 0; i < _m_Logic.soundManage.PlaySoundID.Count; i++)
            {
                var id = _m_Logic.soundManage.PlaySoundID[i];
                if (RefData.AudioTable.ContainsKey(id))
                    Singleton<PlayAudioMgr>.instance.playOneShotClip(id, null, Vector3.zero);
                else
                    Debug.LogError("音效配置错误" + id);
            }
			// Example: the scale goes from 1 to 0 and PauseALLSound runs once; on later frames the
			// scale equals the stored 0, so nothing repeats.
			if (Time.timeScale != _oldTimeScale) {
				_oldTimeScale = Time.timeScale;
				if (Time.timeScale == 0)
				{
					Singleton<PlayAudioMgr>.instance.PauseALLSound();
				}
			}

            // Cleared after playing so each queued ID sounds only once.
            _m_Logic.soundManage.PlaySoundID.Clear();
        }
        #endregion Cleanup
        
        #region PrepareState
        public void OnPrepareState(LogicEntity entity, PrepareState Prepare)
        {
	        if (Prepare == PrepareState.Prepare)
	        {
		        if (!_m_Contexts.meta.isSkip)
		        {
			        // The timer is reset before each queueing because the task keeps its countdown
			        // between uses.
			        _m_PrepareStateTask.RestTime(0.5f);
			        ALMonoTaskMgr.instance.addNextFrameTask(_m_PrepareStateTask);
		        }
	        }
        }
		#endregion PrepareState
		
		#region TearDown
		public void Initialize()
        {
			_m_BattleStateTask      = new BattleStateTask();
			_m_PrepareStateTask     = new PrepareStateTask();
			// Gives the logic context a fresh, empty sound list for Cleanup to read.
			_m_Logic.ReplaceSoundManage(new List<int>());
			_m_Logic.battleEntity.AddBattleStateListener(this);
			_m_Logic.battleEntity.AddPrepareStateListener(this);
			
			_m_Logic.battleEntity.AddSkillReleaseSwitchListener(this);

			// The tutorial message routes through BattleStart, which plays the prepare cue with no
			// delay.
			SlgMsgSend.RegisterMsg(SlgMsgType.TUTORIAL_ENTER_ADVENTURE, BattleStart);
		}
		
		public void TearDown()
		{
            SlgMsgSend.UnregisterMsg(SlgMsgType.TUTORIAL_ENTER_ADVENTURE, BattleStart);
            if (_m_Logic.battleEntity.hasBattleStateListener) _m_Logic.battleEntity.RemoveBattleStateListener(this);
            if (_m_Logic.battleEntity.hasPrepareStateListener) _m_Logic.battleEntity.RemovePrepareStateListener(this);
            if (_m_Logic.battleEntity.hasSkillReleaseSwitchListener) _m_Logic.battleEntity.RemoveSkillReleaseSwitchListener(this);
        }
		
		private void BattleStart(object _obj)
		{
			// A zero timer makes deal play the cue on its first call, since 0 minus deltaTime is
			// at most zero.
			_m_PrepareStateTask.RestTime(0);
			ALMonoTaskMgr.instance.addNextFrameTask(_m_PrepareStateTask);
		}

        /// <summary>
        /// Delayed prepare cue that keeps the ID returned when it plays, so StopSound can end that
        /// sound later.
        /// </summary>
        private class PrepareStateTask : _IALBaseMonoTask
        {
            private float           _m_Time;
            private long            _m_PrepareSoundID;

            public PrepareStateTask()
            {
                _m_Time = 0.5f;
            }

            public void RestTime(float _time)
            {
                _m_Time = _time;
            }

            public void StopSound()
            {
                var audio = Singleton<PlayAudioMgr>.instance;
                audio.stopClip(_m_PrepareSoundID, false);
            }

            /// <summary>
            /// Called once per queued frame: 0.5 s at 60 fps takes about 30 calls before the clip
            /// plays, and until then the task re-queues itself.
            /// </summary>
            public void deal()
            {
                _m_Time -= Time.deltaTime;
                if (_m_Time <= 0)
                {
                    _m_PrepareSoundID = Singleton<PlayAudioMgr>.instance.playOneShotClip(20108, null, Vector3.zero);
                }
                else
                {
                    ALMonoTaskMgr.instance.addNextFrameTask(this);
                }
            }
        }
        
        private class BattleStateTask : _IALBaseMonoTask
        {
            private float           _m_Time;

            public BattleStateTask()
            {
                _m_Time = 0.5f;
            }

            /// <summary>
            /// Same countdown as the prepare task, but its timer is never reset, so after firing
            /// once any later queueing plays on the first call.
            /// </summary>
            public void deal()
            {
                _m_Time -= Time.deltaTime;
                if (_m_Time <= 0)
                {
                    Singleton<PlayAudioMgr>.instance.playOneShotClip(20129, null, Vector3.zero);
                }
                else
                {
                    ALMonoTaskMgr.instance.addNextFrameTask(this);
                }
            }
        }

        private Contexts            _m_Contexts;
        private LogicContext        _m_Logic;
        private PrepareStateTask    _m_PrepareStateTask;
        private BattleStateTask     _m_BattleStateTask;

        #region SkillReleaseSwitch

        /// <summary>
        /// Once skills become castable, the last prepare cue is stopped by its stored ID.
        /// </summary>
        public void OnSkillReleaseSwitch(LogicEntity entity, bool IsCanCastSkill)
        {
            if (IsCanCastSkill)
            {
                _m_PrepareStateTask.StopSound();
            }
        }

        #endregion
    }
    #endregion TearDown
}
