/*
 * Starts the JPush push-notification binding under this object's name, with debug output following
 * the global isShowDebug setting, and logs each push event it receives as a string. Message,
 * notification-open, tag, alias and registration-id results are also stored in
 * DebugPart.jpushExport, each replacing the previous one; a received notification is only logged.
 */
using UnityEngine;

namespace SLGGame
{
    public class JPushMono : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {
            JPush.JPushBinding.Init(gameObject.name);
            JPush.JPushBinding.SetDebug(GarvaFen.ALSOGlobalSetting.Instance.isShowDebug);
        }

        void OnReceiveMessage(string jsonStr)
        {
            Debug.Log("recv----message-----" + jsonStr);
            DebugPart.jpushExport = jsonStr;
        }

        void OnReceiveNotification(string jsonStr)
        {
            Debug.Log("recv---notification---" + jsonStr);
        }

        void OnOpenNotification(string jsonStr)
        {
            Debug.Log("recv---openNotification---" + jsonStr);
            DebugPart.jpushExport = jsonStr;
        }

        void OnJPushTagOperateResult(string result)
        {
            Debug.Log("JPush tag operate result: " + result);
            DebugPart.jpushExport = result;
        }

        void OnJPushAliasOperateResult(string result)
        {
            Debug.Log("JPush alias operate result: " + result);
            DebugPart.jpushExport = result;
        }

        void OnGetRegistrationId(string result)
        {
            Debug.Log("JPush on get registration Id: " + result);

            // Unlike the other handlers, which store the raw text, this one stores the result with
            // a prefix.
            DebugPart.jpushExport = "JPush on get registration Id: " + result;
        }
    }
}
