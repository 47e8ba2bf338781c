/*
 * Static logger that sends every message both to Unity's console and to each registered handler,
 * so an in-game view can mirror SDK logs. Handlers are kept in one shared list, and registration
 * ignores duplicates. Warnings and errors are wrapped in yellow or red rich-text color tags before
 * they go to handlers, while the console receives the untagged text.
 */
using System.Collections.Generic;
using UnityEngine;

public class SDKLogger
{
    /// <summary>
    /// Selects the color tag in AddLog; Log adds no tag and leaves the text unchanged.
    /// </summary>
    private enum LogType { Log, Warning, Error }
    static List<ISDKLoggerHandler> _mHandlerList = new List<ISDKLoggerHandler>();

    // 注册接口类
    public static void RegistHandler(ISDKLoggerHandler _handler)
    {
        if (_mHandlerList == null)
        {
            return;
        }
        // 防止重复注册
        if (_mHandlerList.Contains(_handler))
        {
            return;
        }
        _mHandlerList.Add(_handler);
    }

    public static void UnRegistHandler(ISDKLoggerHandler _handler)
    {
        if (_mHandlerList == null)
        {
            return;
        }
        // Unregistering a handler that was never added does nothing.
        if (!_mHandlerList.Contains(_handler))
        {
            return;
        }
        _mHandlerList.Remove(_handler);
    }

    private static void AddLog(string _log, LogType _logType)
    {
        if (_mHandlerList == null)
        {
            return;
        }
        switch (_logType)
        {
            case LogType.Warning:
                {
                    _log = "<color=yellow>" + _log + "</color>";
                }
                break;
            case LogType.Error:
                {
                    _log = "<color=red>" + _log + "</color>";
                }
                break;
        }
        // Null entries in the list are skipped rather than removed.
        for (int i = 0; i < _mHandlerList.Count; i++)
        {
            var _curHandler = _mHandlerList[i];
            if (_curHandler == null)
            {
                continue;
            }
            _curHandler.AddLog(_log);
        }
    }

    public static void LogError(string message)
    {
        AddLog(message, LogType.Error);
        Debug.LogError(message);
    }

    public static void LogErrorFormat(string format, params object[] args)
    {
        // The Format variants build the string once and send the same text to both the handlers
        // and the console; a format mismatch throws from string.Format before anything is logged.
        string _log = string.Format(format, args);
        AddLog(_log, LogType.Error);
        Debug.LogError(_log);
    }

    public static void LogWarning(string message)
    {
        AddLog(message, LogType.Warning);
        Debug.LogWarning(message);
    }

    public static void LogWarningFormat(string format, params object[] args)
    {
        string _log = string.Format(format, args);
        AddLog(_log, LogType.Warning);
        Debug.LogWarning(_log);
    }

    public static void Log(string message)
    {
        AddLog(message, LogType.Log);
        Debug.Log(message);
    }

    public static void LogFormat(string format, params object[] args)
    {
        string _log = string.Format(format, args);
        AddLog(_log, LogType.Log);
        Debug.Log(_log);
    }
}
