/*
 * Base scene that reports itself as an addition scene through _isAdditionScene, for a given scene
 * layer.
 */
namespace GarvaFen
{
    /// <summary>
    /// 附加场景基类
    /// 附加场景叠加在当前场景之上，可同时进入多个，不替换同层的当前场景
    /// </summary>
    public abstract class _AALBasicAdditionScene : _AALBasicScene
    {
        protected _AALBasicAdditionScene(int _sceneLayer)
            : base(_sceneLayer)
        {
        }

        protected override bool _isAdditionScene
        {
            get { return true; }
        }
    }
}
