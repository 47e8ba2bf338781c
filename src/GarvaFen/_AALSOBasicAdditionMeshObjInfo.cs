using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 基础附加物体信息类
    /// </summary>
    [Serializable]
    public abstract class _AALSOBasicAdditionMeshObjInfo :
        _AALSOBasicAdditionObjInfo
    {
        // 属性

        /// <summary>
        /// 初始激活状态
        /// </summary>
        public bool initActive;

        // 构造&析构函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public _AALSOBasicAdditionMeshObjInfo ()
            :
            base ()
        {
            // New instances start active unless the flag is set otherwise, so mesh attachments are
            // shown when created by default.
            initActive = true;
        } // _AALSOBasicAdditionMeshObjInfo () -- end
    } // class _AALSOBasicAdditionMeshObjInfo -- end
} // namespace GarvaFen -- end
