using System;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 主摄像机上的游戏调试设置
    /// </summary>
    [Serializable]
    public class WCGGameSettingInfo
    {
        /// <summary>
        /// 是否显示调试界面
        /// </summary>
        public bool showDebug;
        /// <summary>
        /// 是否打印收发的协议
        /// </summary>
        public bool printProtocol;
        /// <summary>
        /// 调试界面预制体, showDebug时实例化
        /// </summary>
        public GameObject debug;
    }
}
