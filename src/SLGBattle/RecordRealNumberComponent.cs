/*
 * Unique SeverlCombatNumber and ClientCombatNumber counts with an ActorCreateInfo list; adding or
 * replacing it raises context events.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using System.Collections.Generic;
using XLua;
namespace SLGBattle
{
    [Logic]
    [Unique]
    [Event(false)]
    public class RecordRealNumberComponent : IComponent
    {
        public int SeverlCombatNumber;
        public int ClientCombatNumber;
        public List<ActorCreateInfo> ActorCreateInfoList;
    }
}
