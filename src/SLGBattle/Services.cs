/*
 * Holds the battle's shared services. ServiceComponent stores one IServices in the meta context,
 * and Services builds the battle and skill helpers, a seeded random generator, and the report,
 * view, time and input services from the given Contexts. Initialize registers the Services object
 * in that context and initializes the logger and the view, while TearDown tears down only the
 * view. The file also supplies a Unity-backed logger and JSON service, an empty move service, and
 * a game view whose methods do nothing.
 */
using System;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using LitJson;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using System.IO;
using UnityEngine;
using SLGBattle.Input;
using SLGBattle.View;

namespace SLGBattle
{
    /// <summary>
    /// Unique meta component through which systems reach the single service set.
    /// </summary>
    [Meta]
    [Unique]
    public sealed class ServiceComponent : IComponent
    {
        public IServices I;
    }

    public sealed class Services : IServices, IInitializeSystem, ITearDownSystem
    {
        private BattleUtils _m_BattleUtils;
        private SkillUtils _m_killUtils;
        public BattleUtils BattleUtils
        {
            get { return _m_BattleUtils; }
        }

        public SkillUtils SkillUtils
        {
            get { return _m_killUtils; }
        }

        private IBattleReportService m_BattleReportService;
        public IBattleReportService battleReportService
        {
            get { return m_BattleReportService; }
        }

        private IGameView m_GameViewService;
        public IGameView gameViewService
        {
            get { return m_GameViewService; }
        }

        private IBattleTimeService m_TimeService;
        public IBattleTimeService timeService
        {
            get { return m_TimeService; }
        }

        /// <summary>
        /// Static defaults shared by every Services instance and reachable without a Contexts, as
        /// Services.Debug is in the path-finding worker.
        /// </summary>
        public static IZipService ZipService = new ZipService();

        public static ILogger Debug = new UnityLogger();

        public static IJsonService JsonService = new UnityJsonService();

        private RandomGen m_RandomGen;
        private Contexts m_Contexts;

        /// <summary>
        /// Constructs every service but registers nothing; Initialize must run afterwards for the
        /// context to see this instance.
        /// </summary>
        public Services(Contexts _contexts, long _randSeed)
        {
            _m_BattleUtils = new BattleUtils();
            _m_killUtils = new SkillUtils();
            m_Contexts = _contexts;
            m_randSeed = _randSeed;
            // The same seed gives the same rand sequence, and randSeed returns that seed.
            m_RandomGen = new RandomGen(_randSeed);
            m_BattleReportService = new ClientBattleReportService();
            m_GameViewService = new UnityGameView(m_Contexts);
            m_TimeService = new UnityTimeService();
            m_InputService = new InputService(m_Contexts);
        }

        private long m_randSeed;

        public long randSeed
        {
            get { return m_randSeed; }
        }

        private IInputService m_InputService;
        public IInputService inputService
        {
            get { return m_InputService; }
        }

        public void Initialize()
        {
            // Stores this object in the unique ServiceComponent before the logger and view are
            // initialized.
            m_Contexts.meta.SetService(this);
            Debug.Initialize();
            m_GameViewService.Initialize();
        }

        public long rand()
        {
            // Each call advances the seeded generator by one value.
            return m_RandomGen.Rand();
        }

        public void TearDown()
        {
            // Only the view is torn down; the other services are left as they are.
            m_GameViewService.TearDown();
        }
    }
    
    public class UnityLogger : ILogger
	{
	    /// <summary>
	    /// Writes msg to a .txt file named after _name under the Resources folder of
	    /// Application.dataPath, replacing any existing file because of FileMode.Create.
	    /// </summary>
	    public void SaveFpsLog(string msg, string _name)
	    {
	        FileStream fs = new FileStream(string.Empty + Application.dataPath + "/Resources/" + _name + ".txt",
	            FileMode.Create);
	        StreamWriter sw = new StreamWriter(fs);
	        sw.Write(msg);
	        // Closing the writer also closes the underlying FileStream.
	        sw.Close();
	        sw.Dispose();
	    }

		public void Log(string msg)
		{
			UnityEngine.Debug.Log(msg);
		}

		public void LogFormat(string msg, params object[] args)
		{
			// The Format methods pass msg and args unchanged to Unity's matching format overloads.
			UnityEngine.Debug.LogFormat(msg, args);
		}

		public void LogError(string msg)
		{
			UnityEngine.Debug.LogError(msg);
		}

		public void LogErrorFormat(string msg, params object[] args)
		{
            UnityEngine.Debug.LogErrorFormat(msg, args);
		}

        public void LogWarning(string msg)
        {
			UnityEngine.Debug.LogWarning(msg);
        }

        public void LogWarningFormat(string msg, params object[] args)
        {
			UnityEngine.Debug.LogWarningFormat(msg, args);
        }

        public void LogException(Exception e)
		{
            UnityEngine.Debug.LogException(e);
		}

		/// <summary>
		/// Nothing to set up; Services.Initialize calls this through the static Debug logger.
		/// </summary>
		public void Initialize()
		{
		}
	}

    public class UnityJsonService : IJsonService
    {
        public string ToJson(object obj)
        {
            // Both methods forward directly to Unity's JsonUtility.
            return JsonUtility.ToJson(obj);
        }

        public T FromJson<T>(string json)
        {
            return JsonUtility.FromJson<T>(json);
        }
    }

    /// <summary>
    /// Implements IMoveService with no members of its own.
    /// </summary>
    public class MoveService : IMoveService
    {
    }

    /// <summary>
    /// Game view whose every method has an empty body, so calls through IGameView create, update or
    /// destroy nothing.
    /// </summary>
    public sealed class FakeGameView : IGameView,IInitializeSystem, ITearDownSystem
    {
		/// <summary>
		/// Returns a fixed 9999 no matter which actor views were created.
		/// </summary>
		public int ActorCount{get{return 9999;} }

        public void ActorViewSetRotation(float _rotationY, uint _actorInstance)
        {

        }

        public void PreloadActorSfxView(uint _actorInstId)
        {

        }

        public void CleanSfxViewObj(uint _actorInstId)
        {

        }
        
        public void CleanUniqueSfxViewObj(uint _actorInstId)
        {

        }

		public void CreateActorView (uint _actorInstId)
		{
		}

		public void DestroyActorView (uint _actorInstId)
		{
		}

		public void Actor2DModeStateUpdate ()
		{
		}


		public void Initialize ()
		{
		}

		public void TearDown ()
		{
		}

		public void CreateLifeBarView (LogicEntity _e)
		{
		}

		public void UpdateLifeBarPos (LogicEntity _logicEntity)
		{
		}

		public void UpdateActorSp (LogicEntity _logicEntity, TrueSync.FP _sp)
		{
		}

		public void UpdateActorHp (LogicEntity _logicEntity, TrueSync.FP _hp)
		{
		}

		public void UpdateLifeBarBuff (LogicEntity _logicEntity)
		{
		}

		public void DestroyLifeBar (LogicEntity logicEntity)
		{
			
		}

		public void UpdateActorViewPosition (LogicEntity logicEntity)
		{

		}

		public void UpdateActorViewDirection (LogicEntity logicEntity)
		{

		}

		public void UpdateBulletViewDirection (LogicEntity logicEntity)
		{

		}

		public void UpdateBulletViewPosition(LogicEntity logicEntity)
		{
		}

		public void CreateBulletView(BulletInstanceComponent _com)
		{
		}
			
		public void DestroyBulletView(int _bulletInstId)
		{
		}

		public void WoundView (int DamageValue, uint AttackInstanceId, uint InjuredInstanceId, BRIDAVEXSpecialHurtTipType HurtTipType)
		{
		}

		public void ActorHierarchyChg(uint _instance,int _layer,float _scale)
		{
			
		}
		public void HideLifeBar(uint _instanceId)
		{
			
		}
    }
}
