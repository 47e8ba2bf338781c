/*
 * Holds preloaded battle resources: AI definitions parsed from text files, effect templates loaded
 * through WCGGSfxResCore, and per-effect pools of instances built from those templates. Each
 * effect load ends in OnSfxLoaded, which stores the template under the merged main/sub id, after
 * which GetSfx and the pool code can read it. preLoadCacheGo and popCacheGo create one
 * WCGSfxGoCache per key, and PushBackCacheSfxItem returns instances to it. The general and
 * player-skill preloads walk reference tables to find effect ids and feed them into the same path,
 * and ClearCache empties every map and discards the created resource objects.
 */
using System.Collections.Generic;
using System.IO;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
	public class WCGPreLoadMgr
	{
		//预加载到的精灵模型
		private Dictionary<long, GameObject> _m_dModelMap;

		//预加载的AI
		private Dictionary<int, MainAIRef> _m_dAIRefMap;
		
		//特效缓冲池
		private Dictionary<long, WCGSfxGoCache> _m_dicSfxCache;

		/// <summary>
		/// Template effect component per merged key. A null value records a load that gave no
		/// object or no WCGSfxMono, so the key still counts as handled and is not loaded again.
		/// </summary>
		private Dictionary<long, WCGSfxMono> _m_lSfxMap;

		/// <summary>
		/// Passed to createObj for every effect template; ClearCache discards it after emptying the
		/// maps.
		/// </summary>
		private ALResObjListContainer _m_alResObjList;

		private List<long> sfxList;

		public WCGPreLoadMgr()
		{
			_m_dModelMap = new Dictionary<long, GameObject>();
			_m_dAIRefMap = new Dictionary<int, MainAIRef>();
			_m_dicSfxCache = new Dictionary<long, WCGSfxGoCache>();
			_m_lSfxMap = new Dictionary<long, WCGSfxMono>();
			_m_alResObjList = new ALResObjListContainer();
			sfxList = new List<long>();
		}

		public void PreLoadGeneralSfx()
		{
			var refData = GeneralTable.Instance;
			var sfx = SfxTable.SfxsByKey(refData.HeroSkilllFlashSfx);
			preLoadSfx(sfx.SfxIndex.Value,null);

			// Ids are scanned upward from 2001 and the scan stops at the first id missing from
			// SfxTable, so at most 2001 to 2049 are tried and a gap ends the scan early.
			for (int i = 2001; i < 2050; i++)
			{
				if (!SfxTable.ContainsKey(i))
				{
					break;
				}
				preLoadCacheGo(SfxTable.SfxsByKey(i));
			}
		}

		private void GetPlayerSkillSfx(int _skillID)
		{
			var refData = SkillActiveEffectTable.SkillActiveEffectsByKey(_skillID);

			for (int i = 0; i < refData.SelfSfxIdLength; i++)
			{
				var reff = SfxTable.SfxsByKey(refData.SelfSfxId(i));
				preLoadCacheGo(reff);
			}

			for (int i = 0; i < refData.TargetSfxIdLength; i++)
			{
				var reff = SfxTable.SfxsByKey(refData.TargetSfxId(i));
				preLoadCacheGo(reff);
			}
		}

		public void PreLoadAllPlayerSkillSfx()
		{
			var refData = SfxTable.SfxsByKey(900001);
			preLoadCacheGo(refData);
			
			// Both sides are read from the current battle, so BattleControllerMono must already
			// hold a running battle.
			PreLoadPlayerSkillSfx(BattleControllerMono.Instance.CurrentBattle.Contexts.logic.battle.AttackInfo);
			PreLoadPlayerSkillSfx(BattleControllerMono.Instance.CurrentBattle.Contexts.logic.battle.DefenceInfo);
		}

		private void LoadPlayerSkillSfx(int _skillID, int _skillLvl)
		{
			// Skill and level are packed into one row key: skill 12 at level 3 gives 1203, the
			// same key then used for SkillActiveEffectTable. Levels of 100 or more would collide
			// with the next skill id.
			var realSkillID = _skillID * 100 + _skillLvl;
			var refData = AstrologyDocTable.AstrologyDocsByKey(realSkillID);

			var mainRed = SfxTable.SfxsByKey(refData.AstrologySfx);
			preLoadCacheGo(mainRed);
			GetPlayerSkillSfx(realSkillID);
		}

		private void PreLoadPlayerSkillSfx(SLGBattle.PlayrerBattleInfo _battleInfo)
		{
			// A skill id of 0 means the slot is empty and is skipped.
			if (_battleInfo.SkillOne != 0)
			{
				LoadPlayerSkillSfx(_battleInfo.SkillOne, _battleInfo.SkillOneLvl);
			}

			if (_battleInfo.SkillTwo != 0)
			{
				LoadPlayerSkillSfx(_battleInfo.SkillTwo, _battleInfo.SkillTwoLvl);
			}
		}

		/// <summary>
		/// _loadedCall is invoked on each early return and after a load, so callers can rely on it
		/// to continue.
		/// </summary>
		protected internal void _preLoadAI(int _aiId, System.Action _loadedCall)
		{
			if (_aiId <= 0)
			{
				_loadedCall?.Invoke();
				return;
			}

			if (_m_dAIRefMap.ContainsKey(_aiId))
			{
				_loadedCall?.Invoke();
				return;
			}

			string _path = null;
			// Without asset-bundle loading the file comes from the exported Resources folder as
			// ai_<id>.txt; otherwise it comes from the local patch directory with no extension,
			// e.g. id 5 gives .../ai/ai_5.
			if (!ALSOGlobalSetting.Instance.isRefLoadAB)
			{
				_path = Application.dataPath + "/Resources/build_res/__DLExport/AI/ai_" + _aiId + ".txt";
			}
			else
			{
				_path = SLGGameResModule.instance._patchInfo.patchLocalFullPath + "/ai/ai_" + _aiId;
			}

			if (!File.Exists(_path))
			{
				_loadedCall?.Invoke();
				Debug.LogError("ai file not exist" + _aiId + " Error!");
				return;
			}

			StreamReader _stream = new StreamReader(_path);
			if (null == _stream)
			{
				_loadedCall?.Invoke();
				Debug.LogError("read ai " + _aiId + " Error!");
				return;
			}
			
			var aiTxt = _stream.ReadToEnd();
			// A parse error is logged inside __OnAILoaded and leaves the id out of the map, so a
			// later call reads the file again.
			__OnAILoaded(_aiId, aiTxt);
			
			_stream.Close();
			_stream.Dispose();
			
			_loadedCall?.Invoke();
		}

		//预加载特效
		public void preLoadSfx(StructCommonResource _sfxIndex, System.Action<_ATALObjResObj<GameObject>> _loadedCall)
		{
			// Both overloads pass the loaded object through OnSfxLoaded before the caller's
			// callback, so GetSfx already finds the template inside that callback.
			WCGGSfxResCore.instance.loadObj(_sfxIndex.MainId, _sfxIndex.SubId, resObj =>
			{
				OnSfxLoaded(resObj);
				
				_loadedCall?.Invoke(resObj);
			});
		}

		public void preLoadSfx(int _mainId, int _subId, System.Action _loadedCall)
		{
			WCGGSfxResCore.instance.loadObj(_mainId, _subId, resObj =>
			{
				OnSfxLoaded(resObj);
				
				_loadedCall?.Invoke();
			});
		}

		private void __OnAILoaded(int _aiId, string _aiTxt)
		{
			if (null == _aiTxt)
			{
				return;
			}
			
			if (_m_dAIRefMap.ContainsKey(_aiId))
			{
				return;
			}

			try
			{
				var aiRef = MainAIRef.read(_aiTxt, _aiId);
				_m_dAIRefMap[_aiId] = aiRef;
			}
			catch (System.Exception e)
			{
				Debug.LogException(e);
			}
			
		}

		private void OnSfxLoaded(_ATALObjResObj<GameObject> _resObj)
		{
			if (null == _resObj)
			{
				Debug.LogError("Load sfx res obj is null!");
				return;
			}

			var mergeInt = ALCommon.mergeInt(_resObj.mainId, _resObj.subId);
			// The first load of a key wins; later loads of the same effect create no further
			// object.
			if (_m_lSfxMap.ContainsKey(mergeInt))
			{
				return;
			}
			
			var resGo = _resObj.createObj(_m_alResObjList, true);

			if (null == resGo)
			{
				_m_lSfxMap[mergeInt] = null;
				return;
			}

			var sfxCom = resGo.GetComponent<WCGSfxMono>();
			if (null == sfxCom)
			{
				Debug.LogError("Sfx: " + _resObj.mainId + " - " + _resObj.subId + " GetComponent<WCGSfxMono> Error!");
				// The key is still marked with null, so GetSfx reports it as present but hands
				// back a null template.
				_resObj.discard();
				_m_lSfxMap[mergeInt] = null;
				return;
			}
			
			_m_lSfxMap[mergeInt] = sfxCom;
		}

		//清除
		public void ClearCache()
		{
			_m_dModelMap.Clear();
			_m_dAIRefMap.Clear();
			_m_lSfxMap.Clear();
			_m_dicSfxCache.Clear();
			_m_alResObjList.discard();
		}

		/// <summary>
		/// 获得ModelRes
		/// </summary>
		public GameObject GetModel(SLGModelIndex _modelIndex, bool _log = true)
		{
			if (null == _modelIndex)
			{
				return null;
			}
			
			var mergeInt = ALCommon.mergeInt(_modelIndex.mainId, _modelIndex.subId);
			GameObject go = null;
			_m_dModelMap.TryGetValue(mergeInt, out go);

			// Only a missing model with a positive main id is logged; a main id of 0 or below
			// returns null quietly.
			if (_modelIndex.mainId > 0 && null == go && _log)
			{
				Debug.LogError(_modelIndex + "模型资源不存在");
			}

			return go;
		}

		//获得特效
		public bool GetSfx(StructCommonResource _sfx, out WCGSfxMono _go)
		{
			_go = null;
			var mergeInt = ALCommon.mergeInt(_sfx.MainId, _sfx.SubId);
			// Returns true even when the stored template is null, so callers must also check _go.
			if (!_m_lSfxMap.TryGetValue(mergeInt, out _go))
			{
				Debug.LogError("特效资源不存在，请检查预加载是否有加载 index:" + _sfx.MainId + "-" + _sfx.SubId);
				return false;
			}

			return true;
		}

		public WCGSfxMono popCacheGo(int _mainID, int _subID)
		{
			var mergeInt = ALCommon.mergeInt(_mainID, _subID);
			if (!_m_lSfxMap.ContainsKey(mergeInt))
			{
				Debug.LogError("没有预加载特效" + mergeInt);
				return null;
			}
			// Hands back the shared template itself, not a pooled instance.
			return _m_lSfxMap[mergeInt];
		}
		
		//回收缓存的特效
		public void PushBackCacheSfxItem(Sfx _sfx, WCGSfxMono _mono)
		{
			if (null == _sfx.SfxIndex || null == _mono)
			{
				Debug.LogError("回收特效出错");
				return;
			}
			
			var mergeInt = ALCommon.mergeInt(_sfx.SfxIndex.Value.MainId, _sfx.SfxIndex.Value.SubId);
			// If no pool exists for this key, the instance is not taken back anywhere.
			if (_m_dicSfxCache.ContainsKey(mergeInt))
			{
				_m_dicSfxCache[mergeInt].pushBackCacheItem(_mono);
			}
		}
		
		//cache go
		public WCGSfxMono popCacheGo(Sfx _ref)
		{
			if (null == _ref.SfxIndex)
			{
				return null;
			}

			var mergeInt = ALCommon.mergeInt(_ref.SfxIndex.Value.MainId, _ref.SfxIndex.Value.SubId);
			
			WCGSfxGoCache cacheObj;
			// The pool is built on first pop. If the template is missing, preLoadSfx is started
			// and GetSfx is checked again, which succeeds only if the load has already finished by
			// then.
			if (!_m_dicSfxCache.TryGetValue(mergeInt, out cacheObj))
			{
				WCGSfxMono _mono;
				if (!GetSfx(_ref.SfxIndex.Value, out _mono))
				{
					preLoadSfx(_ref.SfxIndex.Value, null);
					if (!GetSfx(_ref.SfxIndex.Value, out _mono))
					{
						return null;
					}
				}
				
				cacheObj = new WCGSfxGoCache(_ref.SfxIndex.Value.MainId, _ref.SfxIndex.Value.SubId, mergeInt,
					BattleControllerMono.Instance.SfxRootGo.transform, _ref.MaxCacheCount, _ref.MinCacheCount);
				_m_dicSfxCache.Add(mergeInt, cacheObj);
				if (null == _mono)
				{
					return null;
				}
				cacheObj.init(_mono);
			}

			// A key still holding the null placeholder from preLoadCacheGo lands here, so popping
			// before that preload finishes yields null.
			if (null == cacheObj)
			{
				return null;
			}
			var res = cacheObj.popItem();
			
			if (null == res)
			{
				return null;
			}
			
			return res;
		}

		public void preLoadCacheGo(Sfx _ref)
		{
			var sfxMergeIndex = ALCommon.mergeInt(_ref.SfxIndex.Value.MainId, _ref.SfxIndex.Value.SubId);
			
			WCGSfxGoCache cacheObj = null;
			if (!_m_dicSfxCache.TryGetValue(sfxMergeIndex, out cacheObj))
			{
				// A null placeholder is stored before the load so that repeated preloads of one
				// effect start only one request. The callback then replaces it with the
				// initialised pool.
				_m_dicSfxCache.Add(sfxMergeIndex, null);
				
				preLoadSfx(_ref.SfxIndex.Value, 
					_resObj =>
					{
						WCGSfxMono _mono;
						if (GetSfx(_ref.SfxIndex.Value, out _mono))
						{
							cacheObj = new WCGSfxGoCache(_ref.SfxIndex.Value.MainId, _ref.SfxIndex.Value.SubId, sfxMergeIndex,
								BattleControllerMono.Instance.SfxRootGo.transform, _ref.MaxCacheCount, _ref.MinCacheCount);
							_m_dicSfxCache[sfxMergeIndex] = cacheObj;
							cacheObj.init(_mono);
						}
						else
						{
							// On failure the placeholder stays null, so this effect is not
							// preloaded again until ClearCache.
							Debug.LogError("预加载失败");
						}
						
					});
			}
		}

		/// <summary>
		/// Tracks whether one actor level has finished preloading. Handlers registered before
		/// setDone are queued, and handlers registered afterwards run at once.
		/// </summary>
		public class WCGPreloadActorInfo
		{
			private ActorLvl _m_alActorLevel;
			private System.Action _m_dDoneDelegate;
			private bool _m_bIsDone;

			public WCGPreloadActorInfo(ActorLvl _actorLvl)
			{
				_m_alActorLevel = _actorLvl;
				_m_dDoneDelegate = null;
				_m_bIsDone = false;
			}

			public ActorLvl actorLevel
			{
				get { return _m_alActorLevel; }
			}

			public bool isDone
			{
				get { return _m_bIsDone; }
			}

			public void regDoneDelegate(System.Action _done)
			{
				if (null == _done)
				{
					return;
				}

				if (_m_bIsDone)
				{
					_done();
				}
				else
				{
					_m_dDoneDelegate += _done;
				}
			}

			public void setDone()
			{
				_m_bIsDone = true;
				
				// The handler list is not cleared, so a second setDone runs the queued handlers
				// again.
				_m_dDoneDelegate?.Invoke();
			}
		}
	}
}
