/*
 * Serializable data holders: ALUILayerInfo ties a UI window layer value to its root Transform and
 * Canvas, and ALGameSettingInfo holds a debug flag.
 */
using UnityEngine;
using System;
using GarvaFen;

namespace GarvaFen {
    #region UI相关
    /// <summary>
    /// Serializable lets Unity save these public fields when the class is a field of a serialized
    /// object.
    /// </summary>
    [System.Serializable]
    public class ALUILayerInfo {
        /// <summary>
        /// 层
        /// </summary>
        public EALUIWndLayer layer;
        /// <summary>
        /// 层级根节点
        /// </summary>
        public Transform layerRootGo;
        /// <summary>
        /// 层级控制器
        /// </summary>
        public Canvas cavasObj;
    }
    #endregion

    #region 游戏设置
    /// <summary>
    /// The flag defaults to false, so the debug mode stays off unless it is set.
    /// </summary>
    [Serializable]
    public class ALGameSettingInfo {
        /// <summary>
        /// 是否调试某些界面为iphonex模式
        /// </summary>
        public bool isDebugIphoneXWnd = false;
    }
    #endregion
}
