/*
 * Tracks playback of one frame-by-frame sprite clip. setClip installs the frame time, sprite list
 * and loop flag; the time setter seeks; Update advances an accumulated time by scaled deltaTime,
 * steps whole frames, and pushes a sprite to the renderer only when the frame index changes.
 * Looping clips wrap the index, while non-looping ones hold on the last frame.
 */
using System.Collections.Generic;
using XLua;

namespace SLGGame
{
	[Hotfix]
	public class WCGAnimationState
	{	
		bool _b_isPlaying;
	
		float _f_speed;
		float _f_playTime;
		float _f_totalTime;
		
		int _m_iNeedPlayFrame;
		int _m_iCurFrame;
		bool _m_bIsLoop;
		
		WCGAnimationClip _AnimationClip;
		
		public WCGAnimationState()
		{	
			_f_speed = 1.0f;
			_AnimationClip = new WCGAnimationClip();
		}

		public float speed
		{
			get { return _f_speed; }
			set { _f_speed = value; }
		}
		
		public bool isPlaying
		{
			set { _b_isPlaying = value; }
			get { return _b_isPlaying; }
		}
		
		public float time
		{
			set
			{
				_f_playTime = value;
				_f_totalTime = value;
				// Set to -1 so the next frame reached always differs from it and gets drawn.
				_m_iCurFrame = -1; 
				// Splits the seek time into whole frames plus a remainder. Example: value 0.25
				// with FrameTime 0.1 gives frame 2 and leaves about 0.05 in _f_playTime.
				_m_iNeedPlayFrame = (int)(_f_playTime / _AnimationClip.FrameTime);
				_f_playTime -= _m_iNeedPlayFrame * _AnimationClip.FrameTime;
			}
			
			get { return _f_playTime; }
		}

		public void setClip(float _frameTime, List<UnityEngine.Sprite> _frames, bool _isLoop)
		{
			_AnimationClip.FrameTime = _frameTime;
			_AnimationClip.Frames = _frames;
			
			_m_bIsLoop = _isLoop;
			
			_m_iCurFrame = -1;
			_m_iNeedPlayFrame = 0;
		}
		
		public void Update(UnityEngine.SpriteRenderer _renderer)
		{	
			if (_b_isPlaying == false)
			{
				return;
			}
			
			if (object.ReferenceEquals(_renderer, null) 
					|| _AnimationClip.FramesCount == 0
					|| _AnimationClip.FrameTime <= 0.0f)
			{	
				return;
			}
			
			
			_f_playTime += UnityEngine.Time.deltaTime * _f_speed;
			_f_totalTime += UnityEngine.Time.deltaTime * _f_speed;
			
			bool b_playFlag = false;
			
			// Consumes one frame duration per pass, so a long deltaTime can advance several frames
			// in a single call.
			while (_f_playTime >= _AnimationClip.FrameTime)
			{
				_f_playTime -= _AnimationClip.FrameTime;
				++_m_iNeedPlayFrame;
				
				if (_m_iNeedPlayFrame >= _AnimationClip.FramesCount)
				{
					if (_m_bIsLoop == true)
					{
						// Example: with 5 frames, index 5 wraps to 0 and index 6 wraps to 1.
						_m_iNeedPlayFrame -= _AnimationClip.FramesCount;
					}
					else
					{
						_m_iNeedPlayFrame = _AnimationClip.FramesCount - 1;
					}
				}
				
				b_playFlag = true;
			}
			
			// A sprite is assigned only when at least one frame boundary was crossed and the index
			// moved, so a non-looping clip parked on its last frame is not reassigned.
			if (b_playFlag == true && _m_iCurFrame != _m_iNeedPlayFrame)
			{	
				_m_iCurFrame = _m_iNeedPlayFrame;
				_renderer.sprite = _AnimationClip.getSprite(_m_iCurFrame);
			}
		}
	}
}
