using Entitas;  
using XLua;     
using Entitas.CodeGeneration.Attributes;
namespace SLGBattle
{
    /// <summary>
    /// Unique flag, so at most one entity holds it, and it carries no data.
    /// </summary>
    [Logic]    
    [Unique]
    public class LoadActorsComponent : IComponent
    {
    }
}
