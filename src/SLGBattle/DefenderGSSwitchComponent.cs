/*
 * Unique defender GS switch holding an open flag plus FP open time, and it raises context events
 * when added.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;
using TrueSync;
namespace SLGBattle
{
    [Unique]
    [Logic]
    [Event(false)]
    public class DefenderGSSwitchComponent : IComponent
    {
        public bool IsDefenderGSOpen;
        public FP DefenderOpenTime;
    }
}
