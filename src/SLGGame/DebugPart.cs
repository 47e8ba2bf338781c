using System;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;
using GarvaFen;
using JPush;

namespace SLGGame
{
    public class DebugPart : MonoBehaviour 
    {
        public static bool isOpen = false;
        public static DebugPart instance = null;
        
        public enum DebugToggle
        {
            None,
            WorldMap,
            Access,
            JPush,
            Toggle,
            Tutorial
        }
        
        private DebugToggle curToggle = DebugToggle.None;
        
        private int boxHeight = 300;
        private bool isShow = true;
        private int times = 0;
        
        //测试sdk
        public GameObject SDKTestObject = null;
        
        //大地图相关
        private string worldCityID = string.Empty;
        
        //(GUI.TextArea)推送标签请求测试
        public static string jpushExport = string.Empty;
        public static int callbackId = 0;

        //引导
        private string tutorialID = "0";

        public DebugPart()
        {
        }
        #region 生命周期

        void Awake()
        {
            if (null == instance)
            {
                instance = this;
            }

            times = 1;

#if UNITY_ANDROID
            times = 2;
#endif
            
#if UNITY_IPHONE
            times = 2;
#endif
        }

        void OnDestroy()
        {
        }

        void OnGUI()
        {
            if (!isOpen)
            {
                return;
            }

            Show_Open();
        }

        void Update()
        {
        }
        #endregion
        

        

        #region 运营工具

        /// <summary>
        /// 打开面板
        /// </summary>
        private void Show_Open()
        {
            if (isShow == false)
            {
                GUILayout.BeginHorizontal();
                if (GUILayout.Button("显示", GUILayout.Width(40*times), GUILayout.Height(40*times)))
                {
                    isShow = true;
                }
                GUILayout.EndHorizontal();

                return;
            }
            
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();
            if (GUILayout.Button("Close", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                isOpen = false;
            }

            if (GUILayout.Button("Hide", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
            {
                curToggle = DebugToggle.None;
            }
            
            if (GUILayout.Button("大地图", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
            {
                curToggle = DebugToggle.WorldMap;
            }
            
            if (GUILayout.Button("功能入口", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                curToggle = DebugToggle.Access;
            }

            if (GUILayout.Button("开关列表", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                curToggle = DebugToggle.Toggle;
            }

            if (GUILayout.Button("引导控制", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                curToggle = DebugToggle.Tutorial;
            }
            
            if (GUILayout.Button("AIHelpChat", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                Singleton<AIHelpMgr>.instance.ShowElva();
            }
            
            if (GUILayout.Button("AIHelpFAQs", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                Singleton<AIHelpMgr>.instance.ShowFAQs();
            }
            
            //极光推送相关
            if (ALSOGlobalSetting.Instance.platType == BRIDAVEXPlatType.CN)
            {
                if (GUILayout.Button("JPush", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
                {
                    curToggle = DebugToggle.JPush;
                }
            }

            if (GUILayout.Button("隐藏", GUILayout.Width(40*times), GUILayout.Height(40*times)))
            {
                isShow = false;
            }
            GUILayout.EndVertical();

            switch (curToggle)
            {
                case DebugToggle.WorldMap:
                    Show_WorldMap();
                    break;
                case DebugToggle.Access:
                    Show_Access();
                    break;
                case DebugToggle.JPush:
                    Show_JPush();
                    break;
                case DebugToggle.Toggle:
                    Show_Toggle();
                    break;
                case DebugToggle.Tutorial:
                    Show_Tutorial();
                    break;
            }

            GUILayout.EndHorizontal();
        }

        private void Show_WorldMap()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            GUILayout.Label("WorldCityID: ", GUILayout.Width(80*times), GUILayout.Height(30*times));
            worldCityID = GUILayout.TextField(worldCityID, GUILayout.Width(80 * times), GUILayout.Height(30 * times));

            if (GUILayout.Button("跳转", GUILayout.Width(40), GUILayout.Height(30 * times)))
            {
                try
                {
                    int cityId = int.Parse(worldCityID);
                    if (Singleton<WorldMapCityMgr>.instance.WorldCityDic.ContainsKey(cityId))
                    {
                        WorldCityInfo tempCityInfo = Singleton<WorldMapCityMgr>.instance.WorldCityDic[cityId];
                        WorldMapMgr.instance.GoToCoordinate(new Vector2(tempCityInfo.refData.PosX, tempCityInfo.refData.PosY)
                            , false, false, true);
                    }
                    else
                    {
                        Debug.LogError("不包含该世界城市ID！");
                    }
                }
                catch
                {
                    Debug.LogError("世界城市ID格式错误！");
                }
            }
            GUILayout.EndHorizontal();
            
            if (GUILayout.Button("显示模拟野怪和资源", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                Singleton<CharacterMgr>.instance.isFirstMonster = true;
                Singleton<CharacterMgr>.instance.isFirstResource = true;
                if (WorldMapMgr.instance.isEnter && WorldMapMgr.instance.isInit)
                {
                    WorldMapMgr.instance.SendLoadWorldCity(-1);
                }
            }
            
            if (GUILayout.Button("隐藏模拟野怪和资源", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                Singleton<CharacterMgr>.instance.isFirstMonster = false;
                Singleton<CharacterMgr>.instance.isFirstResource = false;
                if (WorldMapMgr.instance.isEnter && WorldMapMgr.instance.isInit)
                {
                    WorldMapMgr.instance.SendLoadWorldCity(-1);
                }
            }
            
            GUILayout.EndVertical();
        }

        private void Show_Access()
        {
            GUILayout.BeginVertical();
            if (GUILayout.Button("解锁全部开关", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                Singleton<UnlockFunctionMgr>.instance.ShowUnlock(true);
            }
            
            if (GUILayout.Button("头衔", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
            {
                GUIWndKing.instance.showWnd();
            }
            
            if (GUILayout.Button("实力", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                GUIWndPlayerStrengthPoint.instance.showWnd();
            }

            if (GUILayout.Button("公会每日任务", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                GUIWndGuildDailyGoals.instance.showWnd();
            }
            
            if (GUILayout.Button("商城", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                GUIWndRechargeShop.instance.showWnd();
            }
            
            if (SDK_Test.Instance == null)
            {
                if (GUILayout.Button("开启SDKTest", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
                {
                    OpenSDKTest();
                }
            }
            else
            {
                if (GUILayout.Button("关闭SDKTest", GUILayout.Width(150 * times), GUILayout.Height(50 * times)))
                {
                    CloseSDKTest();
                }
            }

            GUILayout.EndVertical();
        }

        //推送测试相关
        private void Show_JPush()
        {
            jpushExport = GUILayout.TextField(jpushExport, GUI.skin.textArea, GUILayout.MaxWidth(400),
                GUILayout.MinHeight(350));
            GUILayout.BeginHorizontal();
            GUILayout.BeginVertical();
            if (GUILayout.Button("stopPush", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                JPushBinding.StopPush();
            }

            if (GUILayout.Button("resumePush", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                JPushBinding.ResumePush();
            }

            if (GUILayout.Button("setTags", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                var tags = new List<string>();
                tags.Add("Normal");
                JPushBinding.SetTags(callbackId++, tags);
            }

            if (GUILayout.Button("setAlias", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                JPushBinding.SetAlias(callbackId++, Singleton<CharacterMgr>.instance.PlayerId.ToString());
            }

            if (GUILayout.Button("addLocalNotification", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                JPushBinding.AddLocalNotification(0, "本地通知", "标题", 1);
            }

            if (GUILayout.Button("getRegistrationId", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                string registrationId = JPushBinding.GetRegistrationId();
                Debug.Log("------>registrationId: " + registrationId);
            }
            
            GUILayout.EndVertical();

            GUILayout.BeginVertical();
            if (GUILayout.Button("addTags", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                var tags = new List<string> { "AddTag", "addtag2" };
                JPushBinding.AddTags(callbackId++, tags);
            }

            if (GUILayout.Button("deleteTags", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                var tags = new List<string>();
                tags.Add("addtag1");
                tags.Add("addtag2");
                JPushBinding.DeleteTags(callbackId++, tags);
            }

            if (GUILayout.Button("cleanTags", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                JPushBinding.CleanTags(callbackId++);
            }

            if (GUILayout.Button("get all tags", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                JPushBinding.GetAllTags(callbackId++);
            }

            if (GUILayout.Button("getAlias", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                JPushBinding.GetAlias(callbackId++);
                Debug.Log("Alias 将在 OnJPushTagOperateResult 中回调");
            }

            if (GUILayout.Button("check tag is binding", GUILayout.MaxWidth(150), GUILayout.MinHeight(50)))
            {
                JPushBinding.CheckTagBindState(callbackId++, "addtag1");
                Debug.Log("Alias 将在 OnJPushTagOperateResult 中回调");
            }
            GUILayout.EndVertical();
            GUILayout.EndHorizontal();
        }

        //引导相关开关
        private void Show_Toggle()
        {
            GUILayout.BeginVertical();
            //是否执行战斗引导
            if (GUILayout.Button("战斗引导", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                Singleton<TutorialMgr>.instance.tutorialBattleToggle = !Singleton<TutorialMgr>.instance.tutorialBattleToggle;
                
                if (Singleton<TutorialMgr>.instance.tutorialBattleToggle)
                {
                    Singleton<TutorialMgr>.instance.tutorialToggle = true;
                }
                
                LocalSave.SetBool("SLGTutorialBattleToggle", Singleton<TutorialMgr>.instance.tutorialBattleToggle);
                LocalSave.SetBool("SLGTutorialToggle", Singleton<TutorialMgr>.instance.tutorialToggle);
            }
            
            //是否执行引导
            if (GUILayout.Button("总引导", GUILayout.Width(150*times), GUILayout.Height(50*times)))
            {
                Singleton<TutorialMgr>.instance.tutorialToggle = !Singleton<TutorialMgr>.instance.tutorialToggle;
                
                if (!Singleton<TutorialMgr>.instance.tutorialToggle)
                {
                    Singleton<TutorialMgr>.instance.tutorialBattleToggle = false;
                    Singleton<TutorialMgr>.instance.hideMainUI = false;

                    if (GUIWndMain.instance.isShow)
                    {
                        GUIWndMain.instance.RefreshAnimMainSample(true, true);
                        
                        //清空解锁队列
                        Singleton<UnlockFunctionMgr>.instance.ShowUnlock(false);
                    }
                }
                
                LocalSave.SetBool("SLGTutorialBattleToggle", Singleton<TutorialMgr>.instance.tutorialBattleToggle);
                LocalSave.SetBool("SLGTutorialToggle", Singleton<TutorialMgr>.instance.tutorialToggle);
            }
            
            if (GUILayout.Button("引导上传", GUILayout.Width(150*times), GUILayout.Height(30*times)))
            {
                Singleton<TutorialMgr>.instance.tutorialSeverToggle = !Singleton<TutorialMgr>.instance.tutorialSeverToggle;
                LocalSave.SetBool("SLGTutorialServerToggle", Singleton<TutorialMgr>.instance.tutorialSeverToggle);
            }
            
            GUILayout.EndVertical();
            
            GUILayout.BeginVertical();
            GUILayout.Label("stageType : " + _ATWCGBasicGameStage.curWCGGameStageType + " , sceneType : " + _AWCGBasicUIScene.curWCGUISceneType 
                            + ", viewType : " + _AWCGBasicUIScene.curWCGUIViewType);
            GUILayout.Label("战斗引导" + Singleton<TutorialMgr>.instance.tutorialBattleToggle);
            GUILayout.Label("引导" + Singleton<TutorialMgr>.instance.tutorialToggle);
            GUILayout.Label("引导上传" + Singleton<TutorialMgr>.instance.tutorialSeverToggle);
            GUILayout.EndVertical();

        }

        private void Show_Tutorial()
        {
            GUILayout.BeginVertical();
            GUILayout.BeginHorizontal();
            GUILayout.Label("引导ID: ", GUILayout.Width(60*times), GUILayout.Height(30*times));
            tutorialID = GUILayout.TextField(tutorialID, GUILayout.Width(80 * times), GUILayout.Height(30 * times));
            GUILayout.EndHorizontal();
            
            if (GUILayout.Button("强制执行引导", GUILayout.Width(150 * times), GUILayout.Height(30 * times)))
            {
                try
                {
                    int id = int.Parse(tutorialID);
                    Singleton<WCGOutCombatTutorialMgr>.instance.forceTutorialStartWith(id);
                }
                catch
                {
                    Debug.LogError("引导ID格式错误！");
                }
            }
            
            if (GUILayout.Button("完成指定引导", GUILayout.Width(150*times), GUILayout.Height(30*times)))
            {
                try
                {
                    int id = int.Parse(tutorialID);
                    Singleton<TutorialMgr>.instance.AddTutorialInfo(id, true);
                }
                catch
                {
                    Debug.LogError("引导ID格式错误！");
                }
            }
            
            if (GUILayout.Button("完成所有引导", GUILayout.Width(150*times), GUILayout.Height(30*times)))
            {
                SlgMsgSend.SendMsg(SlgMsgType.QUIT_CURRENT_TUTORIAL);
                Singleton<TutorialMgr>.instance.CompleteTutorial();
            }
            
            if (GUILayout.Button("重置所有引导", GUILayout.Width(150*times), GUILayout.Height(30*times)))
            {
                Singleton<TutorialMgr>.instance.ResetTutorial();
            }
            
            if (GUILayout.Button("重置指定引导", GUILayout.Width(150*times), GUILayout.Height(30*times)))
            {
                try
                {
                    long id = int.Parse(tutorialID);
                    Singleton<TutorialMgr>.instance.ResetTutorial(id);
                }
                catch
                {
                    Debug.LogError("引导ID格式错误！");
                }
            }
            
            if (GUILayout.Button("结束当前引导", GUILayout.Width(150*times), GUILayout.Height(30*times)))
            {
                SlgMsgSend.SendMsg(SlgMsgType.QUIT_CURRENT_TUTORIAL);
            }
            
            GUILayout.EndVertical();
        }

        //开启SDKTest
        void OpenSDKTest()
        {
            if (SDK_Test.Instance != null)
            {
                SDK_Test.Instance.Show();
            }

            if (null != SDKTestObject)
            {
                GameObject go = null;
                go = Instantiate(SDKTestObject) as GameObject;
                if (go == null)
                {
                    return;
                }
                
                go.SetActive(true);
            }
        }
        
        //关闭SDKTest
        void CloseSDKTest()
        {
            if (SDK_Test.Instance == null)
            {
                return;
            }
            
            if (null != SDKTestObject)
            {
                SDK_Test.Instance.Hide();
                
                DestroyImmediate(SDK_Test.Instance.gameObject);
            }
        }
        #endregion
    }
}
