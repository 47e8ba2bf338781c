namespace SLGGame
{
    /// <summary>
    /// 战报的打开来源：自己的战报邮件，或聊天中他人分享的战报
    /// </summary>
    public enum ShareReportSourceType
    {
        Mail,
        Chat,
    }
}
