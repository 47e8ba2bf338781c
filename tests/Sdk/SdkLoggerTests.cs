/*
 * Sends lines through SDKLogger to a registered handler and checks what the handler records. The
 * handler is registered twice and then once with null, and it is unregistered before the last
 * line, so the result shows that a line reaches it only once, that warnings and errors get a
 * colour tag, and that nothing arrives after unregistering.
 */
using System.Collections.Generic;
using Xunit;

public class SdkLoggerTests
{
    /// <summary>
    /// Collects every line passed to AddLog, in order, so the test can compare the whole sequence.
    /// </summary>
    private class Lines : ISDKLoggerHandler
    {
        public readonly List<string> lines = new List<string>();
        public void AddLog(string _log) { lines.Add(_log); }
    }

    [Fact]
    public void HandlersGetEachLineOnceWithItsColourUntilUnregistered()
    {
        Lines _handler = new Lines();
        SDKLogger.RegistHandler(_handler);
        SDKLogger.RegistHandler(_handler);
        SDKLogger.RegistHandler(null);

        SDKLogger.Log("plain");
        // The format argument is filled in first, and the result is then wrapped in the yellow
        // tag, as the expected "<color=yellow>warn 1</color>" shows.
        SDKLogger.LogWarningFormat("warn {0}", 1);
        SDKLogger.LogError("bad");
        SDKLogger.UnRegistHandler(_handler);
        SDKLogger.UnRegistHandler(null);
        SDKLogger.Log("after");

        Assert.Equal(new[] { "plain", "<color=yellow>warn 1</color>", "<color=red>bad</color>" }, _handler.lines);
    }
}
