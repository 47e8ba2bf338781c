namespace GarvaFen
{
    /// <summary>
    /// 操作按键：主操作键与辅助键
    /// </summary>
    public enum EALGUIOpButtonType
    {
        OP_BTN,
        ASSIST_BTN,
    }
}
