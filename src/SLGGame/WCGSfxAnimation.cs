/*
 * Cycles a SpriteRenderer through a sprite list on unscaled time, so changes to the time scale do
 * not affect it. OnEnable restarts from the first sprite and draws it at once.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;

namespace SLGGame
{
	[Hotfix]
	public class WCGSfxAnimation : MonoBehaviour
	{
		//逐帧动画的图片
		public SpriteRenderer animSprite;
		public List<Sprite> spriteList;
		
		//是否循环播放
		public bool loop;
		//播放的时间间隔
		public float interval;
		
		private int index;
		private float time;
		
		void OnEnable()
		{
			index = 0;
			time = Time.unscaledTime;
			Render();
		}
		
		void Update()
		{
			if (Time.unscaledTime - time < interval)
				return;
			// Advancing by interval rather than resetting to now keeps the schedule steady; after
			// a stall it catches up one step per Update.
			time += interval;
			index++;
			Render();
		}

		void Render()
		{
			//用元素数量作为循环次数
			int totalIndex = spriteList.Count;
			
			if (animSprite == null || totalIndex == 0)
				return;
			
			if (loop)
				index %= totalIndex;
			
			// Without looping, the sprite is cleared once the index passes the last entry.
			if (index >= totalIndex)
				animSprite.sprite = null;
			else
				animSprite.sprite = spriteList[index];
		}
	}
}
