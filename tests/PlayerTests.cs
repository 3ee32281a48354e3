/*
 * Checks the player's movement paths: click-to-walk with footstep audio, zones that swap the
 * footstep clip, the ladder's climb between its ends, and two kinds of teleport. TriggerTP
 * teleports on click after an animation, and TP teleports on contact. TriggerTP teleports are
 * checked on both the player and the MouseCursor object.
 */
using UnityEngine;
using Xunit;

// Walking, footstep zones, the ladder and the teleports.
public class PlayerTests : GameTest {

    [Fact]
    public void ClickOnGroundWalksWithFootsteps() {
        AudioSource steps = Get<AudioSource>("Player");
        // Before enableControls, a goto leaves the player at x 0.
        Run("goto 5 -10", "wait 0.5");
        Assert.Equal(0, Player.transform.position.x);
        Run("call Config enableControls", "goto 5 -10", "wait 0.5");
        // The expected x after half a second is speed times 0.54; for a speed of 10 that is 5.4.
        Assert.Equal(Player.speed * 0.54f, Player.transform.position.x, 3);
        Assert.True(steps.isPlaying);
        Assert.Same(Player.sonMarche, steps.clip);
        // ForceStop halts the walk at once: x stays put and the step sound stops.
        Run("call Player ForceStop", "wait 0.5");
        Assert.Equal(Player.speed * 0.54f, Player.transform.position.x, 3);
        Assert.False(steps.isPlaying);
    }

    [Fact]
    public void FootstepZoneGivesItsClip() {
        Run("enter ZoneSon");
        Assert.Same(Get<ZoneSon>("ZoneSon").son, Player.sonMarche);
    }

    [Fact]
    public void LadderClimbsToTheFarEndOnlyWithPlayerInside() {
        // Clicking the ladder without being inside it does nothing.
        Run("click Echelle", "wait 1");
        Assert.Equal(0, Player.state);
        Assert.Equal(-10, Player.transform.position.y);
        // default_state is set to 3 so the test can see that the climb ends in the default state,
        // not in 0.
        Player.default_state = 3;
        Run("enter Echelle", "click Echelle");
        Assert.Equal(2, Player.state);
        Run("wait 3");
        Assert.Equal(0, Player.transform.position.y);
        Assert.Equal(0, GameObject.Find("MouseCursor").transform.position.y);
        Assert.Equal(3, Player.state);
        Run("exit Echelle");
        // Leaving the ladder sets state to 0 even though default_state is 3.
        Assert.Equal(0, Player.state);
    }

    [Fact]
    public void TriggerTPTeleportsAfterItsAnimation() {
        // Output captures the console so the teleport's log line can be checked; the text is
        // joined across both runs.
        string output = Output(() => Run("enter TriggerTP", "click TriggerTP"));
        Assert.Equal(4, Player.anim.GetInteger("state"));
        Assert.True(Get<TriggerTP>("TriggerTP").sourceSon.isPlaying);
        Assert.Equal(-1, Config.controls);
        output += Output(() => Run("wait 1.5"));
        Assert.Equal(new Vector3(120, 5, 0), Player.transform.position);
        Assert.Equal(new Vector3(120, 5, 0), GameObject.Find("MouseCursor").transform.position);
        Assert.Equal(0, Player.anim.GetInteger("state"));
        Assert.Equal(0, Config.controls);
        Assert.Contains("TP : 120,5", output);
        Assert.DoesNotContain("FORCETP", output);
    }

    [Fact]
    public void TriggerTPForcedGoesThroughForceTeleport() {
        Get<TriggerTP>("TriggerTP").ForceTP = true;
        string output = Output(() => Run("enter TriggerTP", "click TriggerTP", "wait 1.5"));
        Assert.Contains("FORCETP : 120,5", output);
        Assert.Equal(new Vector3(120, 5, 0), Player.transform.position);
    }

    [Fact]
    public void TPTeleportsOnContact() {
        // Without enableControls, controls stays at its startup value of -1 while contact with TP
        // moves the player at once.
        Run("enter TP");
        Assert.Equal(new Vector3(80, -10, 0), Player.transform.position);
        Assert.Equal(-1, Config.controls);
    }

    [Fact]
    public void TPAnimationBlocksInputForItsSeconds() {
        Get<TP>("TP").isAnim = true;
        Run("call Config enableControls", "enter TP");
        Assert.Equal(new Vector3(80, -10, 0), Player.transform.position);
        Assert.Equal(4, Player.anim.GetInteger("state"));
        // With isAnim set, the animation holds input for two seconds: still -1 at 1.9 s, and 0 at
        // 2 s.
        Run("wait 1.9");
        Assert.Equal(-1, Config.controls);
        Run("wait 0.1");
        Assert.Equal(0, Config.controls);
    }

    [Fact]
    public void TPForcedSkipsTheAnimation() {
        Get<TP>("TP").isAnim = true;
        // forceTp skips the animation even with isAnim set, leaving the animator state at 0 and
        // input free.
        Get<TP>("TP").forceTp = true;
        Run("call Config enableControls", "enter TP");
        Assert.Equal(new Vector3(80, -10, 0), Player.transform.position);
        Assert.Equal(0, Player.anim.GetInteger("state"));
        Assert.Equal(0, Config.controls);
    }
}
