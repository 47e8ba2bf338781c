using System;
using System.Collections.Generic;
using System.Threading;
using GarvaFen;
using SLGGame;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// What the window tests share: pressing a shown button or toggle as a player does, running frames until
/// something happens, and reading the items a list window copied from its template.
/// </summary>
internal static class WindowTestKit
{
    internal static void Press(GameObject _button)
    {
        Assert.NotNull(_button);
        // a player taps only what is shown
        Assert.True(_button.activeInHierarchy, _button.name + " is not shown");
        ALUGUIEventTriggerListener _listener = _button.GetComponent<ALUGUIEventTriggerListener>();
        Assert.NotNull(_listener);
        _listener.OnPointerClick(new PointerEventData(EventSystem.current));
    }

    /// <summary>Runs frames until _done holds, for at most 60 seconds of wall-clock time (a busy machine runs fewer frames).</summary>
    internal static void RunUntil(Func<bool> _done)
    {
        for (var _watch = System.Diagnostics.Stopwatch.StartNew(); _watch.ElapsedMilliseconds < 60000 && !_done();)
        {
            EngineHost.RunFrame();
            Thread.Sleep(10);
        }
        Assert.True(_done());
    }

    /// <summary>
    /// The active copies of a template, in their order under its parent.
    /// </summary>
    internal static List<T> ShownCopies<T>(T _template) where T : Component
    {
        List<T> _copies = new List<T>();
        foreach (Transform _t in _template.transform.parent)
        {
            if (_t != _template.transform && _t.name == _template.name + "(Clone)" && _t.gameObject.activeSelf)
                _copies.Add(_t.GetComponent<T>());
        }
        return _copies;
    }
}
