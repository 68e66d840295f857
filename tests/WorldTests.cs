/*
 * Checks spawned world objects and scrolling on Fiji by tracking clones, meaning objects whose
 * names end in "(Clone)", across timed waits. The tests cover where fish enter and are removed,
 * spawner stop and start timing, fish kinds unlocked by beaten bosses, ring bobbing, and stopping
 * and resuming the scroll layers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class WorldTests : Play
{
    static IEnumerable<string> Clones() => Engine.Objects.Select(o => o.name).Where(n => n.EndsWith("(Clone)"));

    [Fact]
    public void FishComeInAtTheRightEdgeSwimLeftAndAreFreedPastMinusTenWhileTheSceneryDrifts()
    {
        Map("LoadFiji");
        Do("wait 1");
        // The last object in Engine.Objects after one second is taken as the newest spawn.
        GameObject fish = Engine.Objects[^1];
        Assert.Contains(fish.name, new[] { "RegularFish(Clone)", "PoisonFish(Clone)", "Fugu(Clone)" });
        Assert.Equal(10f, fish.transform.position.x, 1);
        Assert.InRange(fish.transform.position.y, -4f, 1.5f);
        Do("wait 4");
        // x goes from 10 to about 0 in 4 s, i.e. 2.5 units per second.
        Assert.Equal(0f, fish.transform.position.x, 0);
        Assert.All(new[] { "Background", "Island", "Mountain" }, l => Assert.True(O(l).transform.position.x < -0.5f));
        // At 8.9 s x is about 10 - 2.5 × 7.9 = -9.75, so the fish still exists; at 9.1 s it is
        // past -10.
        Do("wait 3.9");
        Assert.False(fish == null);
        Do("wait 0.2");
        // Unity's overloaded == reports a destroyed object as null.
        Assert.True(fish == null);
    }

    [Fact]
    public void SpawnersStopOnCallAndRestartAfterTheirFirstDelay()
    {
        Map("LoadFiji");
        string[] spawners = { "FishSpawner", "FragmentSpawner", "RingSpawner", "SpinTokenSpawner" };
        // After 30 s with all four spawners stopped, no clones exist.
        Do(spawners.Select(s => "click " + s + " StopSpawn").Append("wait 30").ToArray());
        Assert.Empty(Clones());
        Do(spawners.Select(s => "click " + s + " StartSpawn").Append("wait 0.9").ToArray());
        // 0.9 s after restarting, still nothing, because the first delay is longer.
        Assert.Empty(Clones());
        Do("wait 9.2");
        // After 10.1 s: six fish-type clones, two Cell_02 fragments, one ring near the right edge,
        // and no spin token.
        Assert.Equal(6, Clones().Count(n => n.Contains("Fish") || n.StartsWith("Fugu")));
        Assert.Equal(2, Clones().Count(n => n == "Cell_02(Clone)"));
        Assert.InRange(Engine.Objects.Single(o => o.name == "Ring(Clone)").transform.position.x, 9.5f, 10f);
        Assert.DoesNotContain("Spin(Clone)", Clones());
    }

    [Fact]
    public void BeatenBossesLetPiranhaThenIkanLobakIntoTheSpawns()
    {
        Map("LoadFiji");
        HashSet<string> seen = new HashSet<string>();
        for (int boss = 0; boss < 3; boss++)
        {
            // Twenty waits of 1.5 s give 30 s per boss round, and every clone name seen is
            // collected.
            for (int i = 0; i < 20; i++) { Do("wait 1.5"); seen.UnionWith(Clones()); }
            // Piranha appears only once the first boss is beaten, and IkanLobak only after the
            // second.
            Assert.Equal(boss > 0, seen.Contains("Piranha(Clone)"));
            Assert.Equal(boss > 1, seen.Contains("IkanLobak(Clone)"));
            Do("click FishSpawner StopSpawn", "click GameManager ContinueNextBoss");
        }
    }

    [Fact]
    public void RingsBobBetweenZeroAndMinusTwo()
    {
        Map("LoadFiji");
        // Spawns a ring at x 10, y -1.
        GameObject ring = Spawn("Ring", 10f, -1f);
        List<float> ys = new List<float>();
        Do("wait 4");
        // After 4 s to settle, 40 samples over 4 s catch the ring's low near -2 and high near 0.
        for (int i = 0; i < 40; i++) { Do("wait 0.1"); ys.Add(ring.transform.position.y); }
        Assert.InRange(ys.Min(), -2.1f, -1.9f);
        Assert.InRange(ys.Max(), -0.1f, 0.1f);
    }

    [Fact]
    public void SpeedMultiplierStopsAllScrollingAndResumesEachLayersOwnSpeed()
    {
        Map("LoadFiji");
        string[] layers = { "Background", "Island", "Mountain" };
        // A second StopAllScrolling leaves the layers stopped.
        Do("click SpeedMultiplier ResumeAllScrolling", "click SpeedMultiplier StopAllScrolling", "click SpeedMultiplier StopAllScrolling");
        float[] stopped = layers.Select(l => O(l).transform.position.x).ToArray();
        Do("wait 1");
        Assert.Equal(stopped, layers.Select(l => O(l).transform.position.x));
        Do("click SpeedMultiplier ResumeAllScrolling", "wait 1");
        // After one second each layer has moved its own distance, rounded to one decimal: -1.5,
        // -0.7 and -0.2.
        Assert.Equal(new[] { -1.5f, -0.7f, -0.2f }, layers.Select((l, i) => System.MathF.Round(O(l).transform.position.x - stopped[i], 1)));
    }
}
