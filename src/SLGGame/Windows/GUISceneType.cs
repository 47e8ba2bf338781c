/// <summary>
/// 界面所属场景：Common的界面在各场景间共用，退出场景时不释放
/// </summary>
public enum GUISceneType
{
    Normal,
    Common,
}
