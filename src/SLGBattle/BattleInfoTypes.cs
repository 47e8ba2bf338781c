using System.Collections.Generic;
using SLGGame.RefData;
using TrueSync;

namespace SLGBattle
{
    /// <summary>
    /// A buff on a hero: when it began and how long it lasts (0 lasts one tick).
    /// </summary>
    public struct BuffInfo
    {
        public FP StartTime;
        public FP DurationTime;
    }

    /// <summary>
    /// One tick of a dot, fixed when the dot is made: a heal, damage or rage amount.
    /// </summary>
    public class DotParameter
    {
        public FP ParameterVale;
        public BRIDAVEXEffectType EffectType;
        public BRIDAVEXDmgType DmgType;
    }

    /// <summary>
    /// A running dot (damage, heal or rage over time) on a hero: who cast it, its buff and effect,
    /// when it began, how long it lasts, when it last ticked, its interval and how often it
    /// ticked.
    /// </summary>
    public class DotInfo
    {
        public uint ReleaserID;
        public int ReleaserRefID;
        public int SkillID;
        public Buff BuffData;
        public Effect EffectData;
        public FP StartTime;
        public FP DurationTime;
        public FP LastTriggerTime;
        public FP IntervalTime;
        public int TriggerCount;
        public List<DotParameter> ParameterList;
        public bool IsCastSkill;

        public DotInfo(uint _releaserID, int _releaserRefID, int _skillID, Buff _buffData, Effect _effectData, FP _startTime, FP _durationTime,
            FP _lastTriggerTime, FP _intervalTime, int _triggerCount, List<DotParameter> _parameterList, bool _isCastSkill)
        {
            ReleaserID = _releaserID;
            ReleaserRefID = _releaserRefID;
            SkillID = _skillID;
            BuffData = _buffData;
            EffectData = _effectData;
            StartTime = _startTime;
            DurationTime = _durationTime;
            LastTriggerTime = _lastTriggerTime;
            IntervalTime = _intervalTime;
            TriggerCount = _triggerCount;
            ParameterList = _parameterList;
            IsCastSkill = _isCastSkill;
        }
    }
}
