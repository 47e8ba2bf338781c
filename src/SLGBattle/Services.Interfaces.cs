using System;
using SLGBattle.Input;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// The per-battle services that the systems reach through the meta context's service component.
    /// </summary>
    public interface IServices
    {
        BattleUtils BattleUtils { get; }
        SkillUtils SkillUtils { get; }
        IBattleReportService battleReportService { get; }
        IGameView gameViewService { get; }
        IBattleTimeService timeService { get; }
        IInputService inputService { get; }
        long randSeed { get; }
        long rand();
    }

    public interface ILogger
    {
        void Initialize();
        void SaveFpsLog(string msg, string _name);
        void Log(string msg);
        void LogFormat(string msg, params object[] args);
        void LogError(string msg);
        void LogErrorFormat(string msg, params object[] args);
        void LogWarning(string msg);
        void LogWarningFormat(string msg, params object[] args);
        void LogException(Exception e);
    }

    public interface IJsonService
    {
        string ToJson(object obj);
        T FromJson<T>(string json);
    }

    public interface IZipService
    {
        byte[] CompressString(string sourceString);
        byte[] Compress(byte[] _data);
        string DecompressString(byte[] zippedData);
        byte[] Decompress(byte[] zippedData);
    }

    public interface IMoveService
    {
    }

    /// <summary>
    /// Sends a finished battle's report on; the game's battles ask nothing of it yet.
    /// </summary>
    public interface IBattleReportService
    {
    }

    /// <summary>
    /// Told whether a battle report was taken.
    /// </summary>
    public delegate void BattleReportProcessHandler(bool _succeed);

    /// <summary>
    /// Battle time as the battle sees it: a scale that can pause or speed it, the fixed step and
    /// the real time since the service started.
    /// </summary>
    public interface IBattleTimeService
    {
        FP timeScale { get; set; }
        FP deltaTime { get; }
        FP realTimeSinceStartup { get; }
    }

    /// <summary>
    /// What the logic asks of the battle's view; FakeGameView does nothing, for battles run without one.
    /// </summary>
    public interface IGameView
    {
        int ActorCount { get; }
        void Initialize();
        void TearDown();
        void ActorViewSetRotation(float _rotationY, uint _actorInstance);
        void PreloadActorSfxView(uint _actorInstId);
        void CleanSfxViewObj(uint _actorInstId);
        void CleanUniqueSfxViewObj(uint _actorInstId);
        void CreateActorView(uint _actorInstId);
        void DestroyActorView(uint _actorInstId);
        void Actor2DModeStateUpdate();
        void CreateLifeBarView(LogicEntity _e);
        void UpdateLifeBarPos(LogicEntity _logicEntity);
        void UpdateActorSp(LogicEntity _logicEntity, FP _sp);
        void UpdateActorHp(LogicEntity _logicEntity, FP _hp);
        void UpdateLifeBarBuff(LogicEntity _logicEntity);
        void DestroyLifeBar(LogicEntity logicEntity);
        void UpdateActorViewPosition(LogicEntity logicEntity);
        void UpdateActorViewDirection(LogicEntity logicEntity);
        void UpdateBulletViewDirection(LogicEntity logicEntity);
        void UpdateBulletViewPosition(LogicEntity logicEntity);
        void CreateBulletView(BulletInstanceComponent _com);
        void DestroyBulletView(int _bulletInstId);
        void WoundView(int DamageValue, uint AttackInstanceId, uint InjuredInstanceId, BRIDAVEXSpecialHurtTipType HurtTipType);
        void ActorHierarchyChg(uint _instance, int _layer, float _scale);
        void HideLifeBar(uint _instanceId);
    }

    /// <summary>
    /// The battle's one random sequence (a 48-bit linear congruential generator), so a battle and
    /// its replay from the same seed draw the same numbers.
    /// </summary>
    public sealed class RandomGen
    {
        private long _m_State;

        public RandomGen(long _seed)
        {
            _m_State = (_seed ^ 0x5DEECE66DL) & ((1L << 48) - 1);
        }

        /// <summary>
        /// The next number, from 0 to 2^31 - 1.
        /// </summary>
        public long Rand()
        {
            _m_State = (_m_State * 0x5DEECE66DL + 0xBL) & ((1L << 48) - 1);
            return _m_State >> 17;
        }
    }
}
