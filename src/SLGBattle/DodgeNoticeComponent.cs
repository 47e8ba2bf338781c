/*
 * Attacker and dodger instance ids; adding or replacing it raises context events.
 */
using Entitas;  
using Entitas.CodeGeneration.Attributes;
using XLua;     
 
namespace SLGBattle
{
     [Logic]
     [Event(false)]
    public class DodgeNoticeComponent : IComponent
    {
        public uint AttackerId;
        public uint DodgersId;
    }
}
