/*
 * Loads effect prefabs through WCGGSfxResCore, keeps one template per key merged from main and sub
 * id, and hands out instances from a WCGSfxGoCache pool per key that is given a root object which
 * survives scene loads. Callers either pop a ready instance or go through tryLoadCacheGo, which
 * preloads on a miss and retries the pop once from the load callback. The PlaySfx variants defer
 * parenting, positioning and enabling to ALMonoTaskMgr tasks and wrap each instance in a
 * ManekiObj. The hero variants attach table-driven effects to actor bones or Spine skeleton
 * graphics. Instances go back through AddToCache, and discard tears down every pool and the loaded
 * resources.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using Spine.Unity;
using UnityEngine;
using XLua;

namespace SLGGame
{
		[Hotfix]
		public class ManekiMgr : Singleton<ManekiMgr>
		{
				//已加载的特效资源信息
				private Dictionary<long, WCGSfxMono> _m_lSfxMap;
				//特效资源
				private ALResObjListContainer _m_alResObjList;

				/// <summary>
				/// Pools of reusable instances per merged key; a pool is created only when a load
				/// yields a valid WCGSfxMono, so a key can sit in the template map without having a
				/// pool here.
				/// </summary>
				private Dictionary<long, WCGSfxGoCache> _m_dicSfxCache;

				/// <summary>
				/// Transform handed to every pool as its parent argument.
				/// </summary>
				private GameObject _m_goRootGo;
				public ManekiMgr ()
				{
						_m_alResObjList = new ALResObjListContainer ();

						_m_lSfxMap = new Dictionary<long, WCGSfxMono> ();

						_m_dicSfxCache = new Dictionary<long, WCGSfxGoCache> ();

						_m_goRootGo = new GameObject ();
						_m_goRootGo.name = "maneki_root";
						_m_goRootGo.transform.localScale = Vector3.one;
						_m_goRootGo.transform.position = Vector3.zero;
						// Without this the root would be destroyed on the next scene load while
						// the pools still hold its transform.
						GameObject.DontDestroyOnLoad (_m_goRootGo);
				}

				#region Publish

				public void InitPreLoadSfx ()
				{
						// Four fixed sub ids under main id 6000 are requested with no completion
						// callback, so nothing here waits for them to finish.
						preLoadSfx (6000, 115, null);
						preLoadSfx (6000, 116, null);
						preLoadSfx (6000, 117, null);
						preLoadSfx (6000, 118, null);
				}

				public void preLoadSfx (int _sfxMainId, int _sfxSubId, Action _loadedCall)
				{
						// Every lookup in this class builds its key with the same mergeInt call,
						// so main and sub id must always be passed in the same order.
						long mergeIndex = ALCommon.mergeInt (_sfxMainId, _sfxSubId);
						// A key already present, even with a null value left by a failed load,
						// counts as loaded: the callback fires at once and nothing is requested
						// again.
						if (_m_lSfxMap.ContainsKey (mergeIndex)) {
								if (_loadedCall != null) {
										_loadedCall ();
								}
								return;
						}

						// Requests in flight are not recorded, so two calls made before the first
						// load finishes both reach loadObj; each callback still runs.
						WCGGSfxResCore.instance.loadObj (_sfxMainId, _sfxSubId, delegate(_ATALObjResObj<GameObject> resObj) {
								OnSfxLoaded (resObj);
								if (_loadedCall != null) {
										_loadedCall ();
								}
						});
				}
			
				private void OnSfxLoaded (_ATALObjResObj<GameObject> _resObj)
				{
						if (_resObj == null) {
								Debug.LogError ("Load sfx res obj is null!");
								return;
						}
				
						long mergeIndex = ALCommon.mergeInt (_resObj.mainId, _resObj.subId);
						// A second completion for a known key stops here, so an existing template
						// and pool are never replaced.
						if (_m_lSfxMap.ContainsKey (mergeIndex)) {
								return;
						}
				
						// A failed instantiation is stored as a null entry, which GetSfx then
						// reports as found with a null output.
						GameObject _go = _resObj.createObj (_m_alResObjList, true);
						if (null == _go) {
								_m_lSfxMap [mergeIndex] = null;
								return;
						}
				
						WCGSfxMono sfxMono = _go.GetComponent<WCGSfxMono> ();
						if (null == sfxMono) {
								Debug.LogError ("Sfx: " + _resObj.mainId + " - " + _resObj.subId + " GetComponent<WCGSfxMono> Error!");
								_resObj.discard ();
								_m_lSfxMap [mergeIndex] = null;
								return;
						}
				
						_m_lSfxMap [mergeIndex] = sfxMono;
				
						WCGSfxGoCache _cache = null;
						// The pool is created once per key with the root transform and the
						// arguments 30 and 1, then seeded from the template through init.
						if (!_m_dicSfxCache.TryGetValue (mergeIndex, out _cache)) {
								_cache = new WCGSfxGoCache (_resObj.mainId, _resObj.subId, mergeIndex, _m_goRootGo.transform, 30, 1);
								_m_dicSfxCache.Add (mergeIndex, _cache);

								if (sfxMono == null) {
										return;
								}
								_cache.init (sfxMono);
						}
				}

				/// <summary>
				/// Reads only the template map; returns false, logging unless _showTip is false,
				/// when the key was never loaded.
				/// </summary>
				public bool GetSfx (int _sfx_mainId, int _sfx_subId, out WCGSfxMono _go, bool _showTip = true)
				{
						_go = null;

						long mergeIndex = ALCommon.mergeInt (_sfx_mainId, _sfx_subId);
						if (!_m_lSfxMap.TryGetValue (mergeIndex, out _go)) {
								if (_showTip) {
										Debug.LogError ("特效资源不存在，请检查是否有打包 index:" + _sfx_mainId + " : " + _sfx_subId);
								}
								return false;
						}
						return true;
				}
				#endregion

				#region Private
				/// <summary>
				/// Retry flag shared by every tryLoadCacheGo call: 0 means a miss should trigger a
				/// preload, 1 means the preload already ran and a miss is final.
				/// </summary>
				int tryTimes;
				/// <summary>
				/// Returns null when no pool exists for the key or the pool yields nothing; it
				/// never starts a load, so a cold key stays null until something preloads it.
				/// </summary>
				public WCGSfxMono popCacheGo (int _mainId, int _subId, int _count = 1)
				{
						long mergeIndex = ALCommon.mergeInt (_mainId, _subId);
						WCGSfxGoCache _cache = null;
						if (!_m_dicSfxCache.TryGetValue (mergeIndex, out _cache)) {
								return null;
						}
						WCGSfxMono go = _cache.popItem ();
						if (null == go) {
								return null;
						}
						return go;
				}

				public WCGSfxMono popCacheGo (RefData.Sfx _ref)
				{
						// A reference without SfxIndex is treated as a miss.
						if (_ref.SfxIndex == null) {
								return null;
						}
						long mergeIndex = ALCommon.mergeInt (_ref.SfxIndex.Value.MainId, _ref.SfxIndex.Value.SubId);
						WCGSfxGoCache _cache = null;
						if (!_m_dicSfxCache.TryGetValue (mergeIndex, out _cache)) {
								return null;
						}
						WCGSfxMono go = _cache.popItem ();
						if (null == go) {
								return null;
						}
						return go;
				}

				public void tryLoadCacheGo (RefData.Sfx _ref, Action<WCGSfxMono> _delegate)
				{
						// A reference without SfxIndex reports null to the delegate at once
						// instead of loading.
						if (_ref.SfxIndex == null) {
								if (_delegate != null) {
										_delegate (null);
								}
								return;
						}
						tryLoadCacheGo (_ref.SfxIndex.Value.MainId, _ref.SfxIndex.Value.SubId, _delegate);
				}

				public void tryLoadCacheGo (int _mainId, int _subId, Action<WCGSfxMono> _delegate)
				{
						// Trace for a cold key: the first call finds no pool with tryTimes 0,
						// preloads and returns; the load callback sets tryTimes to 1 and calls
						// again. If the pool now exists tryTimes goes back to 0 and an instance is
						// popped; otherwise tryTimes is reset and the delegate receives null.
						long mergeIndex = ALCommon.mergeInt (_mainId, _subId);
						WCGSfxGoCache _cache = null;
						if (!_m_dicSfxCache.TryGetValue (mergeIndex, out _cache)) {
								if (tryTimes > 0) {
										tryTimes = 0;
										if (_delegate != null) {
												_delegate (null);
										}
								} else {
										preLoadSfx (_mainId, _subId, delegate() {
												tryTimes = 1;
												tryLoadCacheGo (_mainId, _subId, _delegate);
										});	
										return;
								}
						} else {
								// A hit clears the flag so the next cold key gets its own preload.
								tryTimes = 0;
						}
						if (_cache == null) {
								if (_delegate != null) {
										_delegate (null);
								}
								return;
						}
						// The delegate receives null when the pool is empty, so callers must
						// accept null.
						WCGSfxMono go = _cache.popItem ();
						if (null == go) {
								if (_delegate != null) {
										_delegate (null);
								}
								return;
						}
						if (_delegate != null) {
								_delegate (go);
						}
				}
				public void AddToCache (WCGGSfxIndex _sfxIndex, WCGSfxMono _sfxGo)
				{
						AddToCache (ALCommon.mergeInt (_sfxIndex.mainId, _sfxIndex.subId), _sfxGo);
				}
				/// <summary>
				/// Hands an instance back to the pool for its key; null instances and keys with no
				/// pool are ignored, so such objects are not taken back.
				/// </summary>
				public void AddToCache (long _mergeIndex, WCGSfxMono _sfxGo)
				{
						if (_sfxGo == null) {
								return;
						}
			
						if (!_m_dicSfxCache.ContainsKey (_mergeIndex)) {
								return;
						}

						_m_dicSfxCache [_mergeIndex].pushBackCacheItem (_sfxGo);
				}

				/// <summary>
				/// Plays at once from the pool when an instance is available, otherwise from the
				/// load callback; a null instance is dropped silently by _playSfx.
				/// </summary>
				public void PlaySfx (Vector3 _pos, RefData.Sfx _sfxRef, Action<ManekiObj> _action = null, GameObject _parent = null, float _delay = 0f, float _callTime = 0, Action _callBack = null)
				{
						if (_sfxRef.SfxIndex == null) {
								return;
						}
						WCGSfxMono sfxGo = null;
						if (null != (sfxGo = popCacheGo (_sfxRef))) {
								_playSfx (_pos, _sfxRef, sfxGo, _action, _parent, _delay, _callBack);
						} else {
								tryLoadCacheGo (_sfxRef, delegate(WCGSfxMono sfxMono) {
										_playSfx (_pos, _sfxRef, sfxMono, _action, _parent, _delay, _callBack);
								});
						}
				}

				public void PlaySfx (Vector3 _pos, int _mainId, int _subId, Action<ManekiObj> _action = null, GameObject _parent = null, float _delay = 0f, float _callTime = 0, Action _callBack = null)
				{
						WCGSfxMono sfxGo = null;
						if (null != (sfxGo = popCacheGo (_mainId, _subId))) {
								_playSfx (_pos, _mainId, _subId, sfxGo, _action, _parent, _delay, _callTime, _callBack);
						} else {
								tryLoadCacheGo (_mainId, _subId, delegate(WCGSfxMono sfxMono) {
										_playSfx (_pos, _mainId, _subId, sfxMono, _action, _parent, _delay, _callTime, _callBack);
								});
						}
				}

				public void PlaySfxByMS (Vector3 _pos, int _mainId, int _subId, Action<ManekiObj> _action = null, EALUIWndLayer layer = EALUIWndLayer.GAME_WORLD_UI_NOOP, GameObject _parent = null, float _delay = 0f, float _callTime = 0, float _offsetTime = 0, Action _callBack = null)
				{
						WCGSfxMono sfxGo = null;
						if (null != (sfxGo = popCacheGo (_mainId, _subId))) {
								_playSfxByMS (_pos, _mainId, _subId, sfxGo, _action, layer, _parent, _delay, _callTime, _offsetTime, _callBack);
						} else {
								tryLoadCacheGo (_mainId, _subId, delegate(WCGSfxMono sfxMono) {
										_playSfxByMS (_pos, _mainId, _subId, sfxMono, _action, layer, _parent, _delay, _callTime, _offsetTime, _callBack);
								});
						}
				}

				private void _playSfx (Vector3 _pos, RefData.Sfx _sfxRef, WCGSfxMono sfxGo, Action<ManekiObj> _action = null, GameObject _parent = null, float _delay = 0f, Action _callBack = null)
				{  
						if (_sfxRef.SfxIndex == null) {
								return;
						}

						if (null == sfxGo) {
								return;
						}

						ManekiObj sfxObj = null;

						// All placement work runs in a task queued with _delay; the parent is set
						// before the world position so the effect still lands on the requested
						// world point.
						ALMonoTaskMgr.instance.addMonoTask (new ALCommonActionMonoTask (delegate() {
								sfxGo.setOrder (EALUIWndLayer.GAME_WORLD_UI_NOOP);
								// The camera-to-focus vector is divided by its own y so its y
								// becomes 1, letting 2D models shift along the view line by
								// Sfx2dDeltaY units of height. Example: (0,-10,5) becomes
								// (0,1,-0.5), and a delta of 2 moves the effect by (0,2,-1). When
								// y is 0 the vector stays unscaled.
								Vector3 saasasa = WCGCameraController.instance.curFocusPos - WCGCameraController.instance.cameraPostion;
								if (_parent != null) {
										sfxGo.transform.parent = _parent.transform;
								}
								if (saasasa.y != 0) {
										saasasa /= saasasa.y;
								}
								if (_sfxRef.SfxType == RefData.EnumHeroModelType.MODEL_2D) {
										sfxGo.transform.position = _pos + saasasa * (_sfxRef.Sfx2dDeltaY);
								} else {
										sfxGo.transform.position = _pos;
								}
				
								sfxObj = new ManekiObj (this, _sfxRef, sfxGo);
								sfxGo.setEnable ();
								if (_action != null) {
										_action (sfxObj);
								}

								// Duration is read as milliseconds: 1500 queues the monitor task
								// with 1.5, counted from when this deferred task runs.
								if (_sfxRef.Duration > 0) {
										ALMonoTaskMgr.instance.addMonoTask (new WCGSfxMonitorTask (sfxObj, _callBack), _sfxRef.Duration / 1000.0f);
								}
				
						}), _delay);

				}


				/// <summary>
				/// Unlike the reference overload, it always places at _pos with unit scale, applies
				/// no 2D offset and passes _callTime to the monitor as given.
				/// </summary>
				private void _playSfx (Vector3 _pos, int _mainId, int _subId, WCGSfxMono sfxGo, Action<ManekiObj> _action = null, GameObject _parent = null, float _delay = 0f, float _callTime = 0, Action _callBack = null)
				{  
						if (null == sfxGo) {
								return;
						}

						ManekiObj sfxObj = null;

						ALMonoTaskMgr.instance.addMonoTask (new ALCommonActionMonoTask (delegate() {
								sfxGo.setOrder (EALUIWndLayer.GAME_WORLD_UI_NOOP);
								Vector3 saasasa = WCGCameraController.instance.curFocusPos - WCGCameraController.instance.cameraPostion;
								if (_parent != null) {
										sfxGo.transform.parent = _parent.transform;
								}
								if (saasasa.y != 0) {
										saasasa /= saasasa.y;
								}
								sfxGo.transform.position = _pos;
								sfxGo.transform.localScale = Vector3.one;
								sfxObj = new ManekiObj (this, _mainId, _subId, sfxGo, false);
								sfxGo.setEnable ();
								if (_action != null) {
										_action (sfxObj);
								}

								if (_callTime > 0) {
										ALMonoTaskMgr.instance.addMonoTask (new WCGSfxMonitorTask (sfxObj, _callBack), _callTime);
								}
				
						}), _delay);

				}

				/// <summary>
				/// With a parent the effect snaps to the parent's origin and _pos is ignored; here
				/// _action runs before setEnable, the reverse of the other play helpers.
				/// </summary>
				private void _playSfxByMS (Vector3 _pos, int _mainId, int _subId, WCGSfxMono sfxGo, Action<ManekiObj> _action = null, EALUIWndLayer layer = EALUIWndLayer.GAME_WORLD_UI_NOOP, GameObject _parent = null, float _delay = 0f, float _callTime = 0, float _offsetTime = 0f, Action _callBack = null)
				{  
						if (null == sfxGo) {
								return;
						}

						ManekiObj sfxObj = null;

						ALMonoTaskMgr.instance.addMonoTask (new ALCommonActionMonoTask (delegate() {
								sfxGo.setOrder (layer);
								Vector3 saasasa = WCGCameraController.instance.curFocusPos - WCGCameraController.instance.cameraPostion;
								if (_parent != null) {
										sfxGo.transform.SetParent (_parent.transform);
										sfxGo.transform.localPosition = Vector3.zero;
								} else {
										sfxGo.transform.position = _pos;
								}
								if (saasasa.y != 0) {
										saasasa /= saasasa.y;
								}
								sfxGo.transform.localScale = Vector3.one;
								sfxObj = new ManekiObj (this, _mainId, _subId, sfxGo, false);
								if (_action != null) {
										_action (sfxObj);
								}
								sfxGo.setEnable ();

								// Both follow-ups are queued only when _callTime is positive: the
								// monitor, with no callback, after _callTime, and _callBack on its
								// own after _offsetTime, so the callback can fire before or after
								// the monitor.
								if (_callTime > 0) {
										ALMonoTaskMgr.instance.addMonoTask (new WCGSfxMonitorTask (sfxObj, null), _callTime);
										ALMonoTaskMgr.instance.addMonoTask (new ALCommonActionMonoTask (_callBack), _offsetTime);
								}
						}), _delay);

				}

				/// <summary>
				/// Returns the transform of the first chgLayerList entry whose name matches,
				/// skipping null slots; null when none matches.
				/// </summary>
				private Transform GetActorBone (WCGActorRace _race, String _name)
				{
						for (int i = 0; i < _race.chgLayerList.Count; i++) {
								if (_race.chgLayerList [i] != null && _race.chgLayerList [i].name == _name) {
										return _race.chgLayerList [i].transform;
								}
						}
						return null;
				}


				public void PlaySfx (int _heroID, GameObject _heroGo, bool _inBattle, Action<ManekiObj> _action)
				{
						// Each effect slot in the hero's ActorEffect row is handled on its own; in
						// battle, slots not flagged by ShowInBattle are skipped.
						RefData.ActorEffect _ref = RefData.ActorEffectTable.ActorEffectsByKey (_heroID);

						for (int i = 0; i < _ref.EffectLength; i++) {
								if (_inBattle && !_ref.ShowInBattle (i)) {
										//如果战斗中显示，但是类型又不是战斗中显示的，那么跳过
										continue;
								}
								// Each callback needs its own copy of the index; the for variable
								// is shared across iterations, so callbacks running after the loop
								// moves on would all see a later value.
								var index = i;
								preLoadSfx (_ref.Effect (i).Value.MainId, _ref.Effect (i).Value.SubId, delegate() {
										RefData.ActorEffect _sub = RefData.ActorEffectTable.ActorEffectsByKey (_heroID);

										try {
												WCGSfxMono prefab = popCacheGo (_sub.Effect (index).Value.MainId, _sub.Effect (index).Value.SubId);
												Transform parent = null;
												// When the bone is not found the effect is still
												// enabled and handed to _action, just left
												// unattached, with an error naming the hero object
												// and bone.
												parent = GetActorBone (_heroGo.GetComponent<WCGActorRace> (), _sub.Parent (index));		
												
												if (parent != null) {
														prefab.transform.SetParent (parent);
														prefab.transform.localPosition = new Vector3 (_sub.Position (index).Value.X, _sub.Position (index).Value.Y, _sub.Position (index).Value.Z);
														prefab.transform.localEulerAngles = new Vector3 (_sub.Rotation (index).Value.X, _sub.Rotation (index).Value.Y, _sub.Rotation (index).Value.Z);
														prefab.transform.localScale = new Vector3 (_sub.Scale (index).Value.X, _sub.Scale (index).Value.Y, _sub.Scale (index).Value.Z);                      
												} else {
														Debug.LogError (StringUtil.StringBuild ("找不到角色特效所挂的根节点对象！请检查角色身上的WCGActorRace脚本的chgLayerList是否挂载正确！", _heroGo.name.Replace ("(Clone)", string.Empty), "/", _sub.Parent (index)));
												}

												prefab.setEnable ();
												

												ManekiObj go = new ManekiObj (this, _sub.Effect (index).Value.MainId, _sub.Effect (index).Value.SubId, prefab, false);
										
												if (_action != null) {
														_action (go);
												}
										} catch (Exception e) {
												Debug.LogError (StringUtil.StringBuild ("加载 ", _sub.Effect (index).Value.MainId, " , ", _sub.Effect (index).Value.SubId, " 资源时错误 : ", e.Message));
										}
								});
						}
				}

				public void PlayNewSfx (int _heroID, GameObject _heroGo, Action<ManekiObj> _action)
				{
						// Returns without loading when the hero object is null or has no
						// SkeletonEffect row; otherwise each slot is preloaded and attached from
						// its callback.
						if (null == _heroGo || !RefData.SkeletonEffectTable.ContainsKey (_heroID)) {
								return;
						}
						Transform parent = _heroGo.transform;
						RefData.SkeletonEffect _ref = RefData.SkeletonEffectTable.SkeletonEffectsByKey (_heroID);
						for (int i = 0; i < _ref.EffectLength; i++) {
								var index = i;
								preLoadSfx (_ref.Effect (i).Value.MainId, _ref.Effect (i).Value.SubId, delegate() {
										RefData.SkeletonEffect _sub = RefData.SkeletonEffectTable.SkeletonEffectsByKey (_heroID);

										try {
												// Unity's overloaded null check also catches a hero
												// destroyed while the load was pending.
												if (null == _heroGo) {
														return;
												}
												WCGSfxMono prefab = popCacheGo (_sub.Effect (index).Value.MainId, _sub.Effect (index).Value.SubId);
												if (null == prefab) {
														return;
												}
												if (parent != null) {
														prefab.transform.SetParent (parent);
														// BoneFollowerGraphic is added only when absent and
														// bound to the hero's SkeletonGraphic, with a zero
														// local offset and unit scale.
														BoneFollowerGraphic boneGraphic = WCGCommon.AddMissingComponent<BoneFollowerGraphic> (prefab.transform);
														boneGraphic.skeletonGraphic = _heroGo.GetComponent<SkeletonGraphic> ();
														prefab.transform.localPosition = Vector3.zero;  
														prefab.transform.localScale = Vector3.one;                    
												} else {
														Debug.LogError (StringUtil.StringBuild (_heroGo.name.Replace ("(Clone)", string.Empty), "特效挂载错误 ： 找不到Go_Sfx"));
												}
												//特效挂载时需要稍微降低层级，防止挡UI；
												bool onlyAtIdle = false;
												// A slot is idle-only when its index appears in the
												// IdleOnly list; the flag is passed to ManekiObj.
												for (int j = 0; j < _sub.IdleOnlyLength; j++) {
														if (_sub.IdleOnly (j) == index) {
																onlyAtIdle = true;
																break;
														}
												}
												SkinnedMeshRenderer[] smrs = prefab.gameObject.GetComponentsInChildren<SkinnedMeshRenderer> ();
												if (smrs != null && smrs.Length > 0) {
														for (int j = 0; j < smrs.Length; j++) {
																if (smrs [j] != null) {
																		smrs [j].sortingOrder = 26;
																}
														}
												}

												ManekiObj sfx = new ManekiObj (this, _sub.Effect (index).Value.MainId, _sub.Effect (index).Value.SubId, prefab, onlyAtIdle);
												// Effects that ManekiObj marks as random idle are
												// stopped here rather than enabled.
												if (sfx.IsRandomIdleSfx) {
														sfx.sfxMono.Stop ();
												} else {
														prefab.setEnable ();
												}
					
												
					
												if (_action != null) {
														_action (sfx);
												}
										} catch (Exception e) {
												Debug.LogError (StringUtil.StringBuild ("加载 ", _sub.Effect (index).Value.MainId, " , ", _sub.Effect (index).Value.SubId, " 资源时错误 : ", e.Message));
										}
								});
						}
				}
				#endregion

				/// <summary>
				/// Discards every pool, then forgets all templates and the loaded resource list, so
				/// later requests for any key start a fresh load; the root object is kept.
				/// </summary>
				public void discard ()
				{
						foreach (var cacheGo in _m_dicSfxCache.Values) {
								cacheGo.discard ();
						}
			
						_m_dicSfxCache.Clear ();
						_m_lSfxMap.Clear ();

						_m_alResObjList.discard ();
				}
		}


		/// <summary>
		/// Data holder pairing a GameObject with an integer team index; nothing in this file reads
		/// or writes it.
		/// </summary>
		[Hotfix]
		public class MarchingPathItem
		{
				public GameObject Item;
				public int TeamIndex;
		}
}
