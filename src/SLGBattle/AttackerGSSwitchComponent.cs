/*
 * Unique attacker GS switch holding an open flag plus FP open time, and it raises context events
 * when added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TrueSync;
using XLua;

namespace SLGBattle
{
    [Unique]
    [Logic]
    [Event(false)]
    public class AttackerGSSwitchComponent : IComponent
    {
        public bool IsAttackerGSOpen;
        public FP AttackerOpenTime;
    }
}
