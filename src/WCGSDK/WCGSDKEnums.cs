/// <summary>
/// 登录平台类型（数值随登录结果发给PHP与游戏服）
/// </summary>
public enum BRIDAVEXAppLoginPlatformType
{
    /// <summary>
    /// The zero value has two aliases, so NONE, Default and this name compare equal, and
    /// Enum.GetValues yields 0 three times.
    /// </summary>
    BRIDAVEXAppLoginPlatformType_NONE = 0,
    NONE = BRIDAVEXAppLoginPlatformType_NONE,
    Default = BRIDAVEXAppLoginPlatformType_NONE,
    /// <summary>
    /// These numbers are stored as ints in PlayerPrefs and sent in requests, so existing values
    /// must keep their numbers.
    /// </summary>
    GUEST = 1,
    GOOGLE = 2,
    FACEBOOK = 3,
    VK = 4,
    WECHAT = 5,
    QQ = 7,
}

/// <summary>
/// 支付平台类型
/// </summary>
public enum BRIDAVEXAppPayPlatformType
{
    /// <summary>
    /// Each value is looked up in the pay platform reference table when the SDK tables are loaded.
    /// </summary>
    GOOGLE = 1,
}

/// <summary>
/// 登录是否被用户取消
/// </summary>
public enum BRIDAVEXIsCancelFlag
{
    Is_Cancel = 1,
}

/// <summary>
/// 平台服务器状态
/// </summary>
public enum BRIDAVEXServerState
{
    MAINTAIN = 1,
}

/// <summary>
/// 发往统计PHP的埋点事件，按启动与登录流程的先后排列；数值即事件名
/// </summary>
public enum BRIDAVEXMivitoPHPEventIndex
{
    /// <summary>
    /// Later members count up by one from LAUNCH, so inserting a member shifts the number of every
    /// event after it.
    /// </summary>
    LAUNCH = 1,
    CanvasScaler_Done,
    Cameras_Init_Done,
    WcgGame_Init_Done,
    UIType_Init_Done,
    PLUGINS_SDK_INIT_DONE,
    AF_INIT_DONE,
    DOWNLOAD_PHPCONFIG_BEGIN,
    DOWNLOAD_PHPCONFIG_SUC,
    PHPConfig_Download_Fail,
    LOCALRES_INI_DONE,
    PLAT_LANGUAGE_INIT_DONE,
    PLAT_LANGUAGE_INIT_FAIL,
    ENTER_STAGELOGIN,
    CHECKCLIENTVERSON_BEGIN,
    CHECKCLIENTVERSON_DONE,
    READ_DEVICE_INFO_SUC,
    READ_SDK_REFDATA_START,
    READ_SDK_REFDATA_SUC,
    UPDATE_SDK_SUC,
    DECOMPRESSION_GAMERES_BEGIN,
    DECOMPRESSION_GAMERES_SUC,
    GETDATA_START_GAME_BEFORE_NOTICE,
    ENTERSCENE_GAME_BEFORE_NOTICE,
    QUITSCENE_GAME_BEFORE_NOTICE,
    NO_GAME_BEFORE_NOTICE_STARTLOGIN,
    USER_Execute_Retry,
    GAME_AUTO_LOGIN,
    GAME_LOGIN,
    GS_001_011_SUC,
    BEFORE_TUTORIAL,
    BEFORE_TUTORIAL_GSClient_ERROR,
    TUTORIAL_INIT_DONE,
}

/// <summary>
/// 游戏与SDK之间的消息主号
/// </summary>
public enum ESDKMessage
{
    /// <summary>
    /// This is the only main id that WCGSDKAccessMgr.connectUnityToSDK handles; any other fails as
    /// unknownRequest.
    /// </summary>
    E1_LOGIN = 2,
}

/// <summary>
/// 登录主号(E1_LOGIN)下的子号，与WCGGC2SDK_002_xxx请求对应
/// </summary>
public enum ESDKMsg1
{
    /// <summary>
    /// RQ_BIND and RQ_FORCED_BIND post the same bind operation to PHP.
    /// </summary>
    RQ_LOGIN = 2,
    RQ_IS_GUEST_BIND = 10,
    RQ_BIND = 11,
    RQ_FORCED_BIND = 12,
    RQ_THIRD_BIND = 13,
}

/// <summary>
/// SDK向PHP请求的失败类型（作为错误码交给回调）
/// </summary>
public enum EWCGPHPLoginResultType
{
    /// <summary>
    /// These go to onFail as error codes in the same parameter that otherwise carries a PHP state
    /// code.
    /// </summary>
    requestError = 1,
    noLoginConfig = 2,
    resultDataError = 3,
    unknownRequest = 4,
}

/// <summary>
/// 发往PHP登录接口的操作类型
/// </summary>
public enum PHPEnumLoginOperationType
{
    /// <summary>
    /// Sent as the operation field of player_info. Any value other than Login makes the request
    /// include the saved account uid as guestuid.
    /// </summary>
    Login = 1,
    bind = 2,
    thirdBind = 3,
}

/// <summary>
/// 存储器容量类型
/// </summary>
public enum BRIDAVEXStorageSizeType
{
    NONE,
    STORAGE_SIZE_INTERNAL_TOTAL,
    STORAGE_SIZE_INTERNAL_AVAILABLE,
    STORAGE_SIZE_EXTERNAL_TOTAL,
    STORAGE_SIZE_EXTERNAL_AVAILABLE,
}
