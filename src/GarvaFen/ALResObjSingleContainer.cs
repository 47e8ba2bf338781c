/*
 * Holds one resource-use object at a time. discard empties the slot and releases what it held.
 */
namespace GarvaFen
{
    /// <summary>
    /// 只保存一个资源使用对象的容器，登记新对象时释放旧对象
    /// </summary>
    public class ALResObjSingleContainer : _AALResObjContainer
    {
        private _IALResObj _m_roResObj;

        public ALResObjSingleContainer()
        {
            _m_roResObj = null;
        }

        protected internal override void _regResObj(_IALResObj _resObj)
        {
            // Registering the held object again does nothing. Registering null just discards the
            // current object.
            if (_m_roResObj == _resObj)
                return;
            discard();
            _m_roResObj = _resObj;
        }

        public override void discard()
        {
            // The field is cleared before the old object's discard runs, so anything reading the
            // container meanwhile finds it empty.
            _IALResObj _t_resObj = _m_roResObj;
            _m_roResObj = null;
            if (null != _t_resObj)
                _t_resObj.discard();
        }
    }
}
