/// <summary>
/// 登录服务器的登录方式（_AALBasicClient 的 clientType）：
/// 1 平台账号，2 登录码（上次登录返回的 token），4 本地账号，6 维护期间白名单内的登录码。
/// </summary>
public enum EWCGLSGameClientType
{
    NONE,
    USER,
    USER_CHECK_CODE,
    VISITORS,
    CHEAT,
    USER_W_LIST,
    USER_CHECK_CODE_W_LIST,
}
