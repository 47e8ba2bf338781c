/*
 * Drives an effect object so callers can show, hide, restart, rotate and re-layer it. SetSfxInfo
 * (an editor context-menu action) and Reset fill the serialized child and trail lists, while Init
 * lazily caches every ParticleSystem beneath the object, inactive ones included, the first time
 * Pause, Stop, Play, ReStart or setOrder(int) runs. PlayRandomIdleSfx reads the attached
 * ManekiObj's flags to choose between restarting and stopping the effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using GarvaFen;

namespace SLGGame
{
	[Hotfix]
	public class WCGSfxMono : MonoBehaviour
	{
		//保存所有的子物体
		public List<GameObject> childGoList;
		public List<Animator> animatorList;
		public List<TrailRenderer> trailRendererList;

		bool isInit;
		List<ParticleSystem> particleSystem = new List<ParticleSystem>();//拖尾的特效的ParticleSystem是在预制上隐藏的
		
		//每一个Sfx得到一个ManekiObj；
		[NonSerialized]
		public ManekiObj manekiObj;
		
		[ContextMenu("SetSfxInfo")]
		public void SetSfxInfo()
		{
			childGoList.Clear();
			// Without the includeInactive argument this skips particle systems on inactive
			// children, so those are not added to childGoList.
			var _list = base.GetComponentsInChildren<ParticleSystem>();
			for (int i = 0; i < _list.Length; i++)
			{
				childGoList.Add (_list[i].gameObject);
				particleSystem.Add(_list[i]);
			}
			
			trailRendererList.Clear();
			var _transformList = base.GetComponentsInChildren<TrailRenderer>();
			for (int i = 0; i < _transformList.Length; i++)
			{
				trailRendererList.Add(_transformList[i]);
			}	
		}
		
		/// <summary>
		/// Unity calls this in the editor when the component is added or reset; it rebuilds only
		/// the trail list.
		/// </summary>
		void Reset()
		{
			trailRendererList = new List<TrailRenderer>();
			TrailRenderer[] _transformList = base.GetComponentsInChildren<TrailRenderer>();
			for (int i = 0; i < _transformList.Length; i++)
			{
				trailRendererList.Add(_transformList[i]);
			}		
		}
		
		public void CleanTrailRenderer()
		{
			for (int i = 0; i < trailRendererList.Count; i++)
			{
				// Clearing removes the recorded trail points so a reused effect does not draw a
				// streak from its previous position.
				trailRendererList[i].Clear();
			}
		}
		
		//重置特效的信息
		public void resetSfx()
		{
			if (null != gameObject)
			{
				gameObject.SetActive(false);
			}
			
			transform.localScale = Vector3.one;
			transform.position = Vector3.zero;
			
			// Every child listed in childGoList returns to the unit layer as part of the reset
			// state.
			setLayer(WCGResCommon.WCG_C_LAYER_UNIT);
		}
		
		//使能特效
		public void setEnable()
		{
			if (null != gameObject)
			{
				gameObject.SetActive(true);
			}
			
			if(null != animatorList && animatorList.Count > 0)
			{
				for (int i = 0; i < animatorList.Count; ++i)
				{
					// Null entries are skipped, so a missing animator does not stop the others
					// from playing "Start" on layer 0.
					if (animatorList[i] != null)
					{
						animatorList[i].Play("Start", 0);
					}
				}
			}
		}

		//设置转向
		public void setRotation(Vector3 _direction)
		{
			if(null == gameObject)
			{	
				return;
			}
			
			transform.localEulerAngles = _direction;
		}
		
		//设置渲染层
		public void setLayer(int _layer)
		{
			for (int i = 0; i < childGoList.Count; i++)
			{
				if (null == childGoList[i])
				{
					continue;
				}
				childGoList[i].layer = _layer;
			}
		}
		
		public void setOrder(EALUIWndLayer layer = EALUIWndLayer.GAME_WORLD_UI_NOOP)
		{	
			// The NOOP default means no layer was given, and sorting is left unchanged.
			if (layer == EALUIWndLayer.GAME_WORLD_UI_NOOP)
				return;
			// Queries live, so only particle systems on active children are re-sorted here, unlike
			// setOrder(int), which uses the cache.
			ParticleSystem[] psList = base.GetComponentsInChildren<ParticleSystem>();
			// Particles sort one above the canvas of the chosen UI layer so they draw over it.
			// Example: canvas order 200 gives particle renderers order 201.
			int orderStep = Singleton<WCGGame>.instance.mainCamera.getLayerCanvas(layer).sortingOrder + 1;
			for (int i = 0; i < psList.Length; i++)
			{
				psList[i].GetComponent<Renderer>().sortingOrder =orderStep;
			}
		}
		
		//设置层级
		public void setOrder(int _order)
		{	
			Init();
			if (particleSystem != null)
			{
				for (int i = 0; i < particleSystem.Count; i++)
				{
					particleSystem[i].GetComponent<Renderer>().sortingOrder = _order;
				}
			}
		}
		
		void Init()
		{
			// The cache is built once per component; particle systems added beneath the object
			// afterward are not included.
			if (!isInit)
			{
				isInit = true;
				particleSystem.Clear();
				ParticleSystem[] _particleSystems = GetComponentsInChildren<ParticleSystem>(true);
				for (int i = 0; i < _particleSystems.Length; i++)
				{
					particleSystem.Add(_particleSystems[i]);
				}
			}
		}
		
		//暂停
		public void Pause()
		{
			Init();
			for (int i = 0; i < particleSystem.Count; i++)
			{
				particleSystem[i].Pause();
			}
		}
		
		//停止
		public void Stop()
		{
			Init();
			for (int i = 0; i < particleSystem.Count; i++)
			{
				particleSystem[i].Stop();
			}
			
			if (null != gameObject)
			{
				gameObject.SetActive(false);
			}
		}
		
		//播放
		public void Play()
		{
			// The object is activated before playing, since particle systems on an inactive object
			// do not run.
			if (null != gameObject)
			{
				gameObject.SetActive(true);
			}
			
			Init();
			for (int i = 0; i < particleSystem.Count; i++)
			{
				particleSystem[i].Play();
			}
		}

		public void ReStart()
		{
			Init();
			for (int i = 0; i < particleSystem.Count; i++)
			{
				particleSystem[i].Stop();
			}
			
			// Every system is stopped before any is played, so all of them restart from the
			// beginning together.
			for (int i = 0; i < particleSystem.Count; i++)
			{
				particleSystem[i].Play();
			}
			
			if (null != gameObject)
			{
				gameObject.SetActive(true);
			}
		}

		public void PlayRandomIdleSfx()
		{
			if (manekiObj != null)
			{
				// IsRandomIdleSfx takes precedence over IsIdleOnly; with neither flag set, or with
				// no ManekiObj, nothing changes.
				if(manekiObj.IsRandomIdleSfx)
				{
					ReStart();
				}
				else if (manekiObj.IsIdleOnly)
				{
					Stop();
				}
			}
		}
	}
}
