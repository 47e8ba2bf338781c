using Entitas;
using XLua;     
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle
{
    /// <summary>
    /// Unique, so only one entity in the context holds a LevelId.
    /// </summary>
    [Logic]
    [Unique]
    public class LoadLevelComponent : IComponent
    {
        public int LevelId;
    }
}
