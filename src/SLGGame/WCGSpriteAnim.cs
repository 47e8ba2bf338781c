/*
 * Plays sprite animations on the attached SpriteRenderer from a map of WCGAnimationState keyed by
 * animation id. AddAnimation registers or replaces clips, Play selects one and seeks it to zero,
 * and Update advances the selected state each frame. When Play gets a fade sprite, the Update call
 * inside Play shows that sprite instead of advancing the clip, and it stays visible until the clip
 * steps to another frame.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;

namespace SLGGame
{
	[Hotfix]
	public class WCGSpriteAnim : MonoBehaviour
	{
		private SpriteRenderer spriteRenderer;
		
		Sprite _s_fadeAnim;
		bool _b_isPlayFade;
		
		Dictionary<long, WCGAnimationState> _d_animStatesMap;
		
		WCGAnimationState curAnim;
		
		public WCGSpriteAnim()
		{
			// True means normal playback; Play sets it false to mark a fade sprite waiting to be
			// shown.
			_b_isPlayFade = true;
			_d_animStatesMap = new Dictionary<long, WCGAnimationState>(16);
		}

		private void Awake()
		{
			spriteRenderer = GetComponent <SpriteRenderer>();
		}

		/// <summary>
		/// Removes every registered clip but leaves curAnim set, so Update keeps driving the last
		/// played state until Play selects another one.
		/// </summary>
		public void Clear()
		{
			spriteRenderer.sprite = null;
			_d_animStatesMap.Clear();
		}

		public bool flipX
		{
			get
			{
				if (spriteRenderer == null)
				{
					return false;
				}
				
				return spriteRenderer.flipX;
			}
			set 
			{
				if (spriteRenderer == null)
				{
					return;
				}
				
				spriteRenderer.flipX = value;
			}
		}
		
		public bool flipY
		{
			get
			{
				if (spriteRenderer == null)
				{
					return false;
				}
				
				return spriteRenderer.flipY;
			}
			set 
			{
				if (spriteRenderer == null)
				{
					return;
				}
				
				spriteRenderer.flipY = value;
			}
		}

		void Update()
		{	
			if (_b_isPlayFade == true)
			{
				if (curAnim != null)
				{
					curAnim.Update(spriteRenderer);
				}
			}
			else
			{	
				_b_isPlayFade = true;
				
				if (spriteRenderer != null)
				{
					//还原到入场动作
					spriteRenderer.sprite = _s_fadeAnim;
				}
				
				_s_fadeAnim = null; 
			}
		}
		
		//改变所有动作的速度
		public void chengeGlobalSpeed(float _speedRate)
		{
			// Assigns rather than multiplies: every registered state's speed becomes _speedRate.
			foreach (var _animIt in _d_animStatesMap.Values)
			{
				_animIt.speed = _speedRate;
			}
		}
		
		//改变速度
		public void changeSpeed(long _animId, float _speed)
		{
			WCGAnimationState _animState = null;
			if(_d_animStatesMap.TryGetValue(_animId, out _animState))
			{
				_animState.speed = _speed;
			}
		}
		
		//为动画对象添加动作片段，片段是单张图片播放的时间和图片列表，片段标识就是动作的id
		public void AddAnimation(long _animId, float _frameTime, List<Sprite> _frames, bool _isLoop)
		{
			// An existing id keeps its state object and only has its clip replaced, which also
			// resets that state's frame counters.
			if (_d_animStatesMap.ContainsKey(_animId) == false)
			{
				WCGAnimationState _animState = new WCGAnimationState();
				_animState.setClip(_frameTime, _frames, _isLoop);
				_d_animStatesMap[_animId] = _animState;
			}
			else
			{
				if (_d_animStatesMap[_animId] != null)
				{
					_d_animStatesMap[_animId].setClip(_frameTime, _frames, _isLoop);
				}
			}
		}

		public void Play(long _animId, Sprite _fadeAnim = null)
		{
			_s_fadeAnim = _fadeAnim;
			if (_fadeAnim != null)
			{
				_b_isPlayFade = false;
			}
			
			// An unknown id sets curAnim to null, so later Update, Stop, Pause and Resume calls do
			// nothing.
			_d_animStatesMap.TryGetValue(_animId, out curAnim);
			if (curAnim == null)
			{	
				return;
			}
			
			curAnim.isPlaying = true;
			curAnim.time = 0.0f;
			
			// Runs one Update immediately so that a pending fade sprite is drawn in this same
			// call.
			Update();
		}

		public void Stop()
		{
			if (curAnim == null)
			{	
				return;
			}
			
			curAnim.isPlaying = false;
			// Stop also seeks to zero, so a later Resume starts from the beginning, whereas Pause
			// keeps the current position.
			curAnim.time = 0.0f;
		}
		
		public void Pause()
		{
			if (curAnim == null)
			{
				return;
			}
			
			curAnim.isPlaying = false;
		}

		public void Resume()
		{
			if (curAnim == null)
			{
				return;
			}
			
			curAnim.isPlaying = true;
		}
	}
}
