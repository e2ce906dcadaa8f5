/*
 * Checks the mod's hooks against the stubbed game, whose own method bodies are empty: the static
 * constructor enables the mod, fires OnModsInit and fetches the registered options once, and tests
 * that depend on option values write them into that shared object first.
 */
#:package xunit.v3@3.2.2
#:project ../src/NotTheBees/NotTheBees.csproj
using NotTheBees;
using Xunit;

public class NotTheBeesTests {
    static readonly NotTheBeesOptions options;

    static NotTheBeesTests() {
        new NotTheBees.NotTheBees().OnEnable();
        new RainWorld().OnModsInit();
        options = (NotTheBeesOptions)MachineConnector.GetRegisteredOI("zendavex.notthebees");
    }

    [Fact]
    public void LoadHooksFiveMethods() {
        Assert.DoesNotContain(null, new System.Delegate[] { On.RainWorld.OnModsInit, On.SporePlant.ReleaseBees,
            On.SporePlant.Bee.ctor, On.SporePlant.Bee.Update, On.SporePlant.AttachedBee.Update });
    }

    [Fact]
    public void ReleaseSetsBeeCounter() {
        options.BeeCounter.Value = 12;
        var plant = new SporePlant();
        plant.ReleaseBees();
        Assert.Equal(12, plant.releaseBeesCounter);
    }

    [Fact]
    public void BeeLivesLongerOrForever() {
        options.BeeLifeTime.Value = 3;
        foreach (var eternal in new[] { false, true }) {
            options.EternalBee.Value = eternal;
            // 1.5 equals the stub's fixed 0.5 lifetime times the lifetime option of 3, while
            // EternalBee must give 5000000 instead.
            Assert.Equal(eternal ? 5000000f : 1.5f, new SporePlant.Bee(null, true, default, default, default).lifeTime);
        }
    }

    static bool Pulled(bool eternal, float wiggleForce, BodyChunk chunk, out int broken) {
        options.EternalBee.Value = eternal;
        options.WiggleForce.Value = wiggleForce;
        var bee = new SporePlant.AttachedBee { attachedChunk = chunk };
        var pulled = false;
        for (var i = 0; i < 400000; i++) {
            // The stinger is forced out before each update, and a stingerWaitCounter of -2 after
            // any update counts as a pull-back.
            bee.stingerOut = true;
            bee.Update(true);
            pulled |= bee.stingerWaitCounter == -2;
        }
        broken = bee.stingersBroken;
        return pulled;
    }

    [Fact]
    public void StingerBreaksOrPullsBack() {
        var chunk = new BodyChunk { owner = new Player { wiggle = 0.5f } };
        Assert.False(Pulled(false, 2, chunk, out var pastThreshold));
        Pulled(false, 1, chunk, out var belowThreshold);
        // With the same wiggle of 0.5, a WiggleForce of 2 must break more than 1.5 times as many
        // stingers as a force of 1.
        Assert.True(pastThreshold > 1.5 * belowThreshold);
        // With EternalBee set and a null chunk, the bee must still pull back and break no stinger.
        Assert.True(Pulled(true, 1, null, out var stuckToNothing));
        Assert.Equal(0, stuckToNothing);
    }
}
