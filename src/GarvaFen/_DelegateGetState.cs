namespace GarvaFen
{
    /// <summary>
    /// 获取状态的回调，用于状态机的默认状态
    /// </summary>
    public delegate _AALBaseCharacterActionState _DelegateGetState();
}
