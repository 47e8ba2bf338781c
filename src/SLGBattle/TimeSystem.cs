/*
 * Runs a fixed-step battle clock. It ticks only while the battle state is Doing or Over. Each tick
 * adds DefaultDeltaTime to the logic Time and derives FrameCount from it. RealTime tracks
 * wall-clock seconds since construction, and a near-zero time scale freezes logic time.
 */
using Entitas;
using System;
using TrueSync;
using UnityEngine;

namespace SLGBattle
{
	public class TimeSystem : IExecuteSystem
	{
		private Contexts _m_Context;
		private MetaContext _metaContext;

		public TimeSystem(Contexts _contexts, bool simulation = false)
		{
			this._m_Context = _contexts;
			_metaContext = _contexts.meta;
			var logic = this._m_Context.logic;
			// Seeds logic time with the current tick count and the general table's dungeon battle
			// time. It records the start timestamp that RealTime is later measured from.
			logic.SetTime(Environment.TickCount, 1, 0, 0, simulation,
				0, (FP)SLGGame.RefData.GeneralTable.Instance.DungeonBattleTime);
			logic.time.BattleStartTime = _metaContext.service.I.timeService.realTimeSinceStartup;
		}

		public static FP DefaultDeltaTime = (FP)0.033f;

		public void Execute()
		{
			if (this._m_Context.logic.battleState.BattleState == BattleState.Doing
				|| this._m_Context.logic.battleState.BattleState == BattleState.Over)
			{
				this.UpdateTime();
			}
		}

		private void UpdateTime()
		{
			var timeComponent = this._m_Context.logic.time;
			timeComponent.RealTime = _metaContext.service.I.timeService.realTimeSinceStartup - this._m_Context.logic.time.BattleStartTime;
			FP timeScale = _metaContext.service.I.timeService.timeScale;
			// Scales below 0.001 count as paused. Delta becomes zero and Time stays put, though
			// RealTime above was still refreshed.
			if (timeScale < (FP)0.001f)
			{
				timeComponent.DeltaTime = (FP)0;
				return;
			}
			timeComponent.DeltaTime = TimeSystem.DefaultDeltaTime;
			timeComponent.Time += timeComponent.DeltaTime;
			// Time 0.33 with step 0.033 gives FrameCount 10.
			timeComponent.FrameCount = timeComponent.Time / TimeSystem.DefaultDeltaTime;
		}
	}
}
