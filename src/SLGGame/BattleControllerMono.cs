/*
 * Scene-persistent singleton that owns at most one BattleController and ticks it every frame. The
 * seignior, guild and level Create methods tear down any current battle through DestroyBattle
 * before building a new controller. The two replay methods reuse an existing controller instead.
 * Update advances the battle only when one exists, it is not paused and Unity's time scale is
 * nonzero, after copying the battle's skip state into QuickRun. The prefab container, view roots
 * and preload manager are created lazily on first access.
 */
using System;
using UnityEngine;
using SLGBattle;
using TrueSync;
using SLGGame.RefData;
using GarvaFen;


namespace SLGGame
{
    public class BattleControllerMono : SingletonMonoBehaviour<BattleControllerMono>
    {
        public int                      LevelId                 = 2;
        public Camera                   effectCamera;       
        public GameObject               maskPlane;  // 遮罩面板
        public GameObject               goPlayerSkill;// 大招动画面板
        /// <summary>
        /// Read by the Create methods, but Update overwrites it from the battle's IsSkip on every
        /// ticked frame, so a value set through QuickRun lasts only until then.
        /// </summary>
        bool _quickRun = false;
        private BattleController _m_BattleController;
        private ALResObjListContainer _m_actorPrefabListContainer;
        private Transform _m_actorViewRoot;
        private GameObject _m_sfxRootGo;
        private WCGPreLoadMgr _m_preLoadMgr;

        public BattleController CurrentBattle
        {
            get { return _m_BattleController; }
        }

        public bool QuickRun
        {
            get { return _quickRun; }
            set { _quickRun=value; }
        }

        public ALResObjListContainer BattleActorPrefabListContainer
        {
            get
            {
                if (_m_actorPrefabListContainer == null)
                {
                    _m_actorPrefabListContainer = new ALResObjListContainer();
                }
                return _m_actorPrefabListContainer;
            }
        }

        public Transform ActorViewRoot
        {
            get
            {
                if (_m_actorViewRoot == null)
                {
                    // Unity's null check also treats a destroyed object as null, and these roots
                    // are not marked DontDestroyOnLoad, so a root lost on a scene change is
                    // recreated on the next access.
                    _m_actorViewRoot = new GameObject("Actor Views").transform;
                }
                return _m_actorViewRoot;
            }
        }


        public GameObject SfxRootGo
        {
            get
            {
                if (_m_sfxRootGo == null)
                {
                    _m_sfxRootGo = new GameObject("Sfx Views");
                }
                return _m_sfxRootGo;
            }
        }

        public WCGPreLoadMgr PreLoadMgr
        {
            get
            {
                if (_m_preLoadMgr == null) {
                    _m_preLoadMgr = new WCGPreLoadMgr();
                }
                return _m_preLoadMgr;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            // Keeps this component and its battle alive across scene loads.
            DontDestroyOnLoad(this);
        }
        void Start()
        {
            Singleton<ManekiMgr>.instance.InitPreLoadSfx();
        }
        void Update()
        {
            if (_m_BattleController==null)
                {
                return;
                }
            //暂停不更新逻辑
            if (_m_BattleController.IsPause)
                {
                return;
                }
            // A zero Unity time scale freezes the battle, as pause does.
            if (Time.timeScale == 0)
                {
                return;
                }
            _quickRun = _m_BattleController.IsSkip;

            _m_BattleController.Update(_quickRun);
        }

        void OnDestroy()
        {            
            // Only the battle is destroyed here; the container, preload cache and ManekiMgr
            // cleanup of DestroyBattle does not run.
            if(_m_BattleController != null) {
                _m_BattleController.DestroyBattle();
            }
        }

        /// <summary>
        /// Full teardown. The container is discarded but the field still holds it, so later
        /// accesses return that same instance. PreLoadMgr creates the manager if needed, so
        /// ClearCache always has an object to act on.
        /// </summary>
        public void DestroyBattle() {
            
            if (_m_actorPrefabListContainer != null) {                
                _m_actorPrefabListContainer.discard();
            }            
            
            //  释放战斗数据
            if (_m_BattleController != null) {
                _m_BattleController.DestroyBattle();
                _m_BattleController = null;
            }
            PreLoadMgr.ClearCache();
            Singleton<ManekiMgr>.instance.discard();
        }

        //-------------------------------------------------------------
        public void CreateSeigniorBattle(int _myTeamIndex, CityMap _cityMap) {
            if (_m_BattleController != null) {
                DestroyBattle();
            }
            _m_BattleController = new BattleController();
            
            // The second argument is the inverse of QuickRun and the last is the constant 42,
            // where CreateLevelBattle passes a random value.
            _m_BattleController.CreateSeigniorBattle(_myTeamIndex, _cityMap, !_quickRun,42);
        }

        public void CreateGuildBattle(int _myTeamID, int _enemyTeamID) {
            if (_m_BattleController != null) {
                DestroyBattle();
            }
            _m_BattleController = new BattleController();
            
            _m_BattleController.CreateGuildBattle(_myTeamID, _enemyTeamID, !_quickRun,42);
        }

        //-------------------------------------------------------------
        public void CreateLevelBattle(int _stageID, int _teamID) {
            if (_m_BattleController != null) {
                DestroyBattle();
            }
            _m_BattleController = new BattleController();
            
            // Random.Range with int bounds excludes the upper bound, so the value is 0 to 99.
            var seed = UnityEngine.Random.Range(0,100);
            _m_BattleController.CreateLevelBattle(_stageID, _teamID, !_quickRun,seed);
        }

        /// <summary>
        /// 根据战斗记录构建 战斗结果回放
        /// </summary>
        /// <param name="_data">战斗记录</param>
        public void CreateBattleRecord(BattleRecord _data)
        {
            // Unlike the other Create methods, an existing controller is not destroyed first; the
            // replay is built on it.
            if (_m_BattleController == null) {
                _m_BattleController = new BattleController();
            }

            _m_BattleController.CreateBattleReplay(_data,false);
        }

        public void CreateFastLoadBattleRecord(BattleRecord _data)
        {
            if (_m_BattleController == null)
            {
                _m_BattleController = new BattleController();
            }

            // Same as CreateBattleRecord except that the replay flag passed is true.
            _m_BattleController.CreateBattleReplay(_data,true);
        }

        public void ChangeTimeScale(float _timeScale)
        {
            if (_m_BattleController == null) {
                return;
            }

            // Sets the battle's own time-service scale; Unity's Time.timeScale, which Update
            // checks, is left unchanged.
            _m_BattleController.Contexts.meta.service.I.timeService.timeScale = _timeScale;
        }
    }
}
