/*
 * Single View-context component with a float progress value and a completion flag.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
namespace SLGBattle.View
{
    /// <summary>
    /// 显示加载关卡进度
    /// </summary>
    [View, Unique]
    public class LoadLevelProgressViewComponent : IComponent
    {
        public float Progress;
        public bool IsDone;
    }

}
