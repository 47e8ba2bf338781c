/*
 * Delayed skill effect record holding skill and caster ids, FP cast time and delay, target
 * instance list, serialized effect infos, the Effect record, hit and cast flags, and the hurt-tip
 * type.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using TrueSync;
using XLua;
namespace SLGBattle
{
     [Logic]
     [Event(false)]
    public class DelaySkillEffectComponent : IComponent
    {
         public int SkillID;
         public uint CasterID;
         public FP CastTime;
         public FP EffectDelayTime;
         public List<uint> TargetInstanceList;
         public List<WCGEffectSerializeInfo> EffectInfoList;
         public SLGGame.RefData.Effect EffectObj;
         public bool IsHited;
         public bool IsCastSkill;
         public BRIDAVEXSpecialHurtTipType HurtTipType;
    }
}
