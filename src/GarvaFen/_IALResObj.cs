namespace GarvaFen
{
    /// <summary>
    /// 资源使用对象接口，供资源容器统一释放
    /// </summary>
    public interface _IALResObj
    {
        /// <summary>
        /// 释放资源使用对象
        /// </summary>
        void discard();
    }
}
