// The background download of what a newer resource version names, when the only bundle named is one the download's
// priority list puts later (its 12th, audio 10000): queued at the end of the shorter queue and fetched.
using System;
using System.IO;
using System.Threading;
using GameResStandIn;
using GarvaFen;
using SdkStandIn;
using SLGGame;
using UnityEngine;
using Xunit;

public class BackgroundDownloadOrderTests
{
    [Fact]
    public void ABundleThePriorityListPutsLaterIsQueuedAndFetched()
    {
        const string name = "external/audio/audio_10000.unity3d";
        string root = Path.Combine(Path.GetTempPath(), "garvafen-res-" + Guid.NewGuid());
        string patch = Path.Combine(Application.persistentDataPath, SLGGameResModule.PATCH_PATH);
        string version = Path.Combine(patch, SLGGameResModule.VERSION_FILE);
        // The game's local version record is saved first, so the finally block can put it back, or
        // delete it if there was none.
        string saved = File.Exists(version) ? File.ReadAllText(version) : null;
        Directory.CreateDirectory(Path.Combine(root, "external/audio"));
        // The server's version text names only the one bundle, in the same line format that
        // DownloadTests' ResourceSite writes.
        File.WriteAllText(Path.Combine(root, SLGGameResModule.VERSION_FILE), "2 1.0.2\n" + name + " 2 6 h\n");
        File.WriteAllText(Path.Combine(root, name), "bundle");
        // A fresh PHP config manager asks the address in the settings, not one left by an earlier
        // test.
        StartChainTests._fresh(typeof(LANRARIASingleton<WCGPHPConfigMgr>));
        EngineHost.Reset();
        TestMainMono main = new GameObject("main").AddComponent<TestMainMono>();
        // BackgroundDownloadMgr lives on the main object, and its Instance is read below.
        main.gameObject.AddComponent<BackgroundDownloadMgr>();
        EngineHost.RunFrame();
        // Unlike the other frame helpers, this one asserts by itself once the wait ends or times
        // out.
        Action<Func<bool>> until = _done =>
        {
            for (var _watch = System.Diagnostics.Stopwatch.StartNew(); _watch.ElapsedMilliseconds < 60000 && !_done();)
            {
                EngineHost.RunFrame();
                Thread.Sleep(10);
            }
            Assert.True(_done());
        };
        try
        {
            using (var res = new GameResServer(root, new Uri(ALSOGlobalSetting.Instance.platInfo.gameResURL).Port))
            using (new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey, new Uri(ALSOGlobalSetting.Instance.platInfo.phpUrlForLoginList[0]).Port) { gameResUrls = new[] { res.baseUrl } })
            {
                bool phpDone = false;
                main.StartCoroutine(WCGSingleton<WCGPHPConfigMgr>.instance.DownloadPhpConfigTxtCoroutine(() => phpDone = true));
                SLGGameResModule.instance.init(null, false);
                Singleton<WCGGame>.instance.InitRemoveGameRes();
                // The PHP config and the remote resource init both complete before UpdateRemoveRes
                // starts the download.
                until(() => phpDone && Singleton<WCGGame>.instance.RemoveResInited);
                Singleton<WCGGame>.instance.UpdateRemoveRes();
                until(() => BackgroundDownloadMgr.Instance.Done);
                // The bundle lands under the patch path with the server's content.
                Assert.Equal("bundle", File.ReadAllText(Path.Combine(patch, name)));
            }
        }
        finally
        {
            Directory.Delete(root, true);
            File.Delete(Path.Combine(patch, name));
            if (saved != null) File.WriteAllText(version, saved); else File.Delete(version);
            // Re-initialising makes the module read the restored version record.
            SLGGameResModule.instance.init(null, false);
            EngineHost.Reset();
            StartChainTests._fresh(typeof(LANRARIASingleton<WCGPHPConfigMgr>));
        }
    }
}
