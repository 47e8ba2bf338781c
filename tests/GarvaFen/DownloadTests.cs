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

    // A file server on this machine: /ok.bin answers with the body, anything else with 404.
    sealed class FileServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        public readonly string prefix;
        public readonly byte[] body;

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
                if (ctx.Request.Url.AbsolutePath == "/ok.bin")
                {
                    ctx.Response.ContentType = "application/octet-stream";
                    ctx.Response.ContentLength64 = body.Length;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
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
            Assert.False(string.IsNullOrEmpty(result.error));
            Assert.Equal(server.prefix + "missing.bin", errorUrl);
            Assert.Equal(DownloadErrorType.http_error, errorType);
            Assert.False(mgr.IsDownloading());
        }
    }
}
