/*
 * Marks where a shown battle report came from: the player's own mailbox or a chat share.
 */
namespace SLGGame
{
    /// <summary>
    /// 战报界面打开的来源：自己邮箱里的战报，或聊天中别人分享的战报
    /// </summary>
    public enum ShareReportSourceType
    {
        Mail,
        Chat,
    }
}
