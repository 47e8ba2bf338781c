/*
 * Gathers device and locale information on Android through Unity's Java bridge, for use in login
 * and tracking requests. Most queries wrap their Java calls in try/catch and fall back to an empty
 * string or a fixed default, so callers get a value instead of an exception. The device identifier
 * is cached after the first non-empty result, trying the SDK's UDID before the Build.SERIAL field.
 * SetDefaultLanguage chooses between a saved language setting and the system language.
 */
using System;
using UnityEngine;

namespace SLGGame
{
    public static class LoginUtils
    {
        public static int LoginErrorCode_NoConfinger = 1;

        public static int LoginErrorCode_LoginFail = 2;

        public static int LoginErrorCode_ResultData_Unknown = 3;

        private static AndroidJavaClass _android_build = null;      //缓存AndroidJavaClass对象

        private static string _m_deviceUniqueIdentifier = string.Empty;


        /// <summary>
        /// Created on first access and reused afterwards, so every caller shares one handle to the
        /// Java Build class.
        /// </summary>
        public static AndroidJavaClass AndroidBuildAgent
        {
            get
            {
                if (null == LoginUtils._android_build)
                {
                    LoginUtils._android_build = new AndroidJavaClass("android.os.Build");
                }
                return LoginUtils._android_build;
            }
        }

       
        /// <summary>
        /// Caches only a non-empty result: if both the SDK UDID and SERIAL are empty, the next call
        /// queries Java again. Exceptions from the SERIAL lookup are not caught here.
        /// </summary>
        public static string GetDeviceUniqueIdentifier()
        {
             if (string.IsNullOrEmpty(LoginUtils._m_deviceUniqueIdentifier))
             {
                 LoginUtils._m_deviceUniqueIdentifier = LoginUtils.GetUDID();
                 if (string.IsNullOrEmpty(LoginUtils._m_deviceUniqueIdentifier))
                 {
                     LoginUtils._m_deviceUniqueIdentifier = LoginUtils.AndroidBuildAgent.GetStatic<string>("SERIAL");
                 }
             }
             return LoginUtils._m_deviceUniqueIdentifier;
        }

     
        /// <summary>
        /// Gets the current Unity activity and fetches the SDK instance through its static
        /// GetInstance, using the callback object name from SDKUtils. It then asks that instance
        /// for the UDID, passing the activity. Any exception is logged and an empty string is
        /// returned.
        /// </summary>
        public static string GetUDID()
        {
            string udid = string.Empty;
            try
            {
                string sdk_classname = SDKUtils.sdk_classname;
                AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
                AndroidJavaObject androidJavaObject2 = new AndroidJavaClass(sdk_classname).CallStatic<AndroidJavaObject>("GetInstance", new object[]
                {
                    SDKUtils.AndroidSdklibCallbackObjectName
                });
                udid = androidJavaObject2.Call<string>("GetUDID", new object[]
                {
                    androidJavaObject
                });
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("getUDID()异常:{0}", new object[]
                {
                    ex.Message
                });
            }
            return udid;
        }

     
        /// <summary>
        /// Returns the same cached identifier as GetDeviceUniqueIdentifier, adding the exception
        /// handling that method lacks, so a failed SERIAL lookup yields an empty string.
        /// </summary>
        public static string GetIMEI()
        {
            string result = string.Empty;
            try
            {
                result = LoginUtils.GetDeviceUniqueIdentifier();
            }
            catch (Exception ex)
            {
                Debug.LogErrorFormat("GetIMEI()异常:{0}", new object[]
                {
                    ex.Message
                });
            }
            return result;
        }

      
        /// <summary>
        /// Prefixes the release string, so "10" becomes "android10"; the result stays "unknown"
        /// when the Java call fails.
        /// </summary>
        public static string GetAndroidVersion()
        {
            string result = "unknown";
            try
            {
                AndroidJavaClass androidJavaClass = new AndroidJavaClass("android.os.Build$VERSION");
                result = "android" + androidJavaClass.GetStatic<string>("RELEASE");
            }
            catch
            {
            }
            return result;
        }

      
        /// <summary>
        /// Returns the Build.MODEL string, or empty when the Java call throws.
        /// </summary>
        public static string GetDeviceModel()
        {
            string result;
            try
            {
                AndroidJavaClass androidJavaClass = new AndroidJavaClass("android.os.Build");
                result = androidJavaClass.GetStatic<string>("MODEL");
            }
            catch
            {
                result = string.Empty;
            }
            return result;
        }

      
        /// <summary>
        /// This method and GetIP both call static methods on the SDK's DeviceInfo Java class and
        /// silently swallow any exception, returning empty.
        /// </summary>
        public static string GetMacAddress()
        {
            string result = string.Empty;
            try
            {
                string classname = "dmslg.mivito.com.sdklib.DeviceInfo";
                AndroidJavaClass androidJavaClass = new AndroidJavaClass(classname);
                result = androidJavaClass.CallStatic<string>("GetMacAddress", new object[0]);
            }
            catch
            {
            }
            return result;
        }

       
        public static string GetIP()
        {
            string result = string.Empty;
            try
            {
                string classname = "dmslg.mivito.com.sdklib.DeviceInfo";
                AndroidJavaClass androidJavaClass = new AndroidJavaClass(classname);
                result = androidJavaClass.CallStatic<string>("GetIp", new object[0]);
            }
            catch
            {
            }
            return result;
        }

       
        /// <summary>
        /// When no language has been saved under SettingMgr.LanguageKey, the system language name
        /// is mapped by WCGSDKDataMgr and applied as the device language. Otherwise the saved
        /// integer is cast to the language enum.
        /// </summary>
        public static void SetDefaultLanguage()
        {
            string systemLanguageName = LoginUtils.GetLanguage();
            if (!PlayerPrefs.HasKey(SettingMgr.LanguageKey))
            {
                Singleton<SettingMgr>.instance.setDeviceLanguage(WCGSingleton<WCGSDKDataMgr>.instance.getLanguage(systemLanguageName));
            }
            else
            {
                // NONE stays in place if reading the preference throws, and is then passed to
                // SetLanguage like any saved value.
                BRIDAVEXLanguage settingLanguage = BRIDAVEXLanguage.NONE;
                try
                {
                    settingLanguage = (BRIDAVEXLanguage)PlayerPrefs.GetInt(SettingMgr.LanguageKey);
                }
                catch (Exception ex)
                {
                    Debug.LogErrorFormat("读取本地配置出错, 怀疑用户没有读取外部存储器权限 error:{0}", new object[]
                    {
                        ex.Message
                    });
                }
                Singleton<SettingMgr>.instance.SetLanguage(settingLanguage, false);
            }
        }

        /// <summary>
        /// 获取语言
        /// </summary>
        public static string GetLanguage()
        {
            // The fallback is the Unity enum name, such as "English", while the Java path returns
            // Locale's language code, such as "en". Callers therefore receive different formats
            // depending on whether the bridge call succeeds.
            SystemLanguage systemLanguage = Application.systemLanguage;
            string result = systemLanguage.ToString();
            try
            {
                AndroidJavaClass androidJavaClass = new AndroidJavaClass("java.util.Locale");
                AndroidJavaObject androidJavaObject = androidJavaClass.CallStatic<AndroidJavaObject>("getDefault", new object[0]);
                return androidJavaObject.Call<string>("getLanguage", new object[0]);
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// 获取渠道标识
        /// </summary>
        public static string getSDKAdfrom(BRIDAVEXAppLoginPlatformType _loginType)
        {
            // Unlisted login types map to an empty string.
            string AdfromId = string.Empty;
            switch (_loginType)
            {
                case BRIDAVEXAppLoginPlatformType.GUEST:
                    AdfromId = "android-guest";
                    break;
                case BRIDAVEXAppLoginPlatformType.FACEBOOK:
                    AdfromId = "android-facebook";
                    break;
                case BRIDAVEXAppLoginPlatformType.VK:
                    AdfromId = "android-vk";
                    break;
                case BRIDAVEXAppLoginPlatformType.GOOGLE:
                    AdfromId = "android-google";
                    break;
                default:
                    AdfromId = string.Empty;
                    break;
            }
            return AdfromId;
        }
    }
}
