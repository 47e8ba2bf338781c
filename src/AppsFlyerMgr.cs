/*
 * Reports game milestones and purchases to AppsFlyer as rich events, and exposes a few AppsFlyer
 * lookups. The public Check methods reduce raw game values (level, tutorial id, rename count) to
 * specific milestones. StepAnalysis then hands each milestone to a private sender. Each milestone
 * sender checks a LocalSave flag, sets it, then tracks, so the event goes out only while that flag
 * is unset. Every send reuses the mEventValue dictionary, which is cleared and refilled per event.
 * Money must be set before CheckPurchase, which resets it to "0" afterwards.
 */
using System;
using System.Collections.Generic;
using SLGGame;
using UnityEngine;
using WCGSDK;

public class AppsFlyerMgr : Singleton<AppsFlyerMgr>
{
    public enum StepType
    {
        None,
        CompleteRegistration,
        FirstLoading,
        MandatoryTutorial,
        AchieveLevel_6_Actor,
        AchieveLevel_12_Actor,
        Purchase,
    }

    /// <summary>
    /// One dictionary serves as the payload for every event; each sender clears it before adding
    /// its keys, so it holds only the latest event's data.
    /// </summary>
    private Dictionary<string, string> mEventValue;

    public string Money{set; get;}
    public string Currency{set;get;}
    public string GameOrderId{set;get;}

    public void Init()
    {
        AppsFlyer.setAppID("YOUR_APP_ID");
        // The second argument names the object that receives SDK callbacks.
        AppsFlyer.init("YOUR_APPSFLYER_DEV_KEY", "AppsFlyerCallbacks");
        WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(string.Empty, BRIDAVEXMivitoPHPEventIndex.AF_INIT_DONE, string.Empty, true, false);
    }

    public void CheckPlayerLevel(int _level)
    {
        // Only levels 6 and 12 do anything; other levels are ignored.
        if (_level == 6)
        {
            StepAnalysis(StepType.AchieveLevel_6_Actor);
        }
        else if (_level == 12)
        {
            StepAnalysis(StepType.AchieveLevel_12_Actor);
        }
    }

    public void CheckFirstTutorial(long _tutorialID)
    {
        // Only tutorial id 10 counts as the first-loading milestone.
        if (_tutorialID == 10)
        {
            StepAnalysis(StepType.FirstLoading);
        }
    }

    public void CheckMandatoryTutorial(long _tutorialID)
    {
        // Only tutorial id 181 counts as the mandatory-tutorial milestone.
        if (_tutorialID == 181)
        {
            StepAnalysis(StepType.MandatoryTutorial);
        }
    }

    public void CheckCompleteRegistration(int _reNameTimes)
    {
        // Fires only when the rename count is exactly 1; 0 or 2 send nothing.
        if (_reNameTimes == 1)
            StepAnalysis(StepType.CompleteRegistration);
    }

    public void CheckPurchase()
    {
        StepAnalysis(StepType.Purchase);
    }

    //事件统计接口(AppsFlyer)
    private void StepAnalysis(StepType _type)
    {
        switch (_type)
        {
            case StepType.None:
                break;
            case StepType.FirstLoading:
                FirstLoading();
                break;
            case StepType.MandatoryTutorial:
                MandatoryTutorial();
                break;
            case StepType.AchieveLevel_6_Actor :
                AchieveLevel_6_Actor();
                break;
            case StepType.AchieveLevel_12_Actor :
                AchieveLevel_12_Actor();
                break;
            case StepType.Purchase:
                Purchase();
                break;
            case StepType.CompleteRegistration:
                CompleteRegistration();
                break;
            default:
                // Reached only by an enum value outside the declared members, such as a cast
                // integer.
                throw new ArgumentOutOfRangeException("_type", _type, null);
        }
    }
    
    //事件统计接口(PHP)
    public void StepAnalysisSyncPHP(BRIDAVEXMivitoPHPEventIndex _index, string _content = "")
    {
        // The event name is the enum's numeric value as text, e.g. an index of 5 becomes "5".
        string index = ((int) _index).ToString();
        string value = string.Empty;
        // A failure while reading the client version is only logged and leaves value empty, so the
        // event is still sent.
        try
        {
            if (!string.IsNullOrEmpty(WCGSingleton<WCGSDKDataMgr>.instance.clientVersion))
            {
                value = WCGSingleton<WCGSDKDataMgr>.instance.clientVersion;
            }
        }
        catch (Exception e)
        {
            Debug.LogErrorFormat("StepAnalysisSyncPHP埋点时异常:{0}", e.Message);
        }

        // Example: version "1.2" with content "x" gives "1.2;x"; an empty version gives ";x";
        // empty content leaves just the version.
        if (!string.IsNullOrEmpty(_content))
        {
            value = value + ";" + _content;
        }

        SetEventValue(index, "af_content", value);
    }

    /// <summary>
    /// 获取apps flyerid
    /// </summary>
    public string GetAppsflyerId()
    {
        // Callers get an empty string instead of null or an exception.
        try
        {
            string value = AppsFlyer.getAppsFlyerId();
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            return value;
        }
        catch
        {
            return string.Empty;
        }
    }

    /// <summary>
    /// 返回af_status的值
    /// </summary>
    public string GetAFStatus()
    {
        try
        {
            if (string.IsNullOrEmpty(AppsFlyerCallbacks.AFCoversionData))
            {
                return string.Empty;
            }

            // Any exception from parsing the JSON or reading af_status lands in the catch and
            // yields an empty string.
            LitJson.JsonData data = LitJson.JsonMapper.ToObject(AppsFlyerCallbacks.AFCoversionData);
            string value = data["af_status"].ToString();
            return value;
        }
        catch
        {
            return string.Empty;
        }
    }

    public void SetImeiData()
    {
        // Hands device identifiers from LoginUtils to AppsFlyer.
        AppsFlyer.setImeiData(LoginUtils.GetIMEI());
        AppsFlyer.setAndroidIdData(LoginUtils.GetUDID());
    }

    private void FirstLoading()
    {
        if (!LocalSave.GetBool("FinishFirstLoading"))
        {
            // The flag is set before tracking, so a send that fails is never retried for this
            // milestone.
            LocalSave.SetBool("FinishFirstLoading", true);
            SetEventValue("FinishFirstLoading", "af_tutorial_completion", "10");
        }
    }

    private void MandatoryTutorial()
    {
        if (!LocalSave.GetBool("FinishMandatoryTutorial"))
        {
            LocalSave.SetBool("FinishMandatoryTutorial", true);
            SetEventValue("FinishMandatoryTutorial", "af_tutorial_completion", "181");
        }
    }

    //指挥官6级
    private void AchieveLevel_6_Actor()
    {
        if (!LocalSave.GetBool("AchieveLevel_6_Actor"))
        {
            LocalSave.SetBool("AchieveLevel_6_Actor", true);
            SetEventValue("AchieveLevel_6_Actor", "af_level_achieved", "6");
        }
    }

    //指挥官12级
    private void AchieveLevel_12_Actor()
    {
        if (!LocalSave.GetBool("AchieveLevel_12_Actor"))
        {
            LocalSave.SetBool("AchieveLevel_12_Actor", true);
            SetEventValue("AchieveLevel_12_Actor", "af_level_achieved", "12");
        }
    }
 
    private void Purchase()
    {
        // Unlike the milestone senders, a purchase has no flag and is sent on every call, always
        // with currency "USD".
        if (mEventValue == null)
        {
            mEventValue = new Dictionary<string, string>();
        }
        else
        {
            mEventValue.Clear();
        }

        mEventValue.Add("af_currency", "USD");
        mEventValue.Add("af_revenue", Money);
        AppsFlyer.trackRichEvent("Purchase", mEventValue);
        // Resets Money so a later call without a new amount reports "0".
        Money = "0";
    }

    private void CompleteRegistration()
    {
        if (!LocalSave.GetBool("CompleteRegistration"))
        {
            LocalSave.SetBool("CompleteRegistration", true);
            SetEventValue("CompleteRegistration", "af_complete_registration", "1");
        }
    }
 
    /// <summary>
    /// Sends exactly one key/value pair under the given AppsFlyer event name.
    /// </summary>
    private void SetEventValue(string _inAppsEventName, string _eventName, string _eventValues)
    {
        if (mEventValue == null)
        {
            mEventValue = new Dictionary<string, string>();
        }
        else
        {
            mEventValue.Clear();
        }

        mEventValue.Add(_eventName, _eventValues);
        AppsFlyer.trackRichEvent(_inAppsEventName, mEventValue);
    }
}
