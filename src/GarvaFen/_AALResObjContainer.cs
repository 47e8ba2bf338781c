namespace GarvaFen
{
    /// <summary>
    /// 资源使用对象容器基类，释放时释放登记的使用对象
    /// </summary>
    public abstract class _AALResObjContainer
    {
        /// <summary>
        /// 登记使用对象
        /// </summary>
        protected internal abstract void _regResObj(_IALResObj _resObj);

        /// <summary>
        /// 释放登记的所有使用对象
        /// </summary>
        public abstract void discard();
    }
}
