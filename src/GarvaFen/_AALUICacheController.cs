/*
 * Cache pool whose items are UI window logic objects built from a window mono template. It only
 * fixes the type parameters and adds no behavior of its own.
 */
namespace GarvaFen
{
    /// <summary>
    /// 界面对象缓存池基类，缓存界面逻辑对象，模板为界面对象脚本
    /// </summary>
    /// <typeparam name="TWnd">界面逻辑对象类型</typeparam>
    /// <typeparam name="TMono">界面对象脚本类型</typeparam>
    public abstract class _AALUICacheController<TWnd, TMono> : _AALCacheController<TWnd, TMono>
        where TWnd : _AALUGUIBasicWnd
        where TMono : _AALBasicUIWndMono
    {
        protected _AALUICacheController(int _minCount, int _maxCount)
            : base(_minCount, _maxCount)
        {
        }
    }
}
