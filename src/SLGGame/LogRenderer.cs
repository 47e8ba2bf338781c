/*
 * Collects Unity log messages through Application.logMessageReceived and draws them in an IMGUI
 * debug panel. The constructor subscribes AddLog, which keeps warnings, errors, exceptions and
 * asserts in a list capped at maxCount and colors each one with rich-text tags. OnGUI lists the
 * entries newest first and offers a Clear button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    public class LogRenderer : IDebug
    {
        private struct LogInfo
        {
            public string content;
            public string stackString;
            public LogType type;
            public float removeTime;

            public LogInfo(string _log, string _callStack, LogType _type, float _removeTime)
            {
                content = _log;
                stackString = _callStack;
                type = _type;
                removeTime = _removeTime;
            }
        }
        
        /// <summary>
        /// Cap on stored entries: once the list holds 120, the oldest entry at index 0 is removed
        /// before each add, so the count never goes past 120.
        /// </summary>
        private int maxCount = 120;
        private float elapseTime = 10;
        List<LogInfo> logList = new List<LogInfo>();
        private Vector2 scrollValue = new Vector2();

        public LogRenderer()
        {
            // Every message logged after construction reaches AddLog, on whatever thread raised
            // it.
            Application.logMessageReceived += AddLog;
        }

        public string debugName
        {
            get
            {
                return "debug信息";
            }
        }

        public void OnGUI()
        {
            // The panel is half the screen wide and the screen height minus 100 pixels tall, with
            // the vertical scrollbar always shown.
            scrollValue = GUILayout.BeginScrollView(scrollValue, false, true, GUILayout.Width(Screen.width/2), GUILayout.Height(Screen.height-100));

            // Walking from the end puts the newest entry at the top.
            for (int i = logList.Count - 1; i >=0; i--)
            {
                LogInfo logInfo = logList[i];
                GUILayout.Label(logInfo.content);
                GUILayout.Label(logInfo.stackString);
            }

            GUILayout.EndScrollView();

            if (GUILayout.Button("Clear", GUILayout.Width(40), GUILayout.Height(40)))
            {
                logList.Clear();
            }
        }

        private void AddLog(string _log, string _callStack, LogType _type)
        {
            switch (_type)
            {
                case LogType.Warning:
                    if (logList.Count >= maxCount)
                    {
                        logList.RemoveAt(0);
                    }
                    // Warnings are tinted yellow and keep no call stack.
                    logList.Add(new LogInfo(string.Format("<color=yellow>{0}</color>", _log), string.Empty, _type, Time.time+elapseTime));
                    break;

                case LogType.Error:
                case LogType.Exception:
                case LogType.Assert:
                    if (logList.Count >= maxCount)
                    {
                        logList.RemoveAt(0);
                    }
                    // The message and its call stack are both tinted red.
                    logList.Add(new LogInfo(string.Format("<color=red>{0}</color>", _log), string.Format("<color=red>{0}</color>", _callStack), _type, Time.time+elapseTime));
                    break;

                // Plain LogType.Log messages are never stored.
                default:
                    break;
            }
        }
    }
}
