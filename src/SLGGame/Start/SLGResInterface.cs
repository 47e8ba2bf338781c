namespace SLGGame
{
    /// <summary>
    /// 注册到SLGGameResModule的资源核心
    /// </summary>
    public interface SLGResCoreInterface
    {
        void discard();
    }

    /// <summary>
    /// 注册到SLGGameResModule的对象缓存
    /// </summary>
    public interface SLGResCacheInterface
    {
        void discard();
    }
}
