/*
 * Polls a rect dealer once per frame until it yields a rect, then passes that rect to a callback
 * that runs once; after five seconds of unscaled time it logs errors and passes an empty rect
 * instead.
 */
using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
	internal class FindRectTask : _IALBaseMonoTask
	{
		public FindRectTask(_AWCGTutorialNoticeRectDealer _rectDealer, Action<Rect> _callback)
		{
			this._rectDealer = _rectDealer;
			this._callback = _callback;
		}

		public void deal()
		{
			// Unscaled delta time keeps the timeout counting even when the time scale is zero.
			this._m_fProcessTime += Time.unscaledDeltaTime;
			if (this._m_fProcessTime < 5f)
			{
				if (this._rectDealer.getRect(out this._rect))
				{
					Singleton<TutorialMgr>.instance.Warning = string.Empty;
					if (this._callback != null)
					{
						this._callback(this._rect);
						this._callback = null;
					}
				}
				else
				{
					// Re-queues itself for the next frame; the accumulated time carries over, so
					// retries end after about 5 seconds.
					ALMonoTaskMgr.instance.addNextFrameTask(this);
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(Singleton<TutorialMgr>.instance.Warning))
				{
					Debug.LogError(StringUtil.StringBuild(new object[]
					{
						Singleton<TutorialMgr>.instance.curTutorialIndex,
						": ",
						Singleton<TutorialMgr>.instance.Warning
					}));
					Singleton<TutorialMgr>.instance.Warning = string.Empty;
				}
				Debug.LogError("超过5秒未找到引导限制区域，请检查是否有误！");
				if (this._callback != null)
				{
					this._callback(new Rect(0f, 0f, 0f, 0f));
					this._callback = null;
				}
			}
		}

		private float _m_fProcessTime;

		private _AWCGTutorialNoticeRectDealer _rectDealer;

		private Action<Rect> _callback;

		private Rect _rect;
	}
}
