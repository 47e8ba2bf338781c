/*
 * Unique View-context component holding a loading progress value and a completion flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace SLGBattle.View
{
    [View, Unique]
    public class LoadingProgressViewComponent : IComponent
    {
        public float ViewProgress;
        public bool ViewIsDone;
    }
}
