/*
 * Points the engine's data root at a fresh temp folder and records accounts through one
 * WCGAccountMgr. It then resets the engine as a restart would and reads the accounts back through
 * a new one. The variable is restored and the folder removed whatever the outcome.
 */
using System;
using System.IO;
using SLGGame;
using UnityEngine;
using Xunit;

public class PlayerPrefsTests
{
    [Fact]
    public void RecordedAccountsAreReadBackFromTheSettingsFileOnTheNextStart()
    {
        string root = Path.Combine(Path.GetTempPath(), "engine-prefs-" + Guid.NewGuid().ToString("N"));
        string before = Environment.GetEnvironmentVariable("ENGINE_DATA_ROOT");
        Environment.SetEnvironmentVariable("ENGINE_DATA_ROOT", root);
        try
        {
            EngineHost.Reset();
            var accounts = new WCGAccountMgr();
            accounts.RecordUser("alice", "pw1");
            accounts.RecordUser("bob", "pw2");
            // Recording alice again replaces her password, so two accounts remain and alice has
            // pw3.
            accounts.RecordUser("alice", "pw3");
            accounts.setCurUseUser("bob");
            // The prefs file exists right after these calls, with no explicit save.
            Assert.True(File.Exists(Path.Combine(root, "Persistent", "PlayerPrefs.txt")));

            EngineHost.Reset();
            var next = new WCGAccountMgr();
            next.LoadUsers();
            Assert.Equal(2, next.cloneList().Count);
            Assert.Equal("pw3", next.getAccountInfo("alice").password);
            Assert.Equal("pw2", next.getAccountInfo("bob").password);
            Assert.Equal("bob", next.User);
        }
        finally
        {
            Environment.SetEnvironmentVariable("ENGINE_DATA_ROOT", before);
            EngineHost.Reset();
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }
    }
}
