namespace SLGGame
{
    /// <summary>
    /// 聊天频道在协议里的值（与 ChatChannel 同序：0 无，1 世界，2 公会，3 系统，4 公会招募）
    /// </summary>
    public enum EnumChatChannel
    {
        EnumChatChannel_None = ChatChannel.None,
        EnumChatChannel_World = ChatChannel.World,
        EnumChatChannel_Guild = ChatChannel.Guild,
        EnumChatChannel_System = ChatChannel.System,
        EnumChatChannel_GuildRecruit = ChatChannel.GuildRecruit,
    }
}
