using UnityEngine.UI;

namespace GarvaFen
{
    /// <summary>
    /// 滚动格子列表的界面对象脚本基类
    /// 格子由itemTemplate复制，放在模板的父节点下
    /// </summary>
    /// <typeparam name="T">格子界面对象脚本类型</typeparam>
    public abstract class _TALUGUIMonoGridWnd<T> : _AALBasicUIWndMono where T : _TALUGUIMonoGridItem
    {
        /// <summary>
        /// 格子模板
        /// </summary>
        public T itemTemplate;
        /// <summary>
        /// 滚动区域
        /// </summary>
        public ScrollRect scrollRect;
    }
}
