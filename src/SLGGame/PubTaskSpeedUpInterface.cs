/*
 * Adapts the shared speed-up window to a pub task. The constructor fixes the window, item and
 * price types, and Init supplies the task and a close callback. The button handlers send timer
 * speed-up messages for the task's sid. Init must run before GetUpgradeTime or any button handler,
 * because they all read task.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using Entitas;
using UnityEngine;
using Google.FlatBuffers;
using LitJson;
using Object = System.Object;

namespace SLGGame
{
	public class PubTaskSpeedUpInterface : _SpeedUpWndInterface
	{
		private PubTask task;
		private Action closeWinAction;

		public PubTaskSpeedUpInterface()
		{
			winType = SpeedWinType.PubTaskSpeed;
			speedItemType = EnumSpeedUpType.General;
			priceType = PriceExchangeType.PubTaskExchange;
		}

		public void Init(PubTask _task, Action _action)
		{
			task = _task;
			closeWinAction = _action;
			// No target level applies; the total time is the task's reference duration.
			targetLevel = -1;
			totalTime = task.taskRef.PubTaskTime;
		}

		public override IFlatbufferObject GetRefData()
		{
			return null;
		}
		public override float GetUpgradeTime()
		{
			// Remaining time is read from the timer keyed by (PubTask, taskSid). With no such
			// timer it is 0, and the int cast drops any fraction of a second.
			if (!Singleton<UserInfoTimerMgr>.instance.timerEndTime.ContainsKey(new TimerKey(TimerTypeEnum.PubTask,task.taskSid)))
				return 0;
			return (int)TimeUtil.GetDeltaTimeInSeconds(Singleton<UserInfoTimerMgr>.instance.timerEndTime[new TimerKey(TimerTypeEnum.PubTask, task.taskSid)], TimeUtil.GetCurrentTimeByClient());
		}

		public override void SpeedSuccessCallBack(Object _objs)
		{
		}
		
		
		public override void CloseWinCallBack()
		{
			// The action is cleared after running, so a second close does not run it again.
			if (null!=closeWinAction)
			{
				closeWinAction();
				closeWinAction = null;
			}
		}


		public override void onClickDoneBtn(int itemId)
		{
			// Uses one item; onClickMultipleBtn sends the same message with the chosen count.
			WCGGSClientListener.instance.sendMesByLog(GCWriter_023_003_TimerItemSpeedUp.make_023_003_TimerItemSpeedUp(TimerTypeEnum.PubTask, task.taskSid, itemId, 1));
		}

		public override void onClickMultipleBtn(int itemId, int num)
		{
			WCGGSClientListener.instance.sendMesByLog(GCWriter_023_003_TimerItemSpeedUp.make_023_003_TimerItemSpeedUp(TimerTypeEnum.PubTask, task.taskSid, itemId, num));
		}

		public override void onClickDiamondSpeedBtn()
		{
			WCGGSClientListener.instance.sendMesByLog(GCWriter_023_001_TimerCrystalSpeedUp.make_023_001_TimerCrystalSpeedUp(TimerTypeEnum.PubTask, task.taskSid));
		}

		public override void onClickFreeBtn()
		{
			WCGGSClientListener.instance.sendMesByLog(GCWriter_023_002_TimerFreeSpeedUp.make_023_002_TimerFreeSpeedUp(TimerTypeEnum.PubTask, task.taskSid));
		}
    }
}
