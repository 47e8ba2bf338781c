/// <summary>
/// Declares Sys, ROOM and TEAM; Sys is zero, so it is the default value.
/// </summary>
public enum BRIDAVEXChatType
{
    Sys,
    ROOM,
    TEAM,
}
