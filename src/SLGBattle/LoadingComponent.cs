/*
 * Unique float Progress and IsDone flag for the current load.
 */
using Entitas;  
using XLua;     
using Entitas.CodeGeneration.Attributes;
namespace SLGBattle
{
    [Logic]    
    [Unique]
    public class LoadingComponent : IComponent
    {
        public float Progress;
        public bool IsDone;
    }
}
