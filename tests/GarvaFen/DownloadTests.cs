using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GarvaFen;
using UnityEngine;
using Xunit;

public class DownloadTests
{
    // Takes the dealer's result as the game's resource module does, then hands it back.
    class ResultDelegate : _UnityDownloadFileDelegate
    {
        public string localPath;
        public string error;
        public int calls;

        public override void _onWWWLoaded(string _localFilePath, string _error)
        {
            calls++;
            localPath = _localFilePath;
            error = _error;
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
        public readonly System.Collections.Generic.List<string> ranges = new System.Collections.Generic.List<string>();
        // When set, the first answer breaks off after this many bytes.
        public int cutFirstAt = -1;
        public int requestCount;

        public FileServer(byte[] _body)
        {
            body = _body;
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
                try { ctx = _listener.GetContext(); } catch { return; }
                Interlocked.Increment(ref requestCount);
                if (ctx.Request.Url.AbsolutePath == "/ok.bin")
                {
                    int from = 0;
                    string range = ctx.Request.Headers["Range"];
                    lock (ranges) ranges.Add(range);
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
                        ctx.Response.OutputStream.Write(body, from, cutFirstAt - from);
                        ctx.Response.OutputStream.Flush();
                        cutFirstAt = -1;
                        // The bytes sent reach the client before the connection breaks.
                        Thread.Sleep(300);
                        ctx.Response.Abort();
                        continue;
                    }
                    ctx.Response.OutputStream.Write(body, from, body.Length - from);
                }
                else
                {
                    ctx.Response.StatusCode = 404;
                }
                ctx.Response.Close();
            }
        }

        public void Dispose() { _listener.Close(); }
    }

    static void RunFramesUntil(Func<bool> _done)
    {
        for (int i = 0; i < 500 && !_done(); i++)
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
            IDownloadDealer dealer = mgr.downloadFile(server.prefix + "ok.bin", dest, body.Length, result, 0);
            Assert.True(mgr.IsDownloading());

            RunFramesUntil(() => result.calls > 0);

            Assert.Equal(1, result.calls);
            Assert.True(string.IsNullOrEmpty(result.error));
            Assert.Equal(dest, result.localPath);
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
            Assert.False(File.Exists(dest + ".tmp"));
            Assert.False(mgr.IsDownloading());
        }
    }

    [Fact]
    public void FailedDownloadIsRetriedThenReportsItsErrorType()
    {
        EngineHost.Reset();
        string dest = Path.Combine(Path.GetTempPath(), "garvafen-dl-" + Guid.NewGuid(), "missing.bin");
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
            Assert.Equal(DownloadErrorType.http_error, errorType);
            Assert.False(mgr.IsDownloading());
        }
    }
}
