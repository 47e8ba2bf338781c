/*
 * Checks the two shared windows without a server. The confirm dialog shows the four texts it is
 * given, runs only the confirm callback on confirm, and closes. The tip shows its text, counts one
 * entry, and calls back once its time runs out, when the count drops to 0. Dispose discards both
 * windows so each test opens fresh instances.
 */
using SLGGame;
using UnityEngine;
using Xunit;

/// <summary>
/// Windows every area uses: the confirm dialog and the floating tip.
/// </summary>
public class CommonWindowTests : System.IDisposable
{
    public CommonWindowTests()
    {
        EngineHost.Reset();
    }

    public void Dispose()
    {
        GUIWndGeneralConfirm.instance.discard();
        GUIWndTipMessage.instance.discard();
    }

    [Fact]
    public void ConfirmDialogShowsItsTextsAndRunsTheConfirmAnswer()
    {
        int _confirmed = 0, _cancelled = 0;
        GUIWndGeneralConfirm.instance.OpenShowInfoWnd("Quit", "Leave the guild?", "Yes", "No", () => _confirmed++, () => _cancelled++);

        GUIMonoGeneralConfirm _mono = GUIWndGeneralConfirm.instance.wnd;
        Assert.True(GUIWndGeneralConfirm.instance.isShow);
        Assert.Equal("Quit", _mono.txtTitle.text);
        Assert.Equal("Leave the guild?", _mono.txtContent.text);
        Assert.Equal("Yes", _mono.txtConfirm.text);
        Assert.Equal("No", _mono.txtCancel.text);

        WindowTestKit.Press(_mono.btnConfirm);
        Assert.Equal(1, _confirmed);
        Assert.Equal(0, _cancelled);
        Assert.False(GUIWndGeneralConfirm.instance.isShow);
    }

    [Fact]
    public void TipShowsItsTextAndCallsBackWhenItsTimeIsUp()
    {
        // A TestMainMono on a new object, started by one frame, is in place before the tip is
        // shown; RunUntil then pumps frames until the tip's callback fires.
        GameObject _main = new GameObject("main");
        _main.AddComponent<TestMainMono>();
        EngineHost.RunFrame();
        bool _done = false;
        GUIWndTipMessage.instance.showWnd();
        GUIWndTipMessage.instance.showTextInfo("Not enough gold", () => _done = true);

        Assert.Equal("Not enough gold", GUIWndTipMessage.instance.wnd.txtContent.text);
        Assert.Equal(1, GUIWndTipMessage.instance.EnterNum);
        Assert.False(_done);

        WindowTestKit.RunUntil(() => _done);
        Assert.Equal(0, GUIWndTipMessage.instance.EnterNum);
    }
}
