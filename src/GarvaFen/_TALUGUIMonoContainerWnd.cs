using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// 子界面容器的界面对象脚本基类
    /// 子界面由itemTemplate复制，放在模板的父节点下
    /// </summary>
    /// <typeparam name="T">子界面对象脚本类型</typeparam>
    public abstract class _TALUGUIMonoContainerWnd<T> : _AALBasicUIWndMono where T : _AALBasicUIWndMono
    {
        /// <summary>
        /// 子界面模板
        /// </summary>
        public T itemTemplate;
        /// <summary>
        /// 滚动区域
        /// </summary>
        public ScrollRect scrollRect;
    }
}
