/*
 * Runs one Google purchase in two steps. buy stores the product and callback and asks the order
 * center for a game order id; on success, retGameOrderId starts the Google SKU purchase with that
 * id and the pay callback URL. Both steps report back into this object, which passes itself as the
 * callback. Every outcome ends in _finish, which invokes the stored callback once with the game
 * product id. State lives in fields, so a new buy before the previous one finishes overwrites
 * them.
 */
using System;
using SLGGame;
using UnityEngine;

/// <summary>
/// 充值：向订单中心申请游戏订单号，再由Google内购付款；一次只进行一笔，结果回调一次
/// </summary>
public class WCGSDKAPIPayMgr : IReqGameOrderIdCallback, IReqBuyCallback
{
    private WCGSDKPayPlatformInfo _m_payInfo;
    private string _m_money;
    private string _m_gameProductId;
    private string _m_sdkProductId;
    private Action<bool, string> _m_callback;

    public WCGSDKAPIPayMgr()
    {
    }

    public int getVipLevel()
    {
        return Singleton<CharacterMgr>.instance.VipLevel;
    }

    /// <summary>
    /// 宝石（钻石）总数
    /// </summary>
    public long getGemNum()
    {
        return Singleton<CurrencyMgr>.instance.GetItemAllValue(SLGGame.RefData.EnumItemType.Diamond);
    }

    /// <summary>
    /// 银币（金币）总数
    /// </summary>
    public long getSilverNum()
    {
        return Singleton<CurrencyMgr>.instance.GetItemAllValue(SLGGame.RefData.EnumItemType.Gold);
    }

    public void buy(string _money, string _currency, string _gameProductId, string _gameProductName, string _sdkProductId, string _sdkValue, Action<bool, string> _callback)
    {
        _m_payInfo = LANRARIASingleton<WCGSDKDataMgr>.instance.getSDKPayPlatformInfo(BRIDAVEXAppPayPlatformType.GOOGLE);
        _m_money = _money;
        _m_gameProductId = _gameProductId;
        _m_sdkProductId = _sdkProductId;
        _m_callback = _callback;
        if (_m_payInfo == null)
        {
            Debug.LogError("充值失败，没有支付平台信息");
            // The callback still fires with false, so the caller is not left waiting.
            _finish(false);
            return;
        }
        SDKUtils.ReqGameorderId(_m_payInfo, _sdkProductId, _money, _currency, _gameProductId, _sdkProductId, this);
    }

    public void retGameOrderId(bool _suc, string _gameOrderId, string _orderInfo)
    {
        if (!_suc)
        {
            _finish(false);
            return;
        }
        // _m_payInfo was set in buy, which only requests an order id when it is non-null.
        SDKUtils.BuyGoogleSku(_m_sdkProductId, _gameOrderId, _m_payInfo.gamePayCallBackUrl, this);
    }

    public void retBuyGoods(bool _suc)
    {
        if (_suc)
        {
            // Only successful purchases are reported to AppsFlyerMgr, with the money string saved
            // in buy.
            Singleton<AppsFlyerMgr>.instance.Money = _m_money;
            Singleton<AppsFlyerMgr>.instance.CheckPurchase();
        }
        _finish(_suc);
    }

    private void _finish(bool _suc)
    {
        Action<bool, string> _callback = _m_callback;
        // Clearing before invoking means a repeated result cannot fire the same callback twice,
        // and a callback that starts another buy keeps its new callback.
        _m_callback = null;
        if (_callback != null)
            _callback(_suc, _m_gameProductId);
    }
}
