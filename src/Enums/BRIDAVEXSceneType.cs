/// <summary>
/// Declares NONE, UI_SCENE, TD_SCENE as 0 to 2; NONE is the default.
/// </summary>
public enum BRIDAVEXSceneType
{
    NONE,
    UI_SCENE,
    TD_SCENE,
}
