/*
 * Unique per Logic context, holding a single IsAutoFight flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using XLua;
namespace SLGBattle
{
    [Unique]
    [Logic]
    public class AutoFightComponent : IComponent
    {
        public bool IsAutoFight;
    }
}
