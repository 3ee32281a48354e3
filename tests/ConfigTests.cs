/*
 * Checks the startup state, the pause menu, reset and quit, and the input icon by running commands
 * against a freshly loaded scene. Most tests first call enableControls, because Config.controls
 * starts at -1 and input stays blocked until then.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The start, the pause menu, reset and quit, the input icon.
public class ConfigTests : GameTest {

    [Fact]
    public void StartMakesSoundsAndBlocksInputUntilEnabled() {
        AudioSource music = Get<AudioSource>("music_musique_ilot");
        Assert.True(music.loop && music.isPlaying);
        Assert.Same(GameObject.Find("SoundManager").transform, music.transform.parent);
        Assert.Same(GameObject.Find("SoundManager").transform, GameObject.Find("son_step_grass1").transform.parent);
        // Config.controls is static, so it is read through the type rather than through the Config
        // component.
        Assert.Equal(-1, Config.controls);
        Assert.Equal(0, Get<Main>("Main").gameState);
        Run("call Config enableControls");
        Assert.Equal(0, Config.controls);
        Assert.Equal(1, Get<Main>("Main").gameState);
    }

    [Fact]
    public void EscapeOpensPauseMenuOnlyOncePlayHasStarted() {
        Config config = Get<Config>("Config");
        // Before enableControls, the escape key must not open the menu.
        Run("key escape");
        Assert.False(config.menuP.activeSelf);
        Run("call Config enableControls", "goto 20 -10", "wait 0.2", "key escape");
        Assert.True(config.menuP.activeSelf);
        Assert.True(config.sonUI.isPlaying);
        Assert.Equal(-1, Config.controls);
        // Opening the menu snaps the cursor object onto the player's position.
        Assert.Equal(Player.transform.position, GameObject.Find("MouseCursor").transform.position);
        Run("call Config cacherMenuPause");
        Assert.False(config.menuP.activeSelf);
        Assert.Equal(0, Config.controls);
    }

    [Fact]
    public void PauseWithInputBlockedPlaysNoPopAndKeepsItBlocked() {
        Config config = Get<Config>("Config");
        // Disabling after enabling puts controls back to -1, and the menu must then open without
        // its sound.
        Run("call Config enableControls", "call Config disableControls", "key escape");
        Assert.True(config.menuP.activeSelf);
        Assert.False(config.sonUI.isPlaying);
        Run("call Config cacherMenuPause");
        // Closing the menu restores the blocked value instead of forcing 0.
        Assert.Equal(-1, Config.controls);
        Run("call Config sonClickUI");
        Assert.True(config.sonUI.isPlaying);
    }

    [Fact]
    public void ResetReloadsTheSceneAndExitQuits() {
        GameObject player = GameObject.Find("Player");
        Run("call Config enableControls", "call Config ResetGame");
        // A reload must replace the player rather than add a second one, and must return controls
        // and gameState to their startup values.
        Assert.NotSame(player, GameObject.Find("Player"));
        Assert.Single(Engine.Objects, o => o.name == "Player");
        Assert.Equal(-1, Config.controls);
        Assert.Equal(0, Get<Main>("Main").gameState);
        Run("call Config ExitGame");
        Assert.True(Application.isQuitting);
        // Application.isQuitting is reset by hand because the tests share one static scene, and a
        // leftover true would carry into later tests.
        Application.isQuitting = false;
    }

    [Fact]
    public void IconShowsTheInputMode() {
        Image image = Get<Image>("IconeControle");
        IconController icon = Get<IconController>("IconeControle");
        Assert.False(image.enabled);
        Run("call Config enableControls");
        Assert.True(image.enabled);
        Assert.Same(icon.souris, image.sprite);
        Config.controls = 1;
        // After controls is set to 1, the sprite changes only after a short wait, not at once.
        Run("wait 0.02");
        Assert.Same(icon.clavier, image.sprite);
    }
}
