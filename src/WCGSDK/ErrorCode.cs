/// <summary>
/// 第三方平台登录失败的错误码（交给登录回调 onFail）
/// </summary>
public static class ErrorCode
{
    /// <summary>
    /// Each platform has its own code, so an onFail handler can tell which sign-in failed.
    /// </summary>
    public const int QQ_FROM_AUTHTICATE_FAIL = 101;
    public const int WECHAT_FROM_AUTHTICATE_FAIL = 102;
    public const int VK_FROM_AUTHTICATE_FAIL = 103;
}
