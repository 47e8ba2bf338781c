using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 挂接骨骼的附属物体信息类
    /// </summary>
    [Serializable]
    public abstract class _AALSOBasicAdditionLinkBonesObjInfo :
        _AALSOBasicAdditionObjInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        protected _AALSOBasicAdditionLinkBonesObjInfo ()
            :
            base ()
        {
        } // _AALSOBasicAdditionLinkBonesObjInfo () -- end
    } // class _AALSOBasicAdditionLinkBonesObjInfo -- end
} // namespace GarvaFen -- end
