/*
 * Buff-added notice holding caster and injured ids, skill and buff ids, the Effect record, and FP
 * start and duration; adding it raises a priority-1 context event.
 */
using Entitas;
using TrueSync;
using XLua;     
using SLGGame.RefData;
using Entitas.CodeGeneration.Attributes;
namespace SLGBattle
{
    [Event(false, EventType.Added, 1)]
     [Logic]
    public class BuffAddNoticeComponent : IComponent
    {
         public uint CastInstanceId;
         public uint InjuredInstanceId;
         public int SkillID;
         public long BuffID;
         public Effect EffectInfo;
         public FP StartTime;
         public FP DurationTime;
         public bool IsCastSkill;
    }
}
