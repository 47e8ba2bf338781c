using System;
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 由SlgUIMgr按界面名管理的界面
    /// </summary>
    public interface IUIController
    {
        /// <summary>
        /// 界面名，界面栈中以此区分界面
        /// </summary>
        string UIName { get; }
        int UINameId { get; }
        GUISceneType SceneType { get; }
        EALUIWndLayer wndLayer { get; }
        bool isLoaded { get; }
        /// <summary>
        /// 经界面管理器打开且尚未关闭
        /// </summary>
        bool isOpened { get; }
        /// <summary>
        /// 最近一次经界面管理器关闭的时间
        /// </summary>
        DateTime LastCloseTime { get; }

        /// <summary>
        /// 界面管理器显示界面
        /// </summary>
        void UIMgrShow(Action _delegate);
        /// <summary>
        /// 界面管理器隐藏界面
        /// </summary>
        void UIMgrHide(Action _delegate);
        void discard();
        GameObject getGameObj();
    }
}
