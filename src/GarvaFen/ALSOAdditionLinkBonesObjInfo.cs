using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 挂接骨骼的附属物体信息类
    /// </summary>
    [Serializable]
    public class ALSOAdditionLinkBonesObjInfo :
        _AALSOBasicAdditionLinkBonesObjInfo
    {
        // 属性

        /// <summary>
        /// 附属物体
        /// </summary>
        public GameObject additionObj;
    
        // 构造&析构函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ALSOAdditionLinkBonesObjInfo ()
            :
            base ()
        {
        } // ALSOAdditionLinkBonesObjInfo () -- end

        // 成员方法

        /// <summary>
        /// 获取资源对象
        /// </summary>
        protected override GameObject _getResGameObject (_AALBasicCreatureControl _creatureControl)
        {
            // The creature control is ignored, so every creature using this info gets the same
            // prefab assigned to the field, not one chosen per creature.
            return additionObj;           
        } // _getResGameObject () -- end

        /// <summary>
        /// 当创建对象时
        /// </summary>
        protected override void _onCreateObj ()
        {
        } // _onCreateObj () -- end

        /// <summary>
        /// 当丢弃对象时
        /// </summary>
        protected override void _onDiscardObj ()
        {
        } // _onDiscardObj () -- end
    } // class ALSOAdditionLinkBonesObjInfo -- end
} // namespace GarvaFen -- end
