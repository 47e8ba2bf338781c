using SLGBattle;
using TrueSync;
using Xunit;

public class DestroySystemTests
{
    // DestroySystem counts each NeedDestroy delay down by the battle's DeltaTime, flags the entity
    // DestroyComplete when it runs out, and destroys it in the cleanup of that frame.
    [Fact]
    public void DelayRunsDownByDeltaTimeThenTheEntityIsDestroyedInCleanup()
    {
        var contexts = new Contexts();
        contexts.logic.SetTime(0, 0, 0, (FP)0.2f, true, 0, 0);
        var system = new DestroySystem(contexts);
        var entity = contexts.logic.CreateEntity();
        entity.AddNeedDestroy((FP)0.5f);
        var keep = contexts.logic.CreateEntity();

        for (int frame = 1; frame <= 2; frame++)
        {
            system.Execute();
            system.Cleanup();
            Assert.True(entity.isEnabled);
            Assert.True(entity.hasNeedDestroy);
        }

        system.Execute();
        Assert.False(entity.hasNeedDestroy);
        Assert.True(entity.isDestroyComplete);
        system.Cleanup();
        Assert.False(entity.isEnabled);
        Assert.False(contexts.logic.HasEntity(entity));
        Assert.True(contexts.logic.HasEntity(keep));
    }
}
