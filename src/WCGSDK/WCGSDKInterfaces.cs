/// <summary>
/// SDK请求的回调：每个请求的结果只报告一次，成功或者失败
/// </summary>
public interface _IWCGSDKCallbackDealer
{
    void onSuc(string _res);
    void onFail(int _errCode, string _res);
}

/// <summary>
/// 登录结果回写到界面
/// </summary>
public interface ILoginCallback
{
    string UserName { get; set; }
    void SetAccountInfo(string _accountInfo);
}

/// <summary>
/// SDKLogger的日志接收者
/// </summary>
public interface ISDKLoggerHandler
{
    void AddLog(string _log);
}

/// <summary>
/// 商品价格信息回调（SDK返回的原始信息）
/// </summary>
public interface IReqPriceInfoCallback
{
    void OnPricecInfoCallback(string _priceInfo);
}

/// <summary>
/// 游戏订单号回调
/// </summary>
public interface IReqGameOrderIdCallback
{
    void retGameOrderId(bool _suc, string _gameOrderId, string _orderInfo);
}

/// <summary>
/// 购买结果回调
/// </summary>
public interface IReqBuyCallback
{
    void retBuyGoods(bool _suc);
}

/// <summary>
/// 权限申请回调
/// </summary>
public interface IReqPermissionCallback
{
    void retPermessions(bool _suc);
}

/// <summary>
/// 打开URL回调
/// </summary>
public interface IReqOpenURLCallback
{
    void retOpenUrl(bool _suc);
}
