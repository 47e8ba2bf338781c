/*
 * Unique dictionary of int keys to uint lists; adding or replacing the component raises context
 * events.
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
    public class PlayerSkillExhibitionComponent : IComponent
    {
         public Dictionary<int, List<uint>> SkillExhibition;
    }
}
