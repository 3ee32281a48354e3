/*
 * Tests the interactive triggers and the events they start. Entering a trigger shows its bubble,
 * and clicking it while inside launches an event through Main. Each event shows sprites, plays
 * sounds, moves the player or blocks input for a time. Several tests follow one event's effects
 * over time with wait commands, so the asserted values depend on the elapsed seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The interactive triggers and the events that Main launches.
public class EventTests : GameTest {

    [Fact]
    public void TriggerShowsBubbleAndLaunchesItsEventOnClick() {
        SpriteRenderer halo = Get<SpriteRenderer>("halo-player-interact");
        Run("enter trigEvent4");
        Assert.True(Get<SpriteRenderer>("trigEvent4").enabled && halo.enabled);
        Run("exit trigEvent4");
        Assert.False(Get<SpriteRenderer>("trigEvent4").enabled || halo.enabled);
        // A click after leaving the trigger must not launch the event.
        Run("click trigEvent4");
        Assert.False(Get<Animator>("pont").GetBool("go"));
        Run("enter trigEvent4", "click trigEvent4");
        Assert.True(Get<Animator>("pont").GetBool("go"));
        Assert.False(halo.enabled);
    }

    [Fact]
    public void DisabledTriggerDoesNothing() {
        // trigEvent1 stays disabled until event 0 enables its Interactif, so here neither its
        // bubble nor a change in player state appears.
        Run("enter trigEvent1", "click trigEvent1", "wait 1.1");
        Assert.False(Get<SpriteRenderer>("trigEvent1").enabled);
        Assert.Equal(0, Player.state);
    }

    [Fact]
    public void DialogueShowsPlaysThenHidesAndIsNotStartedAgain() {
        Image perso = Get<Image>("PersoParle");
        Image bulle = Get<Image>("BulleParle");
        // enableControls comes first so the dialogue's effect on controls can be seen: down to -1,
        // then back to 0.
        Run("call Config enableControls", "enter trigEvent0", "click trigEvent0");
        Assert.True(perso.enabled && bulle.enabled && Get<Image>("PnjParle").enabled);
        Assert.Same(Get<TriggerEvent>("trigEvent0").playerHd, perso.sprite);
        Assert.Equal(-1, Config.controls);
        Assert.True(Get<AudioSource>("sonEvent0-0").isPlaying);
        Assert.True(Get<SpriteRenderer>("cleanboat").enabled);
        // Event 0 also enables trigEvent1's Interactif, the component whose absence the
        // disabled-trigger test relies on.
        Assert.True(Get<Interactif>("trigEvent1").enabled);
        // The dialogue's sounds play in turn about three seconds apart: clip 0, then clip 1
        // replacing it, then clip 2.
        Run("wait 3");
        Assert.True(Get<AudioSource>("sonEvent0-1").isPlaying);
        Assert.False(Get<AudioSource>("sonEvent0-0").isPlaying);
        Run("wait 3");
        Assert.True(Get<AudioSource>("sonEvent0-2").isPlaying);
        // At 10.5 s the portrait is fading at about half alpha while the bubble is already
        // transparent; by 12 s both are hidden.
        Run("wait 4.5");
        Assert.InRange(perso.color.a, 0.4f, 0.6f);
        Assert.Equal(0, bulle.color.a);
        Run("wait 1.5");
        Assert.False(perso.enabled || bulle.enabled);
        Assert.Equal(0, Config.controls);
        // The trigger object is destroyed and the Event component is marked done, so a second
        // LaunchEvent(0) shows nothing.
        Assert.Null(GameObject.Find("trigEvent0"));
        Assert.True(GameObject.Find("Main").GetComponent<Event>().done);
        Get<Main>("Main").LaunchEvent(0);
        Assert.False(perso.enabled);
    }

    [Fact]
    public void BoardingPutsThePlayerOnTheBoatOrTheEmu() {
        Run("enter trigEvent12", "click trigEvent12");
        Assert.True(Get<Animator>("Anim_Player_sautInBoat2").GetBool("go"));
        Assert.True(Get<AudioSource>("sonEvent12-0").isPlaying);
        Assert.False(Get<SpriteRenderer>("cleanboat_level3").enabled);
        Run("wait 1");
        // One second after boarding, the player and the cursor both stand at the same point.
        Assert.Equal(new Vector3(525, 5.5f, 0), Player.transform.position);
        Assert.Equal(new Vector3(525, 5.5f, 0), GameObject.Find("MouseCursor").transform.position);
        // This boarding sets state, default_state and the animator's state to 3, with the second
        // speed and no footstep clip.
        Assert.Equal((3, 3, 3), (Player.state, Player.default_state, Player.anim.GetInteger("state")));
        Assert.Equal(Player.speeds[1], Player.speed);
        Assert.Null(Player.sonMarche);
        Assert.Equal(0, Config.controls);
        // trigEvent7 gives state 6 and the third speed instead.
        Run("enter trigEvent7", "click trigEvent7", "wait 1");
        Assert.Equal(new Vector3(271.8f, -4.2f, 0), Player.transform.position);
        Assert.Equal((6, 6), (Player.state, Player.default_state));
        Assert.Equal(Player.speeds[2], Player.speed);
    }

    [Fact]
    public void LandingLeavesTheBoatOrTheEmuBehind() {
        // Each landing trigger is reached only after its own boarding. Landing puts state and
        // default_state back to 0, restores speeds[0] and shows the vehicle left behind.
        Run("enter trigEvent12", "click trigEvent12", "wait 1", "enter trigEvent13", "click trigEvent13", "wait 1");
        Assert.Equal(new Vector3(-20.7f, -10.8f, 0), Player.transform.position);
        Assert.Equal((0, 0), (Player.state, Player.default_state));
        Assert.Equal(Player.speeds[0], Player.speed);
        Assert.True(Get<SpriteRenderer>("cleanboat_2").enabled);
        Assert.Equal(0, Config.controls);
        Run("enter trigEvent7", "click trigEvent7", "wait 1", "enter trigEvent8", "click trigEvent8", "wait 1");
        Assert.Equal(new Vector3(382.7f, -3.1f, 0), Player.transform.position);
        Assert.Equal((0, 0), (Player.state, Player.default_state));
        Assert.Equal(Player.speeds[0], Player.speed);
        Assert.True(Get<SpriteRenderer>("autruche2").enabled);
    }

    [Fact]
    public void FlowersStartTheirAnimation() {
        // trigEvent3 acts on entry, without a click, and starts only fleur0 to fleur4; trigEvent6
        // starts the rest.
        Run("enter trigEvent3");
        Assert.True(Get<AudioSource>("sonEvent3-0").isPlaying);
        Assert.All(new[] { 0, 1, 2, 3, 4 }, i => Assert.True(Get<Animator>("fleur" + i).GetBool("go")));
        Assert.False(Get<Animator>("fleur5").GetBool("go"));
        Run("enter trigEvent6");
        Assert.All(new[] { 5, 6, 7, 8, 9, 10 }, i => Assert.True(Get<Animator>("fleur" + i).GetBool("go")));
    }

    [Fact]
    public void DrawbridgeOpensTheWallAfterTwoSeconds() {
        // The wall stays solid and input stays blocked at 1.9 s; at 2 s both its collider and its
        // sprite are off and controls return to 0.
        Run("enter trigEvent4", "click trigEvent4", "wait 1.9");
        GameObject mur = GameObject.Find("2 mur - pont levis");
        Assert.True(mur.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(-1, Config.controls);
        Run("wait 0.1");
        Assert.False(mur.GetComponent<BoxCollider2D>().enabled || mur.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(0, Config.controls);
    }

    [Fact]
    public void GiantRockAndOgres() {
        Run("enter trigEvent9");
        Assert.True(Get<Animator>("geant").GetBool("go"));
        Run("enter trigEvent10", "click trigEvent10", "wait 1");
        Assert.Equal(new Vector3(392.2f, 24.9f, 0), Player.transform.position);
        Assert.Equal(0, Player.state);
        SpriteRenderer ogre = Get<SpriteRenderer>("ogre6");
        Assert.Equal(Color.black, ogre.color);
        // ogre6 starts black, and five seconds after trigEvent11 its green channel has risen to
        // between 0.55 and 0.6.
        Run("enter trigEvent11", "wait 5");
        Assert.InRange(ogre.color.g, 0.55f, 0.6f);
        Assert.True(Get<Animator>("brume4").GetBool("go"));
        // An unknown event number such as 15 prints a message to the console, captured here by
        // Output, rather than throwing.
        Assert.Contains("EVENT INTROUVABLE", Output(() => GameObject.Find("Main").GetComponent<Event>().Launch(15)));
    }
}
