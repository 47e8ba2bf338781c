/*
 * Holds caster and target ids, an Sfx id and a cast-skill flag, and adding it fires a priority-1
 * context event.
 */
using Entitas;
using System.Collections.Concurrent;
using SLGGame;
using XLua;
using TrueSync;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    [Logic]
    [Event(false, EventType.Added, 1)]
    public class SkillEffectComponent : IComponent
    {
        public uint CasterID;
        public uint EffectTargetID;
        public long SfxID;
        public bool IsCastSkill;
    }
}
