using UnityEngine;

/// <summary>
/// 章节界面的关卡列表的格子布局组件(界面预制体上配置; 全局命名空间, 如其Lua包装名所示)
/// </summary>
public partial class ScrollGrid : MonoBehaviour
{
}

/// <summary>
/// 章节界面的关卡列表的循环内容组件(界面预制体上配置)
/// </summary>
public partial class WrapContent : MonoBehaviour
{
}
