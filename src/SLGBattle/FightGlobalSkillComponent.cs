/*
 * Unique attacker and defender GSkill in-release flags, each paired with an FP time.
 */
using TrueSync;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;
namespace SLGBattle
{
    [Unique]
    [Logic]
    public class FightGlobalSkillComponent : IComponent
    {
        public bool IsAttackerGSkillInRelease;
        public FP AttackerInReleaseTime;
        public bool IsDefenderGSkillInRelease;
        public FP DefenderInReleaseTime;
    }
}
