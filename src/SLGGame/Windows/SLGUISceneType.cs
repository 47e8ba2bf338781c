/// <summary>
/// 界面场景类型
/// </summary>
public enum SLGUISceneType
{
    NONE,
    LOGIN,
    MAIN,
    BATTLE,
    TUTORIAL,
}
