/*
 * Skill id and owner instance id, the latter an int rather than a uint.
 */
using Entitas;
using XLua;     
namespace SLGBattle
{
    [Logic]
    public class HeroSkillComponent : IComponent
    {
        public int SkillID;
        public int OwerInstanceId;
    }
}
