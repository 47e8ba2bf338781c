/*
 * Unique defence-side player id and skill id; adding or replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;
namespace SLGBattle
{
    [Logic]
    [Unique]
    [Event(false)]
    public class PlayerSkillDefenceShowNoticeComponent : IComponent
    {
         public long PlayerID;
         public int SkillID;
    }
}
