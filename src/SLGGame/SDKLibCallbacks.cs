/*
 * A persistent singleton component takes single-string results and routes them to other managers.
 * Purchase strings go unparsed to SDKUtils and permission results to the WCG protocol manager. VK,
 * Wechat and QQ login strings are checked and split on ';' before reaching their manager, which is
 * then told to finish the login or that it failed. The classes after it are plain holders for
 * goods ids, purchase data, prices and a buy result.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;

namespace SLGGame
{
public class SDKLibCallbacks : SingletonMonoBehaviour<SDKLibCallbacks>
{

    /// <summary>
    /// base.Awake runs the singleton setup first; DontDestroyOnLoad then keeps this receiver alive
    /// across scene loads, so results that arrive after a scene change still reach it.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        DontDestroyOnLoad(this);
    }

	/// <summary>
	/// Only the exact string "1" calls SDKUtils; any other value, including "0" or empty, is
	/// dropped, so no failure is reported from here.
	/// </summary>
	public void GoolgeIABInitCallback(string ret)
	{
		if(ret == "1")
		{
			SDKUtils.InitGoogleIABCallback(true);
		}
	}

	public void ReqGoodsInfoCallback(string _goodsInfo)
	{
		SDKUtils.ReqGoogleGoodsInfoCallback(_goodsInfo);
	}

	/// <summary>
	/// The result string is forwarded as is; any parsing happens in SDKUtils.
	/// </summary>
	public void ConsumeFinished(string _ret)
	{
		SDKUtils.BuyGoodCallback(_ret);
	}

	public void ConsumeFinishedByAlipay(string _r)
	{
		SDKUtils.BuyGoodCallbackByAlipay(_r);
	}

    public void VKLoginCallback(string _ret)
    {
        Debug.LogError(_ret);
        // Expected form is "flag;userId". For example, "1;12345" splits to ["1","12345"], and
        // "12345" is passed as both SetUserInfo arguments. Fields after the second are ignored.
        string[] tempArray = _ret.Split(';');
        if (tempArray.Length >= 2)
        {
            if (tempArray[0] == "1")
            {//成功
                Debug.Log("Dev_________________VK 登陆成功");
                string userId = tempArray[1];
                Singleton<VKMgr>.instance.SetUserInfo(userId, userId);

                Singleton<VKMgr>.instance.CheckLoginResult();
            }
            else
            {
                Debug.LogError("Dev_________________VK 登陆失败");
                Singleton<VKMgr>.instance.AuthenticateFail(ErrorCode.VK_FROM_AUTHTICATE_FAIL, "登陆VK失败");
            }
        }
        else
        {
            Debug.LogError("VKLoginCallback 返回值异常");
            Singleton<VKMgr>.instance.AuthenticateFail(ErrorCode.VK_FROM_AUTHTICATE_FAIL, "登陆VK失败");
        }
    }

    public void PermissionCallback(string _ret)
    {
        // The comparison is exact and case-sensitive, so "True" or an empty string reports false.
        if (_ret == "true")
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retPermessions(true);   
        }
        else
        {
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.retPermessions(false);
        }
    }

    public void WechatLoginCallback(string _ret)
    {
        Debug.Log("Dev_________________Wechat登陆回调结果：   " + _ret);
						// The "fail" and "appUninstalled" markers are matched exactly before any
						// splitting, so they never reach SetUserInfo.
						if (_ret.Equals("fail"))
						{
							Debug.LogError("Dev_________________Wechat登陆失败");
							Singleton<WechatMgr>.instance.AuthenticateFail(ErrorCode.WECHAT_FROM_AUTHTICATE_FAIL, "登陆Wechat失败");
						}
						else if (_ret.Equals("appUninstalled"))
						{
							Debug.LogError("Dev_________________Wechat app没有安装");

							// The localized name looked up under "wechat" is passed as the second
							// argument when fetching the "uninstallApp" tip text.
							string type = SLGLanguageSqlite.instance.GetLanguage("wechat");
							GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("uninstallApp",type));
							Singleton<WechatMgr>.instance.AuthenticateFail(ErrorCode.WECHAT_FROM_AUTHTICATE_FAIL, "登陆Wechat失败");
						}
        else
        {
            try
            {
                // A string such as "a;b" sends "a" and "b" as the two SetUserInfo arguments, then
                // CheckLoginResult runs. With fewer than two fields, the login fails instead.
                string[] tempArray = _ret.Split(';');
                Debug.Log("Dev_________________Wechat登陆，信息长度当前为：   " + tempArray.Length);
                if (tempArray.Length < 2)
                {
                    Debug.LogError("Dev_________________Wechat登陆，返回信息异常，当前为：   " + _ret);
                    Singleton<WechatMgr>.instance.AuthenticateFail(ErrorCode.WECHAT_FROM_AUTHTICATE_FAIL, "登陆Wechat失败");
                }
                else
                {
                    Singleton<WechatMgr>.instance.SetUserInfo(tempArray[0], tempArray[1]);
                    Singleton<WechatMgr>.instance.CheckLoginResult();
                }
            }
            catch(Exception e)
            {
                Debug.LogError("Dev_________________Wechat登陆，异常：   " + e);
                Console.WriteLine(e);
                Singleton<WechatMgr>.instance.AuthenticateFail(ErrorCode.WECHAT_FROM_AUTHTICATE_FAIL, "登陆Wechat失败");
                throw;
            }


        }
    }

    public void QQLoginCallback(string _ret)
    {
        Debug.Log("Dev_________________QQ登陆回调结果：   " + _ret);
						// QQ results follow the same rules as Wechat: exact "fail" and
						// "appUninstalled" markers, then a ';'-split needing at least two fields.
						if (_ret.Equals("fail"))
						{
							Debug.LogError("Dev_________________QQ登陆失败");
							Singleton<QQMgr>.instance.AuthenticateFail(ErrorCode.QQ_FROM_AUTHTICATE_FAIL, "登陆QQ失败");
						}
						else if (_ret.Equals("appUninstalled"))
						{
							Debug.LogError("Dev_________________QQ app没有安装");

							string type = SLGLanguageSqlite.instance.GetLanguage("qq");
							GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("uninstallApp", type));
							Singleton<QQMgr>.instance.AuthenticateFail(ErrorCode.QQ_FROM_AUTHTICATE_FAIL, "登陆QQ失败");
						}
		
		
        else
        {
            try
            {
                string[] tempArray = _ret.Split(';');
                Debug.Log("Dev_________________QQ登陆，信息长度当前为：   " + tempArray.Length);
                if (tempArray.Length < 2)
                {
                    Debug.LogError("Dev_________________QQ登陆，返回信息异常，当前为：   " + _ret);
                    Singleton<QQMgr>.instance.AuthenticateFail(ErrorCode.QQ_FROM_AUTHTICATE_FAIL, "登陆QQ失败");
                }
                else
                {
                    Singleton<QQMgr>.instance.SetUserInfo(tempArray[0], tempArray[1]);
                    Singleton<QQMgr>.instance.CheckLoginResult();
                }
            }
            catch (Exception e)
            {
                Debug.LogError("Dev_________________QQ登陆，异常：   " + e);
                Console.WriteLine(e);
                Singleton<QQMgr>.instance.AuthenticateFail(ErrorCode.QQ_FROM_AUTHTICATE_FAIL, "登陆QQ失败");
                throw;
            }


        }
    }
}

public class GoogleGoods
{
	public List<string> goods = new List<string>();

	/// <summary>
	/// Ids already in the list are skipped, so adding through this method keeps goods free of
	/// duplicates.
	/// </summary>
	public void AddGoogleGood(string _goodid)
	{
		if(!goods.Contains(_goodid))
		{
            goods.Add(_goodid);
		}
	}
}


public class GoogleIABPuchaseInfo
{
    public String orderID;
    public string signature;
    public string signature_data;
}
public class GoogleGoodsInfo
{
    public String id;
    public String price;
}

public class GoogleGoodInfos
{
    public List<GoogleGoodsInfo> GoodsPrice = new List<GoogleGoodsInfo>();
}

/// <summary>
/// The XLua attribute exposes this result type to Lua code.
/// </summary>
[XLua.LuaCallCSharp]
public class BuyGoodResult
{
    public int result;
    public string token;
}
}
