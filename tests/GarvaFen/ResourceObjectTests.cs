/*
 * Checks that audio resource objects share one loaded bundle. Two loads of the same ids get the
 * same loaded info. An object made through one user is dropped when its container is discarded.
 * The info stays while any user still holds it and is loaded fresh once every user has discarded
 * it. A bundle that is missing answers the callback with null.
 */
using System.IO;
using GarvaFen;
using SLGGame;
using UnityEngine;
using Xunit;

public class ResourceObjectTests
{
    [Fact]
    public void LoadedObjectIsSharedByItsUsersAndReleasedWithTheLast()
    {
        EngineHost.Reset();
        // Only the folder for bundle 912 is created, so the load of 913 below finds no bundle.
        Directory.CreateDirectory(Path.Combine(Application.streamingAssetsPath, "audio/audio_912"));
        var container = new ALResObjListContainer();

        _ATALObjResObj<GameObject> first = null, second = null, third = null, missing = null;
        AudioResCore.instance.loadObj(912, 3, _r => first = _r);
        AudioResCore.instance.loadObj(912, 3, _r => second = _r);

        Assert.Equal(912, first.mainId);
        Assert.Equal(3, first.subId);
        Assert.Same(first.loadedInfo, second.loadedInfo);
        GameObject go = first.createObj(container, true);
        Assert.Equal("audio_912_3", go.name);
        Assert.Same(go, first.obj);

        // The container releases its users; the object stays loaded while another user holds it.
        container.discard();
        Assert.Null(first.obj);
        AudioResCore.instance.loadObj(912, 3, _r => third = _r);
        Assert.Same(second.loadedInfo, third.loadedInfo);

        second.discard();
        third.discard();
        AudioResCore.instance.loadObj(912, 3, _r => third = _r);
        Assert.NotSame(second.loadedInfo, third.loadedInfo);

        // A bundle that is not there answers with no object.
        bool called = false;
        AudioResCore.instance.loadObj(913, 1, _r => { called = true; missing = _r; });
        Assert.True(called);
        Assert.Null(missing);
    }
}
