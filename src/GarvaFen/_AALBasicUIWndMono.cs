using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 界面对象脚本基类
    /// 界面预制体上挂载的脚本，保存界面控件的引用，由界面逻辑对象(wnd)控制
    /// </summary>
    public abstract class _AALBasicUIWndMono : MonoBehaviour
    {
    }
}
