/*
 * Tests the fish's swim controls by pressing and releasing JumpButton: lift, tilt, camera follow,
 * bubble audio and particles, a push that stops above a height of two, and an effect clone that
 * expires on a timer. FirstSession clears returningPlayer before loading, so the first tutorial
 * appears.
 */
using UnityEngine;
using Xunit;

public class SwimTests : Play
{
    static Transform Fish => O("Player").transform;

    static void FirstSession(string load)
    {
        Home();
        // Cleared after Home and before the load click, so the map loads as a first session.
        Save.returningPlayer = false;
        Do("click MenuManager " + load, "wait 0.05");
    }

    [Theory, InlineData("LoadFiji"), InlineData("LoadTonga")]
    public void HeldJumpLiftsAndTiltsTheFishAndOnReleaseItSinks(string load)
    {
        FirstSession(load);
        Assert.True(O("Tutorial1").activeSelf);
        Do("press JumpButton", "wait 0.3");
        Assert.True(Fish.position.y > 0.5f);
        Assert.InRange(Fish.rotation.eulerAngles.z, 1f, 50f);
        Assert.False(O("Tutorial1").activeSelf);
        // Bubble volume is 0.75 while held and 0 after release.
        Assert.Equal(0.75f, C<AudioSource>("Bubbles").volume);
        Assert.True(O("MainCamera").transform.position.y > 0.1f);

        Do("release JumpButton", "wait 1.5");
        Assert.True(Fish.position.y < -2f);
        Assert.InRange(Fish.rotation.eulerAngles.z, 0f, 5f); // the tilt tops out at 50 and levels again
        Assert.Equal(0f, C<AudioSource>("Bubbles").volume);
        Assert.False(C<ParticleSystem>("BubbleParticle").emission.enabled);
        Assert.True(O("MainCamera").transform.position.y < -1f);
        // Emission turns back on at once on the press, with no wait.
        Do("press JumpButton");
        Assert.True(C<ParticleSystem>("BubbleParticle").emission.enabled);
    }

    [Theory, InlineData("LoadFiji"), InlineData("LoadTonga")]
    public void AboveTwoThePushStopsThoughHeldAndTheSplashPlays(string load)
    {
        Map(load);
        Do("press JumpButton", "wait 0.6");
        // The fish is above 2 after 0.6 s of holding, yet 1.5 s later it is below 0 although the
        // button was never released.
        Assert.True(Fish.position.y > 2f);
        Assert.Equal("airJump", C<Animator>("WaterSplash").state);
        // The jump sound has played exactly once.
        Assert.Equal(1, C<AudioSource>("JumpAudio").plays);
        Do("wait 1.5");
        Assert.True(Fish.position.y < 0f);
    }

    [Theory, InlineData("LoadFiji"), InlineData("LoadTonga")]
    public void PlayEffectOnceShowsTheEffectThereAndRemovesIt125SecondsLater(string load)
    {
        Map(load);
        // Arguments are the prefab name and a position written as "1,2,0".
        Do("click Player PlayEffectOnce ParticleRegular 1,2,0");
        Assert.Equal(new Vector3(1f, 2f, 0f), O("ParticleRegular(Clone)").transform.position);
        // Present at 1.2 s and gone at 1.3 s, bracketing the 1.25 s removal.
        Do("wait 1.2");
        Assert.NotNull(O("ParticleRegular(Clone)"));
        Do("wait 0.1");
        Assert.Null(O("ParticleRegular(Clone)"));
    }
}
