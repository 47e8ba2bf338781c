/*
 * Lists UI window layers; declared order gives BOTTOM the value 0 through NOTICE_NOOP the value 8.
 */
namespace GarvaFen
{
    /// <summary>
    /// 界面层级
    /// </summary>
    public enum EALUIWndLayer
    {
        BOTTOM,
        GAME_WORLD_UI,
        GAME_WORLD_UI_NOOP,
        GAME_TROOP_UI,
        NORMAL,
        ADDITION,
        TOP,
        NOTICE,
        NOTICE_NOOP,
    }
}
