/*
 * Tests the game's file download path against servers on this machine. It covers
 * UnityDownloadFileMgr and its dealers, the ranged resume of CLDownloadDealer through a temp file,
 * and error reports through OnDownloadError. It also covers the version check and the background
 * download through SLGGameResModule. Results come back through ResultDelegate, FileServer and
 * ResourceSite serve the bytes, and RunFramesUntil drives the engine until a result arrives or 60
 * seconds pass.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GameResStandIn;
using GarvaFen;
using SdkStandIn;
using SLGGame;
using UnityEngine;
using Xunit;

public class DownloadTests
{
    // Takes the dealer's result as the game's resource module does, then hands it back.
    class ResultDelegate : _UnityDownloadFileDelegate
    {
        public string localPath;
        public string error;
        /// <summary>
        /// This lets each test check that the result came exactly once.
        /// </summary>
        public int calls;

        public override void _onWWWLoaded(string _localFilePath, string _error)
        {
            calls++;
            localPath = _localFilePath;
            error = _error;
            // Once the dealer is handed back, the tests expect IsDownloading to be false.
            downloadDealer.DelegateDone();
        }
    }

    // A file server on this machine: /ok.bin answers with the body (from the asked Range, as 206),
    // anything else with 404.
    sealed class FileServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        public readonly string prefix;
        public readonly byte[] body;
        /// <summary>
        /// Holds the Range headers in arrival order, with null where none was sent; it is locked
        /// because the serving thread fills it.
        /// </summary>
        public readonly System.Collections.Generic.List<string> ranges = new System.Collections.Generic.List<string>();
        // When set, the first answer breaks off after this many bytes.
        public int cutFirstAt = -1;
        /// <summary>
        /// Counted with Interlocked on the serving thread and read by the test.
        /// </summary>
        public int requestCount;

        public FileServer(byte[] _body)
        {
            body = _body;
            // A TcpListener on port 0 takes a free loopback port from the system. The port is
            // released at once so that HttpListener can listen on it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            prefix = "http://127.0.0.1:" + port + "/";
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once Dispose closes the listener, which ends this thread.
                try { ctx = _listener.GetContext(); } catch { return; }
                Interlocked.Increment(ref requestCount);
                if (ctx.Request.Url.AbsolutePath == "/ok.bin")
                {
                    int from = 0;
                    string range = ctx.Request.Headers["Range"];
                    lock (ranges) ranges.Add(range);
                    // With "bytes=25000-" and a 90000-byte body, the offset is 25000 and the
                    // answer is 206 with Content-Range "bytes 25000-89999/90000", then 65000
                    // bytes. With no Range header, the whole body goes out with 200.
                    if (range != null && range.StartsWith("bytes="))
                    {
                        from = int.Parse(range.Substring(6).TrimEnd('-'));
                        ctx.Response.StatusCode = 206;
                        ctx.Response.AddHeader("Content-Range", "bytes " + from + "-" + (body.Length - 1) + "/" + body.Length);
                    }
                    ctx.Response.ContentType = "application/octet-stream";
                    ctx.Response.ContentLength64 = body.Length - from;
                    if (cutFirstAt > 0)
                    {
                        // The first answer sends the bytes from its offset up to cutFirstAt, which
                        // is 25000 from 0 in the resume test. Resetting cutFirstAt makes every
                        // later request be served whole.
                        ctx.Response.OutputStream.Write(body, from, cutFirstAt - from);
                        ctx.Response.OutputStream.Flush();
                        cutFirstAt = -1;
                        // The bytes sent reach the client before the connection breaks.
                        Thread.Sleep(300);
                        ctx.Response.Abort();
                        // Abort takes the place of Close, so the client sees a broken connection
                        // after a partial body.
                        continue;
                    }
                    ctx.Response.OutputStream.Write(body, from, body.Length - from);
                }
                else
                {
                    // Any other path, including missing.bin, gets 404 with no body.
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
        }

        public void Dispose() { _listener.Close(); }
    }

    // The resource server stand-in at the address the game's settings name, serving a folder of the test's own
    // with a version text naming the bundles given; on dispose the game's patch record is left as it was.
    sealed class ResourceSite : IDisposable
    {
        /// <summary>
        /// This folder is unique to the site and is removed on Dispose.
        /// </summary>
        public readonly string root = Path.Combine(Path.GetTempPath(), "garvafen-res-" + Guid.NewGuid());
        public readonly GameResServer server;
        /// <summary>
        /// Patch is static, so a field initialiser can use it before the constructor runs.
        /// </summary>
        readonly string _localVersion = Patch(SLGGameResModule.VERSION_FILE);
        readonly string _savedVersion;
        readonly System.Collections.Generic.List<string> _names = new System.Collections.Generic.List<string>();

        public ResourceSite(params string[] _bundles)
        {
            _names.AddRange(_bundles);
            Directory.CreateDirectory(root);
            // Each bundle name gets one line, written after a header line.
            File.WriteAllText(Path.Combine(root, SLGGameResModule.VERSION_FILE), "2 1.0.2\n" + string.Concat(System.Linq.Enumerable.Select(_bundles, _b => _b + " 2 6 h\n")));
            server = new GameResServer(root, new Uri(ALSOGlobalSetting.Instance.platInfo.gameResURL).Port);
            // The record is read before any download of this site can change it.
            _savedVersion = File.Exists(_localVersion) ? File.ReadAllText(_localVersion) : null;
        }

        public static string Patch(string _name) { return Path.Combine(Application.persistentDataPath, SLGGameResModule.PATCH_PATH, _name); }

        public void Put(string _name, string _text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(root, _name)));
            File.WriteAllText(Path.Combine(root, _name), _text);
        }

        public void Dispose()
        {
            server.Dispose();
            Directory.Delete(root, true);
            // Only the bundles this site named are removed from the patch folder.
            foreach (string _name in _names) if (File.Exists(Patch(_name))) File.Delete(Patch(_name));
            if (_savedVersion != null) File.WriteAllText(_localVersion, _savedVersion); else File.Delete(_localVersion);
            // The module then reads the restored record instead of this site's.
            SLGGameResModule.instance.init(null, false);
        }
    }

    static TestMainMono StartMain()
    {
        EngineHost.Reset();
        var main = new GameObject("main").AddComponent<TestMainMono>();
        // One frame lets the new TestMainMono run before a test uses it.
        EngineHost.RunFrame();
        return main;
    }

    /// <summary>
    /// Returns on success or after 60 seconds without asserting, so callers check the outcome
    /// themselves.
    /// </summary>
    static void RunFramesUntil(Func<bool> _done)
    {
        for (var _watch = System.Diagnostics.Stopwatch.StartNew(); _watch.ElapsedMilliseconds < 60000 && !_done();)
        {
            EngineHost.RunFrame();
            Thread.Sleep(10);
        }
    }

    [Fact]
    public void DealerDownloadsAFileAndReportsItsSizeAndResult()
    {
        EngineHost.Reset();
        byte[] body = Encoding.ASCII.GetBytes(new string('x', 70000));
        string dest = Path.Combine(Path.GetTempPath(), "garvafen-dl-" + Guid.NewGuid(), "res", "ok.bin");
        using (var server = new FileServer(body))
        {
            var mgr = new UnityDownloadFileMgr();
            var result = new ResultDelegate();
            // The final 0 allows no retry; in the failing test, 2 gives three requests.
            IDownloadDealer dealer = mgr.downloadFile(server.prefix + "ok.bin", dest, body.Length, result, 0);
            // This is checked with no frame run: the download counts as running as soon as it is
            // asked for.
            Assert.True(mgr.IsDownloading());

            RunFramesUntil(() => result.calls > 0);

            Assert.Equal(1, result.calls);
            Assert.True(string.IsNullOrEmpty(result.error));
            Assert.Equal(dest, result.localPath);
            // The destination's folders did not exist beforehand, yet the file was written there.
            Assert.Equal(body, File.ReadAllBytes(dest));
            Assert.Equal(body.Length, dealer.DownloadedBytes);
            Assert.False(mgr.IsDownloading());
        }
    }

    [Fact]
    public void ResumingDealerFetchesTheRestAfterABrokenTransfer()
    {
        EngineHost.Reset();
        new GameObject("main").AddComponent<TestMainMono>();
        EngineHost.RunFrame();
        // The body is 90000 bytes, so the cut at 25000 leaves 65000 bytes for the second request.
        byte[] body = Encoding.ASCII.GetBytes(string.Concat(System.Linq.Enumerable.Repeat("0123456789", 9000)));
        string dest = Path.Combine(Path.GetTempPath(), "garvafen-dl-" + Guid.NewGuid(), "ok.bin");
        using (var server = new FileServer(body) { cutFirstAt = 25000 })
        {
            var mgr = new UnityDownloadFileMgr();
            var result = new ResultDelegate();
            var dealer = new CLDownloadDealer(mgr, server.prefix + "ok.bin", dest, body.Length, result, "ok.bin");
            mgr.addDownloadDealer(dealer, 3);

            RunFramesUntil(() => result.calls > 0);

            // The second request asks only for what the first one did not bring.
            Assert.Equal(new[] { "bytes=0-", "bytes=25000-" }, server.ranges);
            Assert.True(string.IsNullOrEmpty(result.error));
            Assert.Equal(body, File.ReadAllBytes(dest));
            // The temp file that the transfer wrote into is gone once the file is complete.
            Assert.False(File.Exists(dest + ".tmp"));
            Assert.False(mgr.IsDownloading());
        }
    }

    [Fact]
    public void FailedDownloadIsRetriedThenReportsItsErrorType()
    {
        EngineHost.Reset();
        string dest = Path.Combine(Path.GetTempPath(), "garvafen-dl-" + Guid.NewGuid(), "missing.bin");
        // The body is empty: only missing.bin is asked for, and it gets 404.
        using (var server = new FileServer(new byte[0]))
        {
            var mgr = new UnityDownloadFileMgr();
            string errorUrl = null;
            DownloadErrorType errorType = DownloadErrorType.none;
            mgr.OnDownloadError += (_url, _type) => { errorUrl = _url; errorType = _type; };
            var result = new ResultDelegate();
            mgr.downloadFile(server.prefix + "missing.bin", dest, 10, result, 2);

            RunFramesUntil(() => result.calls > 0);

            Assert.Equal(1, result.calls);
            // The first try and two retries.
            Assert.Equal(3, server.requestCount);
            Assert.False(string.IsNullOrEmpty(result.error));
            Assert.Equal(server.prefix + "missing.bin", errorUrl);
            // The 404 is reported as http_error, together with the URL as it was asked.
            Assert.Equal(DownloadErrorType.http_error, errorType);
            Assert.False(mgr.IsDownloading());
        }
    }

    [Fact]
    public void DealerThatCannotOpenItsTempFileReportsTheFailure()
    {
        EngineHost.Reset();
        string dest = Path.Combine(Path.GetTempPath(), "garvafen-dl-" + Guid.NewGuid(), "ok.bin");
        // A folder stands where the temp file goes, so no attempt can start.
        Directory.CreateDirectory(dest + ".tmp");
        var mgr = new UnityDownloadFileMgr();
        var result = new ResultDelegate();
        mgr.addDownloadDealer(new CLDownloadDealer(mgr, "http://127.0.0.1:9/ok.bin", dest, 10, result, "ok.bin"), 2);

        // This is checked with no frame run: the failure is reported inside addDownloadDealer,
        // before any request is made.
        Assert.Equal(1, result.calls);
        Assert.False(string.IsNullOrEmpty(result.error));
        Assert.False(mgr.IsDownloading());
    }

    [Fact]
    public void RangedDealerWritesTheBundleTheResourceServerAnswers()
    {
        StartMain();
        string name = "external/ranged.unity3d", text = new string('r', 70000);
        string dest = Path.Combine(Path.GetTempPath(), "garvafen-dl-" + Guid.NewGuid(), "ranged.unity3d");
        using (var site = new ResourceSite())
        {
            site.Put(name, text);
            var mgr = new UnityDownloadFileMgr();
            var result = new ResultDelegate();
            var dealer = new CLDownloadDealer(mgr, site.server.baseUrl + "/" + name, dest, text.Length, result, name);
            mgr.addDownloadDealer(dealer, 3);

            RunFramesUntil(() => result.calls > 0);

            // 206 shows that the resource server answered the ranged request with partial content.
            Assert.Equal(206, dealer.RespondCode);
            Assert.True(string.IsNullOrEmpty(result.error));
            Assert.Equal(text, File.ReadAllText(dest));
            Assert.False(File.Exists(dest + ".tmp"));
        }
    }

    [Fact]
    public void VersionCheckReportsAMissingPatchAndARetriedCheckFetchesIt()
    {
        StartMain();
        // A GUID in the name keeps files from earlier runs from satisfying the check.
        string name = "internal/dltest/patch_" + Guid.NewGuid().ToString("N") + ".bytes";
        string errorUrl = null;
        DownloadErrorType errorType = DownloadErrorType.none;
        DownloadErrorHandler onError = (_url, _type) => { errorUrl = _url; errorType = _type; };
        bool checkDone = false;
        using (var site = new ResourceSite(name))
        {
            SLGGameResModule.instance.init(null, false);
            SLGGameResModule.instance.OnDownloadError += onError;
            try
            {
                Singleton<WCGGame>.instance.InitRemoveGameRes();
                WCGSingleton<WCGClientVersionUpdateMgr>.instance.checkClientVersion(() => checkDone = true);
                RunFramesUntil(() => errorUrl != null);

                // The login stage hears the 404, and with nothing downloading its retry checks the version again.
                Assert.Equal(site.server.baseUrl + "/" + name, errorUrl);
                Assert.Equal(DownloadErrorType.http_error, errorType);
                Assert.False(SLGGameResModule.instance.IsDownloading());
                // The check did not complete, and no patch file was written.
                Assert.False(checkDone);
                Assert.False(File.Exists(ResourceSite.Patch(name)));

                site.Put(name, "patch!");
                // The second check, now that the file exists, downloads it and completes.
                WCGSingleton<WCGClientVersionUpdateMgr>.instance.checkClientVersion(() => checkDone = true);
                RunFramesUntil(() => checkDone);

                Assert.Equal("patch!", File.ReadAllText(ResourceSite.Patch(name)));
                // The local version record now holds the bundle's line.
                Assert.Contains(name + " 2 6 h", File.ReadAllText(ResourceSite.Patch(SLGGameResModule.VERSION_FILE)));
                Assert.False(SLGGameResModule.instance.IsDownloading());
            }
            finally
            {
                SLGGameResModule.instance.OnDownloadError -= onError;
            }
        }
    }

    [Fact]
    public void BackgroundDownloadCountsAMissingBundleFailedAndFetchesItOnceItIsThere()
    {
        // The PHP config is asked for at the settings' address, not at an earlier test's.
        StartChainTests._fresh(typeof(LANRARIASingleton<WCGPHPConfigMgr>));
        TestMainMono main = StartMain();
        // As WCGMainCameraMono adds it.
        main.gameObject.AddComponent<BackgroundDownloadMgr>();
        string name = "external/dltest/bundle_" + Guid.NewGuid().ToString("N") + ".unity3d";
        int rounds = 0;
        // Each log message that starts with this prefix counts as one background download round.
        Application.LogCallback onLog = (_text, _stack, _type) => { if (_text.StartsWith("后台下载开始")) rounds++; };
        try
        {
            using (var site = new ResourceSite(name))
            using (new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey, new Uri(ALSOGlobalSetting.Instance.platInfo.phpUrlForLoginList[0]).Port) { gameResUrls = new[] { site.server.baseUrl } })
            {
                // The PHP config names the resource servers the background download takes its bundles from.
                bool phpDone = false;
                main.StartCoroutine(WCGSingleton<WCGPHPConfigMgr>.instance.DownloadPhpConfigTxtCoroutine(() => phpDone = true));
                SLGGameResModule.instance.init(null, false);
                Singleton<WCGGame>.instance.InitRemoveGameRes();
                RunFramesUntil(() => phpDone && Singleton<WCGGame>.instance.RemoveResInited);
                // The log hook is added only after the setup, so only rounds started by
                // UpdateRemoveRes count.
                Application.logMessageReceived += onLog;
                Singleton<WCGGame>.instance.UpdateRemoveRes();

                // The 404 counts failed and leaves no file, so the next round asks for the bundle again.
                RunFramesUntil(() => rounds >= 2);
                // After two rounds the download is still not Done, because the failed bundle keeps
                // it open.
                Assert.False(BackgroundDownloadMgr.Instance.Done);
                Assert.False(File.Exists(ResourceSite.Patch(name)));

                site.Put(name, "bundle");
                RunFramesUntil(() => BackgroundDownloadMgr.Instance.Done);
                Assert.Equal("bundle", File.ReadAllText(ResourceSite.Patch(name)));
                // Progress reaches 1 once the bundle is there.
                Assert.Equal(1f, BackgroundDownloadMgr.Instance.Progress);
            }
        }
        finally
        {
            // The hook and the singleton are undone even on failure, so later tests see neither.
            Application.logMessageReceived -= onLog;
            EngineHost.Reset();
            StartChainTests._fresh(typeof(LANRARIASingleton<WCGPHPConfigMgr>));
        }
    }
}
