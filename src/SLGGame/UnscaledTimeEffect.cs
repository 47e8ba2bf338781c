/*
 * Keeps child effects moving while the game is paused: animators switch to unscaled time in Start,
 * and when Time.timeScale is 0, Update advances each particle system by the real time since the
 * previous frame.
 */
using UnityEngine;

namespace SLGGame
{
	public class UnscaledTimeEffect : MonoBehaviour
	{
		float _timeAtLastFrame;
		ParticleSystem[] _particleSystems;
		Animator[] _animators;
		float _deltaTime;
		
		private void Awake()
		{
			_particleSystems = gameObject.GetComponentsInChildren<ParticleSystem>(true);
			_animators = gameObject.GetComponentsInChildren<Animator>(true);
		}
	
		private void Start()
		{
			for (int i = 0; i < _animators.Length; i++)
			{
				_animators[i].updateMode = AnimatorUpdateMode.UnscaledTime;
			}
		}

		/// <summary>
		/// Call this before reuse, or the next Update's delta covers the whole gap since the last
		/// stamp.
		/// </summary>
		public void ResetTime()
		{
			_timeAtLastFrame = Time.realtimeSinceStartup;
		}

		void Update ()
		{
			_deltaTime = Time.realtimeSinceStartup - _timeAtLastFrame;
			_timeAtLastFrame = Time.realtimeSinceStartup;

			if (Time.timeScale == 0f)
			{
				for (int i = 0; i < _particleSystems.Length; ++i)
				{
					_particleSystems[i].Simulate(_deltaTime,false,false);
					_particleSystems[i].Play();
				}
			}
		}

	}
}
