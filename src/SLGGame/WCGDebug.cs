/*
 * Persistent on-screen debug panel drawn with IMGUI each frame. Update keeps a frames-per-second
 * estimate, and OnGUI hides the panel while the cheat or debug parts are open. Once a game stage
 * exists, and the login scene has entered if that stage is current, it draws either a small show
 * button or the full panel. The full panel holds registered IDebug pages, login shortcuts, FPS,
 * download progress, server IP and UDID editors, relogin and frame-rate controls. At most one
 * registered page is drawn beside the buttons, chosen by showIndex.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class WCGDebug : MonoBehaviour
    {
        public static bool isOpen = false;

        /// <summary>
        /// -1 means no page is selected; clicking the selected page's button again returns it to
        /// -1.
        /// </summary>
        int showIndex = -1;
        string ipString = string.Empty;
        bool isShow = false;
        List<IDebug> debugList = new List<IDebug>();
        /// <summary>
        /// Scale factor for all button and field sizes; Awake sets it to 2, so a 150x50 button is
        /// drawn 300x100.
        /// </summary>
        int times = 1;
        string targetFrameRateString = string.Empty;
        string mUDID = null;

        void Awake()
        {
            DontDestroyOnLoad(gameObject);
            RegDebug(new LogRenderer());
            times = 2;
        }

        /// <summary>
        /// Fields for the FPS estimate: frames counts Update calls since lastInterval, and fps is
        /// recomputed once at least updateInterval seconds of real time have passed.
        /// </summary>
        float updateInterval = 0.5f;
        float lastInterval = 0f;
        float fps = 0;
        int frames = 0;
        void Update()
        {
            // fps相关
            frames++;
            float now = Time.realtimeSinceStartup;
            if (now >= lastInterval + updateInterval)
            {
                // For example, 30 frames over 0.5 s gives fps 60; realtimeSinceStartup is used so
                // time scale does not affect the result.
                fps = frames / (now - lastInterval);
                frames = 0;
                lastInterval = now;
            }
        }

        private void RegDebug(IDebug _debug)
        {
            debugList.Add(_debug);
        }

        void OnGUI()
        {
            // Opening either sub-panel also clears isOpen, and this panel draws nothing while
            // either flag is set.
            if (DebugCheat.isOpen || DebugPart.isOpen)
            {
                isOpen = false;
                return;
            }
            Show_Open();
        }

        void Show_Open()
        {
            if(ALGameStageCore.instance.curGameStage == null)
            {
                return;
            }
            // On the login stage the panel waits until the login UI scene has entered.
            if(ALGameStageCore.instance.curGameStage is WCGPStageLogin && !_ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isEntered)
            {
                return;
            }
            // Collapsed state: only a show button in the top-right corner, sized by times.
            if (!isShow)
            {
                GUILayout.BeginHorizontal();
                int demoWidth = 50 * times;
                int demoHeight = 40 * times;
                Rect demoArea = new Rect(Screen.width - demoWidth, 5, demoWidth, demoHeight);
                if (GUI.Button(demoArea, "显示"))
                {
                    isShow = true;
                }
                GUILayout.EndHorizontal();
                return;
            }



            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();
            for (int i = 0; i < debugList.Count; i++)
            {
                if (GUILayout.Button(debugList[i].debugName, GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
                {
                    if (showIndex == i)
                    {
                        showIndex = -1;
                    }
                    else
                    {
                        showIndex = i;
                    }
                }
            }
            // The cheat and debug buttons hand over to those panels by setting their static flags,
            // which OnGUI checks first.
            if (GUILayout.Button("作弊命令", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
            {
                isOpen = false;
                DebugCheat.isOpen = true;
            }
            if (GUILayout.Button("调试", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
            {
                isOpen = false;
                DebugPart.isOpen = true;
            }
            GUILayout.BeginHorizontal();
            if (GUILayout.Button("微信", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
            {
                Singleton<WechatMgr>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
            }
            if (GUILayout.Button("QQ", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
            {
                Singleton<QQMgr>.instance.Login(new WCGSDK2GC_002_002_RetLogin_MainScene());
            }
            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal();
            GUIStyle _fpsStyle = new GUIStyle(GUI.skin.label);
            _fpsStyle.fontSize = 30;
            // GUI.color stays red for the labels below until it is reset to white before the IP
            // editor.
            GUI.color = Color.red;
            GUILayout.Label(fps.ToString("F2"), _fpsStyle);
            GUILayout.EndHorizontal();

            // Download status shows only when the manager is valid and background download is
            // enabled; Progress is multiplied by 100, so 0.4567 shows as 45.67%.
            if (BackgroundDownloadMgr.IsValid() && ALSOGlobalSetting.Instance.isBackgroundDownload)
            {
                if (BackgroundDownloadMgr.Instance.Done)
                {
                    GUILayout.Label("后台下载已完成, " + "下载耗时: " + BackgroundDownloadMgr.Instance.Elapsed.ToString("F2"), _fpsStyle);
                }
                else
                {
                    GUILayout.BeginHorizontal();
                    float _progress = BackgroundDownloadMgr.Instance.Progress * 100f;
                    string _progressText = _progress.ToString("F2") + "%";
                    GUILayout.Label("后台下载进度: " + _progressText, _fpsStyle);
                    GUILayout.EndHorizontal();
                }
            }

           

            

            GUILayout.Label(string.Format("平台：{0}", ALSOGlobalSetting.Instance.platType.ToString()));

            GUI.color = Color.white;

            GUILayout.BeginHorizontal();
            // ipString is refilled from the current server IP whenever it is empty, so after a
            // change is applied and the field is cleared, the new value shows on the next frame.
            if (string.IsNullOrEmpty(ipString))
            {
                ipString = WCGGame.instance.GetConnectServerIpV4();
            }
            GUIStyle _ipStyle = new GUIStyle(GUI.skin.textField);
            _ipStyle.fontSize = 20 * times;
            ipString = GUILayout.TextField(ipString, _ipStyle, GUILayout.Width(100 * times), GUILayout.Height(30 * times));
            if (GUILayout.Button("修改", GUILayout.Width(50 * times), GUILayout.Height(30 * times)))
            {
                WCGGame.instance.SetConnectServerIpv4(ipString);
                ipString = string.Empty;
            }
            GUILayout.EndHorizontal();

            GUILayout.BeginHorizontal();
            if (string.IsNullOrEmpty(mUDID))
            {
                mUDID = LoginUtils.GetUDID();
            }
            if (GUILayout.Button("刷新UDID", GUILayout.Width(50 * times), GUILayout.Height(30 * times)))
            {
                mUDID = LoginUtils.GetUDID();
            }
            // The UDID field is display only: edits are not written back to mUDID.
            GUILayout.TextField(mUDID, _ipStyle, GUILayout.Width(300 * times), GUILayout.Height(30 * times));
            GUILayout.EndHorizontal();

            if (WCGGSClientListener.instance != null)
            {
                if (GUILayout.Button("重登录", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
                {
                    // Both relogin buttons apply the typed IP before logging in again; the second
                    // also turns off SDK login first.
                    WCGGame.instance.SetConnectServerIpv4(ipString);
                    WCGGame.instance.Login(null);
                    ipString = string.Empty;
                }
                GUILayout.BeginHorizontal();
                GUILayout.EndHorizontal();
                if (GUILayout.Button("重登录2", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
                {
                    ALSOGlobalSetting.Instance.isUseSDKLogin = false;
                    WCGGame.instance.SetConnectServerIpv4(ipString);
                    WCGGame.instance.Login(null);
                    ipString = string.Empty;
                }
            }

            GUILayout.BeginHorizontal();
            if (string.IsNullOrEmpty(targetFrameRateString))
            {
                targetFrameRateString = Application.targetFrameRate.ToString();
            }
            _ipStyle.fontSize = 20 * times;
            targetFrameRateString = GUILayout.TextField(targetFrameRateString, _ipStyle, GUILayout.Width(100 * times), GUILayout.Height(30 * times));
            if (GUILayout.Button("修改帧数", GUILayout.Width(75 * times), GUILayout.Height(30 * times)))
            {
                int _targetFrameRate = Application.targetFrameRate;
                // If the text does not parse, TryParse sets the value to 0, and 0 is then applied
                // as the target frame rate.
                int.TryParse(targetFrameRateString, out _targetFrameRate);
                Application.targetFrameRate = _targetFrameRate;
                targetFrameRateString = string.Empty;
            }
            GUILayout.EndHorizontal();
            if (GUILayout.Button("隐藏", GUILayout.Width(40 * times), GUILayout.Height(40 * times)))
            {
                isShow = false;
            }

            GUILayout.EndVertical();
            // The selected page draws to the right of the button column, inside the outer
            // horizontal group.
            if (showIndex >= 0 && showIndex < debugList.Count)
            {
                debugList[showIndex].OnGUI();
            }
            GUILayout.EndHorizontal();
        }
    }
}
