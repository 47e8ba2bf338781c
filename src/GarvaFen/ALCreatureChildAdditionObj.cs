using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 生物附属附属物
    /// </summary>
    public class ALCreatureChildAdditionObj : ALCreatureAdditionObj
    {
        /// <summary>
        /// 父管理器对象
        /// </summary>
        protected ALCreatureAdditionObjMgr parentMgrObj;

        /// <summary>
        /// 构造函数
        /// </summary>
        protected internal ALCreatureChildAdditionObj(ALCreatureAdditionObjMgr _parentMgr, _AALSOBasicAdditionObjInfo _additionObjInfo,
            GameObject _obj) :
            base(_additionObjInfo, _obj)
        {
            // Kept so the object can remove itself from this manager when detached; a null parent
            // means there is nothing to unregister.
            parentMgrObj = _parentMgr;
        }

        /// <summary>
        /// 从父物体里剥离
        /// </summary>
        /// <remarks>
        /// 基础虚函数
        /// </remarks>
        protected override void _unregFromParent()
        {
            // 判断是否还在父物体中
            if (parentMgrObj == null)
            {
                // A null parent means this object is already detached, so returning here makes
                // repeated calls harmless and the manager's removal runs at most once.
                return;
            }

            // 调用父物体的接口移除自己
            parentMgrObj._unregChildAdditionObj(this);

            // 断掉父物体指针
            parentMgrObj = null;
        } // _unregFromParent () -- end
    } // class ALCreatureChildAdditionObj -- end
} // namespace GarvaFen -- end
