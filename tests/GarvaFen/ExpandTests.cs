/*
 * Tests the auto-expand pack, which unpacks a 7z archive from a fresh streaming-assets folder into
 * a local patch folder, working only as engine frames run after a main mono has been added. The
 * first test checks the start, progress and done callbacks and the unpacked files, then checks
 * that a second pack with the same version only reports done. The second test cuts the archive
 * short and expects an expand error in place of done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GarvaFen;
using UnityEngine;
using Xunit;

public class ExpandTests
{
    // A 7z (LZMA) pack holding refdata.txt and ui/ui_game.txt.
    const string Pack0 = "N3q8ryccAAQVYqu8ngAAAAAAAAAhAAAAAAAAAE+LS0YAORlJBHf2KpiGyh3u0AAVXCqt/42fIxHrXqamdAGhAAAAgTMHrg/QDrA8nz9HQWc31nbmXxKOoONSb7mieAKYBRrdBb9k74uIvgAXTtOQGa7DiVAga0IECCepCPoYC2ene/wnmLmdZxcE229IVTvU0P+crWDWAGHVuCOP7dAk4aaH1GPVLkdJmamYXanA/W00KcbMrMj7SYC4aAAAABcGIAEJfgAHCwEAASMDAQEFXQAQAAAMgKoKAQdjnEIAAA==";

    /// <summary>
    /// Each call advances the engine's frame loop once; the pack does its work only on these
    /// frames, so each test gives it a fixed number of frames to finish.
    /// </summary>
    static void RunFrames(int _count)
    {
        for (int i = 0; i < _count; i++)
            EngineHost.RunFrame();
    }

    [Fact]
    public void PackagedPacksAreExpandedIntoThePatchOncePerVersion()
    {
        EngineHost.Reset();
        new GameObject("main").AddComponent<TestMainMono>();
        EngineHost.RunFrame();
        // A folder name unique to this run means both the pack folder and the patch folder named
        // after it start out empty.
        string dirName = "expand_" + Guid.NewGuid().ToString("N");
        Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, dirName));
        File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, dirName, "pack0.7z"), Convert.FromBase64String(Pack0));
        var patchInfo = new ALLocalPatchInfo("patch_" + dirName);

        var log = new List<string>();
        var pack = new ALAutoExpandPack(3, dirName, patchInfo.patchPath, patchInfo);
        pack.init(() => log.Add("start"), (_done, _total) => log.Add(_done + "/" + _total), _version => log.Add("done " + _version));
        RunFrames(5);

        Assert.True(pack.IsDone);
        // The progress callback receives the done and total counts. A single report with both
        // equal, between start and done, means the whole pack was unpacked within those frames,
        // and done carries the version 3 that was passed in.
        Assert.Equal(new[] { "start", "223/223", "done 3" }, log);
        Assert.Equal("expanded ui bundle\n", File.ReadAllText(Path.Combine(patchInfo.patchLocalFullPath, "ui/ui_game.txt")));
        Assert.Equal("refdata\n", File.ReadAllText(Path.Combine(patchInfo.patchLocalFullPath, "refdata.txt")));

        // The same version is not expanded again.
        log.Clear();
        // This pack uses the same version and patch info, so it is treated as already expanded,
        // and only the done callback runs.
        new ALAutoExpandPack(3, dirName, patchInfo.patchPath, patchInfo).init(() => log.Add("start"), (_done, _total) => log.Add("expand"), _version => log.Add("done " + _version));
        RunFrames(3);
        Assert.Equal(new[] { "done 3" }, log);
    }

    [Fact]
    public void BrokenPackReportsAnExpandError()
    {
        EngineHost.Reset();
        new GameObject("main").AddComponent<TestMainMono>();
        EngineHost.RunFrame();
        string dirName = "expand_" + Guid.NewGuid().ToString("N");
        Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, dirName));
        byte[] broken = Convert.FromBase64String(Pack0);
        // Keeping only the first 40 bytes leaves an archive that cannot be read, so expansion
        // fails, and done and IsDone stay unset.
        Array.Resize(ref broken, 40);
        File.WriteAllBytes(Path.Combine(Application.streamingAssetsPath, dirName, "pack0.7z"), broken);
        var patchInfo = new ALLocalPatchInfo("patch_" + dirName);

        DownloadErrorType errorType = DownloadErrorType.none;
        bool done = false;
        var pack = new ALAutoExpandPack(1, dirName, patchInfo.patchPath, patchInfo);
        pack.OnDownloadError += (_path, _type) => errorType = _type;
        pack.init(null, null, _version => done = true);
        RunFrames(3);

        Assert.Equal(DownloadErrorType.autoExpand_error, errorType);
        Assert.False(done);
        Assert.False(pack.IsDone);
    }
}
