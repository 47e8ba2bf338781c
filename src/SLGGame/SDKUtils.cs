/*
 * Connects the game to an Android Java SDK library for device info, opening URLs, Google in-app
 * billing, Alipay and WeChat payment, and VK, WeChat and QQ login. Most calls get a Java singleton
 * through GetInstance, passing the name of a callback GameObject, and then invoke a Java method by
 * name. Answers come back through the public callback methods. Each kind of request keeps its
 * caller's callback in one static field. The matching callback method invokes that callback once
 * and clears it, so a new request of the same kind replaces one still pending. InitAndroidSdklib
 * creates the callback object that the other calls check for. A purchase can pass the order id
 * returned by ReqGameorderId into BuyGoogleSku.
 */
using DG.Tweening;
using Entitas;
using LitJson;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace SLGGame
{
    public static class SDKUtils
    {
        /// <summary>
        /// Java class whose static GetInstance supplies the SDK object for every call below, except
        /// the device-info calls.
        /// </summary>
        public static readonly string sdk_classname = "dmslg.mivito.com.sdklib.MainClass";
        /// <summary>
        /// GameObject name passed to GetInstance in every SDK call; IniSdklibCallback overwrites it
        /// with the SDKLibCallbacks type name when it creates the object.
        /// </summary>
        public static string AndroidSdklibCallbackObjectName = "SDKLibCallbacks";
        /// <summary>
        /// Set after the first InitAndroidSdklib, even if setup failed and was only logged, so
        /// later calls never retry.
        /// </summary>
        private static bool inited = false;

        /// <summary>
        /// Written only by InitGoogleIABCallback; ReqGoogleGoodsInfo and the Google branch of
        /// BuyGoogleSku refuse to run while it is false.
        /// </summary>
        private static bool mGoogleIABReady = false;
        /// <summary>
        /// Pending price-info callback, held from ReqGoogleGoodsInfo until
        /// ReqGoogleGoodsInfoCallback delivers and clears it.
        /// </summary>
        private static IReqPriceInfoCallback mIReqPriceInfoCallback = null;
        /// <summary>
        /// Pending order-id callback; ReqGameorderIdCallback reports to it exactly once and then
        /// nulls it.
        /// </summary>
        private static IReqGameOrderIdCallback mIReqGameOrderIdcallback = null;
        private static List<IMultipartFormSection> mCommonParams = null;
        /// <summary>
        /// Pending purchase callback shared by BuyGoodCallback and BuyGoodCallbackByAlipay;
        /// whichever runs first consumes it.
        /// </summary>
        private static IReqBuyCallback mIReqBuycallback = null;
        /// <summary>
        /// Pending permission callback, consumed by PermissionCallback.
        /// </summary>
        private static IReqPermissionCallback mReqPermissionCallback = null;

        public static void InitAndroidSdklib()
        {
            // Makes repeated initialisation a no-op.
            if (inited)
                return;
            IniSdklibCallback();
            inited = true;
        }


        /// <summary>
        /// 初始化安卓SDK回调用的类
        /// </summary>
        private static void IniSdklibCallback()
        {
            try
            {
                // Creates the callback object only when no valid instance exists, so calling this
                // again does not make duplicates.
                if (!SDKLibCallbacks.IsValid())
                {
                    // The GameObject name must match the name later given to GetInstance, so the
                    // field is reset to the type name before the object is created.
                    AndroidSdklibCallbackObjectName = typeof(SDKLibCallbacks).Name;
                    GameObject go = new GameObject(AndroidSdklibCallbackObjectName);
                    WCGCommon.AddMissingComponent<SDKLibCallbacks>(go);
                }
            }
            catch (Exception e)
            {
                // Setup errors are logged, not thrown, so startup continues without the callback
                // object.
                Debug.LogErrorFormat("IniSdklibCallback Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// 获取可用内存
        /// </summary>
        public static long GetAvailableInternalMemorySize()
        {
            // Stays 0 when any exception occurs, for example when the Java class cannot be
            // reached, so 0 also means "unknown".
            long result = 0;
            try
            {
                // This local hides the sdk_classname field; device info comes from a separate Java
                // class called statically, with no GetInstance.
                string sdk_classname = "dmslg.mivito.com.sdklib.DeviceInfo";
                AndroidJavaClass androidSDk = new AndroidJavaClass(sdk_classname);
                result = androidSDk.CallStatic<long>("GetAvailableInternalMemorySize");
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 获取可用存储
        /// </summary>
        public static long GetAvailableExternalMemorySize()
        {
            // Returns 0 on any exception, the same as the internal-memory query.
            long result = 0;
            try
            {
                string sdk_classname = "dmslg.mivito.com.sdklib.DeviceInfo";
                AndroidJavaClass androidSDk = new AndroidJavaClass(sdk_classname);
                result = androidSDk.CallStatic<long>("GetAvailableExternalMemorySize");
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 获取屏幕分辨率
        /// </summary>
        public static string GetSceenResolution()
        {
            // An empty string is returned when the Java call throws.
            string result = string.Empty;
            try
            {
                string sdk_classname = "dmslg.mivito.com.sdklib.DeviceInfo";
                AndroidJavaClass androidSDk = new AndroidJavaClass(sdk_classname);
                result = androidSDk.CallStatic<string>("GetSceenResolution");
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 打开某个URL地址
        /// </summary>
        public static void OpenURL(string _url, IReqOpenURLCallback _callback)
        {
            try
            {
                // The current Android activity is taken from Unity's player class and handed to
                // the SDK so it can open the URL.
                AndroidJavaClass AndroidUnityPlayerObject = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject CurrentActivity = AndroidUnityPlayerObject.GetStatic<AndroidJavaObject>("currentActivity");
                AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
                androidSdk.Call("OpenURLByDefault", CurrentActivity, _url);

                // True only means the Java call returned without throwing, not that a browser
                // actually showed the page.
                if (_callback != null) _callback.retOpenUrl(true);
            }
            catch (Exception e)
            {
                // Any failure while reaching Java or calling the method is reported as false and
                // logged with the URL.
                if (_callback != null) _callback.retOpenUrl(false);
                Debug.LogErrorFormat(" OpenURL {0} error:{1}", _url, e.Message);
            }
        }

        #region GoogleIAB
        public static bool GoogleIABReady
        {
            get
            {
                // Reports readiness delivered asynchronously through InitGoogleIABCallback, not
                // the result of InitGoogleIAB itself.
                return mGoogleIABReady;
            }
        }

        public static void InitGoogleIAB(string _phpVerifyURL)
        {
            try
            {
                // Exceptions are swallowed, so a failed call leaves GoogleIABReady at its previous
                // value.
                AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
                androidSdk.Call("InitGoogleIAB", _phpVerifyURL);
            }
            catch
            {
            }
        }

        public static void InitGoogleIABCallback(bool _ready)
        {
            mGoogleIABReady = _ready;
        }

        public static void ReqGoogleGoodsInfo(string _skuIdListJson, IReqPriceInfoCallback _callback)
        {
            // Both guards answer with an empty string through the callback path instead of calling
            // Java.
            if (!SDKLibCallbacks.IsValid())
            {
                Debug.LogErrorFormat("SDKLib没有初始化! 无法执行ReqGoogleGoodsInfo");
                ReqGoogleGoodsInfoCallback(string.Empty);
                return;
            }

            if (mGoogleIABReady == false)
            {
                Debug.LogError("Google内购服务未初始化完成");
                ReqGoogleGoodsInfoCallback(string.Empty);
                return;
            }

            // Stored before the Java call so the asynchronous answer can find it; a second request
            // before the answer replaces the first caller.
            mIReqPriceInfoCallback = _callback;

            try
            {
                AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
                androidSdk.Call("GetSkuDetail", _skuIdListJson);
            }
            catch
            {
                // A Java-side exception is turned into an empty result for the stored callback.
                ReqGoogleGoodsInfoCallback(string.Empty);
            }
        }

        public static void ReqGoogleGoodsInfoCallback(string _ret)
        {
            // Delivers at most once: the field is cleared right after the call, so a duplicate
            // answer does nothing.
            if (mIReqPriceInfoCallback != null)
            {
                mIReqPriceInfoCallback.OnPricecInfoCallback(_ret);
                mIReqPriceInfoCallback = null;
            }

        }

        public static void ReqGameorderId(WCGSDKPayPlatformInfo _payPlatformInfo,string _skuId, string _money, string _currency, string _gameProductId, string _sdkProductid, IReqGameOrderIdCallback _callback, string _adfrom1 = null)
        {
            if (_payPlatformInfo == null)
            {
                Debug.LogError("申请游戏订单号失败，原因：payPlatformInfo == null");
                _callback.retGameOrderId(false, string.Empty, string.Empty);
                return;
            }

            // Order data depends on the login platform info for the current login type; without it
            // the request fails at once.
            WCGSDKLoginPlatformInfo sdkLoginPlatformInfo = WCGSingleton<WCGSDKDataMgr>.instance.getSDKLoginPlatformInfo(WCGSingleton<WCGSDKDataMgr>.instance.nowLoginType);
            if (sdkLoginPlatformInfo == null)
            {
                if (_callback != null)
                {
                    _callback.retGameOrderId(false, string.Empty, string.Empty);
                }
                return;
            }
            // Kept until ReqGameorderIdCallback runs, which is the only place that answers a
            // request that reaches the network.
            mIReqGameOrderIdcallback = _callback;


            var adfrom1 = sdkLoginPlatformInfo.adfrom1;

            // A non-empty _adfrom1 argument overrides the login platform's adfrom1, both in the
            // signed string and in the form.
            if (!string.IsNullOrEmpty(_adfrom1))
            {
                adfrom1 = _adfrom1;
            }
            var adfrom2 = sdkLoginPlatformInfo.adfrom2;
            // An empty adfrom2 is sent as the literal text "null", so the signed string reads
            // "&adfrom2=null&" rather than "&adfrom2=&".
            if (string.IsNullOrEmpty(adfrom2))
            {
                adfrom2 = "null";
            }
            string gameid = WCGSingleton<WCGSDKDataMgr>.instance.gameId.ToString();
            // uid and cid both carry the player id, so the two fields always hold the same value.
            string uid = Singleton<CharacterMgr>.instance.PlayerId.ToString();//uid = account_id，角色登录，传角色id
            string cid = Singleton<CharacterMgr>.instance.PlayerId.ToString();//cid = characterId

            //充值的金额 (3元档传3 6元档传6 980档传980 ...)，在订单中心加密的时候，需要先除以productid，如果productid为0，则除以1
            string amount = _money;
            string crystal = _currency; //虚拟币数量
            string server_id = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.serverId;
            string quantity = "1";
            string productid = _gameProductId;//后台配置的产品id
            string carrier = WCGSingleton<WCGSDKDataMgr>.instance.carrier;
            string platform = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig.platformId.ToString();
            string sdkproductid = _sdkProductid; //渠道商提供的商品id
            // Stays the literal "null" unless adfrom1 is "alipay", which replaces it with
            // URL-escaped JSON.
            string sdkextend = "null";


            if (adfrom1 == "alipay")
            {
                JsonData sdkExtendData = new JsonData();
                sdkExtendData["type"] = "alipay";
                sdkExtendData["app_id"] = "YOUR_ALIPAY_APP_ID";
                sdkextend = WWW.EscapeURL(sdkExtendData.ToJson());
            }
            string rechargeOrderSignKey = WCGSingleton<WCGSDKDataMgr>.instance.rechargeOrderSignKey;

            // Keys appear in alphabetical order and the sign key is appended directly after the
            // uid value with no separator. For example, uid 123 and key K end the string with
            // "&uid=123K". sdkextend is not part of the signed string.
            var prestr = "adfrom=" + adfrom1 + "&adfrom2=" + adfrom2 + "&amount=" + amount + "&carrier=" + carrier
                + "&cid=" + cid + "&crystal=" + crystal + "&gameid=" + gameid + "&platform=" + platform + "&productid=" + productid + "&quantity=" + quantity + "&sdkproductid=" + sdkproductid + "&server_id=" + server_id + "&uid="
                 + uid + rechargeOrderSignKey;

            // The sign is the lowercase hex MD5 of prestr and is sent as its own form field.
            string sign = CryptoUtils.getMD5(prestr).ToLower();

            List<IMultipartFormSection> formData = new List<IMultipartFormSection>();
            try {
                formData.Add(new MultipartFormDataSection("adfrom", adfrom1));
                formData.Add(new MultipartFormDataSection("gameid", gameid));
                formData.Add(new MultipartFormDataSection("uid", uid));
                formData.Add(new MultipartFormDataSection("cid", cid));
                formData.Add(new MultipartFormDataSection("amount", amount));
                formData.Add(new MultipartFormDataSection("crystal", crystal));
                formData.Add(new MultipartFormDataSection("server_id", server_id));
                formData.Add(new MultipartFormDataSection("quantity", quantity));
                formData.Add(new MultipartFormDataSection("productid", productid));
                formData.Add(new MultipartFormDataSection("carrier", carrier));
                formData.Add(new MultipartFormDataSection("platform", platform));
                formData.Add(new MultipartFormDataSection("adfrom2", adfrom2));
                formData.Add(new MultipartFormDataSection("sdkproductid", sdkproductid));
                formData.Add(new MultipartFormDataSection("sdkextend", sdkextend));
                // The form holds the same fields as prestr plus sdkextend and sign, in a different
                // order; form order does not affect the sign.
                formData.Add(new MultipartFormDataSection("sign", sign));


            }
            catch(Exception e)
            {
                Debug.LogException(e);
                _callback.retGameOrderId(false, string.Empty, string.Empty);
            }

            Debug.LogFormat("充值订单申请 {0}",_payPlatformInfo.gameOrderIdUrl);
            UnityWebRequest webRequest = UnityWebRequest.Post(_payPlatformInfo.gameOrderIdUrl, formData);
            // Disposing the request also disposes its download handler.
            webRequest.disposeDownloadHandlerOnDispose = true;
            // Timeout is in seconds; a request that runs past it ends as an error and the callback
            // receives false.
            webRequest.timeout = 10;
            UnityWebRequestAsyncOperation asyncOp = webRequest.SendWebRequest();
            // The answer is handled on completion by ReqGameorderIdCallback, which reads the
            // stored callback field rather than _callback.
            asyncOp.completed += ReqGameorderIdCallback;
        }

        private static void ReqGameorderIdCallback(AsyncOperation _asyncOp)
        {
            UnityWebRequest webRequest = (_asyncOp as UnityWebRequestAsyncOperation).webRequest;
            // Network and HTTP errors skip parsing and fall through to the failure report at the
            // end.
            if (webRequest.isNetworkError || webRequest.isHttpError)
            {
                Debug.LogErrorFormat("获取订单号错误:{0}", webRequest.error);
            }
            else
            {
                string resultStr = webRequest.downloadHandler.text;
                try
                {
                    Debug.Log(resultStr);
                    JsonData result = LitJson.JsonMapper.ToObject(resultStr);
                    string state = result["state"].ToString();
                    // Only a "state" of "1000" counts as success; any other value, or a missing
                    // key that throws, falls through to failure.
                    if (state == "1000")
                    {
                        var gameOrderId = result["cporderid"].ToString();
                        var orderInfo = string.Empty;
                        // signparam is optional; without it orderInfo stays empty, and
                        // BuyGoogleSku passes this value on as _sdkValue for the Alipay branch.
                        if(result.Keys.Contains("signparam"))
                        {
                            orderInfo = result["signparam"].ToString();
                        Debug.LogError("orderInfo :  "+ orderInfo);
                        }
                             
                            
                        if (mIReqGameOrderIdcallback != null)
                        {
                            mIReqGameOrderIdcallback.retGameOrderId(true, gameOrderId, orderInfo);
                            mIReqGameOrderIdcallback = null;
                            // Returning here skips the failure report; if no callback was stored,
                            // the code falls through and the final block also finds nothing to
                            // call.
                            return;
                        }
                    }
                }
                catch (Exception e)
                {
                    Debug.LogErrorFormat("获取订单号错误:{0}", e.Message);
                }
            }

            // Shared failure path for transport errors, parse errors and non-1000 states.
            if (mIReqGameOrderIdcallback != null)
            {
                mIReqGameOrderIdcallback.retGameOrderId(false, string.Empty, string.Empty);
                mIReqGameOrderIdcallback = null;
            }

        }

        public static void BuyGoogleSku(string _skuId, string _gameOrderId, string _verifyURL, IReqBuyCallback _callback, string _adform = null, string _sdkValue = null)
        {
            if (!SDKLibCallbacks.IsValid())
            {
                BuyGoodCallback(string.Empty);
                return;
            }

            // Stored before the branch runs; an _adform that matches no branch calls no Java
            // method and leaves this callback pending.
            mIReqBuycallback = _callback;

            try
            {
                // A null or empty _adform means Google billing, the only branch that needs
                // GoogleIABReady.
                if (string.IsNullOrEmpty(_adform))
                {
                    if (mGoogleIABReady == false)
                    {
                        Debug.LogError("Google内购服务未初始化完成");
                        BuyGoodCallback(string.Empty);
                        return;
                    }
                    AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
                    JsonData jdata = new JsonData();
                    jdata["skuid"] = _skuId;
                    jdata["gameOrderId"] = _gameOrderId;
                    jdata["verifyURL"] = _verifyURL;
                    Debug.LogFormat("开始购买:sku:{0} gameOrderId:{1} verifyUrl:{2}", _skuId, _gameOrderId, _verifyURL);
                    // Order id and verify URL travel as one JSON string; the result returns
                    // through BuyGoodCallback.
                    androidSdk.Call("BuyInAppSku", jdata.ToJson());
                }
                else if (_adform == "alipay")
                {
                    AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
                    JsonData jdata = new JsonData();
                    jdata["skuid"] = _skuId;
                    jdata["gameOrderId"] = _gameOrderId;
                    jdata["verifyURL"] = _verifyURL;
                    // Only the Alipay branch adds orderInfo, taken from _sdkValue.
                    jdata["orderInfo"] = _sdkValue;
                    Debug.LogFormat("Sam ___________开始购买:sku:{0} gameOrderId:{1} verifyUrl:{2} orderInfo:{3}", _skuId, _gameOrderId, _verifyURL, _sdkValue);
                    androidSdk.Call("BuyInAppSkuByAlipay", jdata.ToJson());
                }
                else if (_adform == "wechat")
                {
                    AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
                    JsonData jdata = new JsonData();
                    jdata["skuid"] = _skuId;
                    jdata["gameOrderId"] = _gameOrderId;
                    jdata["verifyURL"] = _verifyURL;
                    Debug.LogFormat("开始购买:sku:{0} gameOrderId:{1} verifyUrl:{2}", _skuId, _gameOrderId, _verifyURL);
                    androidSdk.Call("BuyInAppSkuByWeChat", jdata.ToJson());
                }
            }
            catch
            {
                // Any exception while reaching Java reports failure through BuyGoodCallback.
                BuyGoodCallback(string.Empty);
            }
        }

        public static void BuyGoodCallback(string _ret)
        {
            bool success = false;
            if (string.IsNullOrEmpty(_ret))
            {
                Debug.LogError("购买失败");
                success = false;
            }
            else
            {
                Debug.LogFormat("购买返回信息:{0}", _ret);
                BuyGoodResult obuyResult = null;
                try
                {
                    // A parse failure leaves obuyResult null, which counts as failure below.
                    obuyResult = JsonMapper.ToObject<BuyGoodResult>(_ret);
                }
                catch
                {
                }

                // Success needs a parsed result whose result field is exactly 0; for example, a
                // result of 1 or unparseable text gives false.
                if (obuyResult == null || obuyResult.result != 0)
                {
                    success = false;
                }
                else
                {
                    success = true;
                }
            }

            if (mIReqBuycallback != null)
            {
                mIReqBuycallback.retBuyGoods(success);
                mIReqBuycallback = null;
            }

        }

        public static void BuyGoodCallbackByAlipay(string _r)
        {
            bool success = false;
            Debug.Log("Sam_________________支付宝购买回调:" + _r);
            if (string.IsNullOrEmpty(_r))
            {
                Debug.LogError("支付宝购买失败");
                success = false;
            }
            else
            {
              
                // The answer is split on ';' and needs at least two parts. "9000;x" succeeds,
                // "6001;x" fails, and "9000" alone has one part, so it is logged as malformed and
                // reported as false.
                var resArr = _r.Split(';');
                if (resArr.Length >= 2)
                {
                    if (resArr[0] == "9000")
                    {
                        Debug.Log("Sam_________________支付宝购买成功:" + _r);
                        success = true;

                    }
                    else
                    {
                        Debug.LogError("Sam_________________支付宝购买失败:" + _r);
                        success = false;
                    }
                }
                else
                {
                    Debug.LogError("Sam_________________支付宝购买回调异常:" + _r);
                }

            }
         
            // Consumes the same pending purchase callback as BuyGoodCallback.
            if (mIReqBuycallback != null)
            {
                mIReqBuycallback.retBuyGoods(success);
                mIReqBuycallback = null;
            }

        }
        #endregion

        #region 联邦sdk 相关

        public static void VKSdkLogin()
        {
            // Unlike the logout and the WeChat and QQ calls, failures here are only logged and
            // never rethrown.
            try
            {
                Debug.Log ("Alex_________________调用VKSdkLogin");
                AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
                androidSdk.Call("StartVKLogin");
            }
            catch {
                Debug.Log ("Alex_________________调用VKSdkLogin 异常");
                }
        }

        public static void VKLogOut()
        {
            try
            {
                AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
                androidSdk.Call("VKLogOut");
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                Debug.LogError("Alex_________________调用VKLogOut 异常    "+e);
                // The exception is rethrown after logging, so callers must handle it.
                throw;
            }
        }
        
        //调用安卓的权限申请,当然 你也可以直接拿到unity申请
        public static void ReqPermissions(IReqPermissionCallback _callback)
        {
            try
            {
                // Stored before the Java call so the asynchronous answer can reach it through
                // PermissionCallback.
                mReqPermissionCallback = _callback;
                AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
                androidSdk.Call("ReqPermissions","xxx");
                
            }
            catch {
                // If the Java call throws, the stored callback is answered with false at once.
                PermissionCallback(false);
            }
        }

        #endregion

        #region 微信登录相关
        public static void WechatLogin()
        {
            // Login completion is not handled here; exceptions are logged and rethrown to the
            // caller.
            try
            {
              Debug.Log ("Alex_________________调用WechatLogin SDK");
              AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
              androidSdk.Call("WechatLogin");
            }
            catch (Exception e)
            {
               Debug.Log("Alex_________________调用WechatLoginSDK异常：    "+e);
               Console.WriteLine(e);
               throw;
            }
        }

        public static void WechatLogout()
        {
            // The same pattern as WechatLogin: log, then rethrow.
            try
            {
              Debug.Log ("Alex_________________调用WechatLogout SDK");
              AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
              androidSdk.Call("WechatLogout");
            }
            catch (Exception e)
            {
               Debug.Log("Alex_________________调用WechatLogoutSDK异常：    "+e);
               Console.WriteLine(e);
               throw;
            }
        }

        //  提供给安卓的回调方法
        public static void PermissionCallback(bool _suc)
        {
            // Answers the pending permission request once, then clears it, so later calls do
            // nothing.
            if (mReqPermissionCallback != null)
            {
                mReqPermissionCallback.retPermessions(_suc);
                mReqPermissionCallback = null;
            }
        }

        #endregion
        
        #region QQ登录
        public static void QQLogin()
        {
            // Exceptions are logged and rethrown, as in the WeChat calls.
            try
            {
                Debug.Log ("Alex_________________调用QQLogin SDK");
                AndroidJavaObject androidSdk = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", AndroidSdklibCallbackObjectName);
                androidSdk.Call("QQLogin");
            }
            catch (Exception e)
            {
                Debug.Log("Alex_________________调用QQLoginSDK异常：    "+e);
                Console.WriteLine(e);
                throw;
            }
        }
        #endregion
    }
}
