/*
 * Checks scene-wide behaviour: music triggers that start one track and fade the others out, and
 * level and sun triggers that write into Main. It also covers SunState's checks on its colour
 * arrays, the end-of-level white fade, and a few effect components.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Music zones, level and sun, the end of level and the effects.
public class WorldTests : GameTest {

    [Fact]
    public void MusicZoneStartsItsMusicAndFadesTheOthers() {
        Run("enter TriggerSon0");
        // The starting music is already playing, so entering its zone adds no second copy.
        Assert.Single(Engine.Objects, o => o.name.StartsWith("music_"));
        Run("enter TriggerSon1");
        AudioSource bato = Get<AudioSource>("music_musique_bato");
        AudioSource ilot = Get<AudioSource>("music_musique_ilot");
        Assert.True(bato.loop && bato.isPlaying);
        Run("wait 0.5");
        // The old track loses 0.26 of its volume in half a second while the new one stays at full
        // volume; two seconds later the old one is destroyed.
        Assert.Equal(0.74f, ilot.volume, 3);
        Assert.Equal(1, bato.volume);
        // Re-entering the active zone must not start a duplicate track.
        Run("enter TriggerSon1");
        Assert.Single(Engine.Objects, o => o.name == "music_musique_bato");
        Run("wait 2");
        Assert.Null(GameObject.Find("music_musique_ilot"));
    }

    [Fact]
    public void LevelAndSunTriggersSetMain() {
        Main main = Get<Main>("Main");
        Run("enter TriggerLevel", "enter TriggerSun");
        Assert.Equal(2, main.levelNum);
        Assert.Equal(1, main.iSun);
        // The sun state at iSun 1 is the second SunState on Main. Its blue value is stored on a
        // 0–255 scale, so dividing by 255 gives the renderer's 0–1 value.
        SunState sun = main.gameObject.GetComponents<SunState>()[1];
        Transform soleil = GameObject.Find("Soleil").transform;
        Assert.Equal(sun.getPosY(), soleil.position.y);
        Assert.Equal(sun.getScale(), soleil.localScale.x);
        Assert.Equal(sun.getRGB()[0][2] / 255, Get<SpriteRenderer>("Soleil").color.b);
    }

    [Fact]
    public void SunStateKeepsValidColoursAndRefusesOthers() {
        SunState sun = new GameObject("sun").AddComponent<SunState>();
        float[] ok = { 0, 128, 255 };
        sun.setSunState(1, ok, ok, new float[] { 9, 8, 7 }, 5, 2);
        Assert.Equal(new float[] { 9, 8, 7 }, sun.getRGB()[2]);
        // getRGB returns a copy, so writing into it leaves the stored colour at 0.
        sun.getRGB()[0][0] = 99;
        Assert.Equal(0, sun.getRGB()[0][0]);
        // An array of the wrong length, or a value outside 0 to 255, throws UnityException, and
        // the earlier position and scale survive the refused calls.
        Assert.Throws<UnityException>(() => sun.setSunState(2, new float[] { 1, 2 }, ok, ok, 0, 0));
        Assert.Throws<UnityException>(() => sun.setSunState(2, ok, new float[] { 1, 256, 0 }, ok, 0, 0));
        Assert.Throws<UnityException>(() => sun.setSunState(2, ok, ok, new float[] { 0, 0, -1 }, 0, 0));
        Assert.Equal((5f, 2f), (sun.getPosY(), sun.getScale()));
    }

    [Fact]
    public void EndOfLevelFadesBlancIn() {
        GameObject blanc = Get<EndLevelProto>("FinNiveau").blanc;
        Assert.False(blanc.activeSelf);
        Run("enter FinNiveau", "wait 0.1");
        Assert.True(blanc.activeSelf);
        // A tenth of a second after entry, the overlay is active and partly faded in; one second
        // later it is opaque.
        Assert.InRange(blanc.GetComponent<Image>().color.a, 0.05f, 0.2f);
        Run("wait 1");
        Assert.Equal(1, blanc.GetComponent<Image>().color.a);
    }

    [Fact]
    public void FollowEffectEasesTowardPlayerOrMediane() {
        Transform fx = GameObject.Find("followPlayerFX").transform;
        Run("wait 1");
        Assert.InRange(fx.position.x, 3, 4);
        // After TP puts the player at x 80, the effect settles between 20 and 21 rather than at
        // the player.
        Run("enter TP", "wait 1");
        Assert.InRange(fx.position.x, 20, 21);
    }

    [Fact]
    public void AnimSpeedGivesARandomSpeed() {
        float speed = Get<Animator>("AnimSpeedFX").speed;
        Assert.InRange(speed, 0.5f, 1.5f);
        // The component keeps the random speed it gave the Animator, which lies within 0.5 to 1.5.
        Assert.Equal(Get<AnimSpeedFX>("AnimSpeedFX").speed, speed);
    }

    [Fact]
    public void ParleShowsBothPanels() {
        PNJ pnj = Get<PNJ>("PNJ");
        Run("call PNJ Parle");
        Assert.True(pnj.playerUI.activeSelf && pnj.pnjUI.activeSelf);
    }
}
