/*
 * Checks the menu scene: how mode buttons record their mode and load level 0, how back buttons and
 * escape return to the main menu, how buttons change texture on mouse or touch and act only on a
 * touch ending over them, and how sound, music and the camera behave. Tests drive it with "click",
 * "touch", "active" and "escape" commands and read statics, textures, saved values and printed
 * sounds. A bare Host.Start inside a test restarts the scenes while saved values stay.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void SplashLoadsMainMenu()
    {
        // The constructor's Host.Start runs splash, which has already moved on to mainmenu when
        // the test reads it.
        Assert.Equal("mainmenu", Application.loadedLevelName);
    }

    [Fact]
    public void FreestyleRecordsTheModeAndLoadsLevel0()
    {
        Run("active playmenu_window on", "click btn_freestyle");
        Assert.Equal(Game_status.Free_Style, move_ball.GameStatus);
        Assert.True(move_ball.is_timebase_game && animationp.is_game_start);
        // Read before any frame runs, so the level is still splash, scene 0, not mainmenu.
        Assert.Equal("splash", Application.loadedLevelName);
        Assert.Contains("sound click", Output);
    }

    [Fact]
    public void CalloutAndTimebaseRecordTheirModes()
    {
        Run("active playmenu_window on", "click btn_callout");
        Assert.Equal(Game_status.Callout, move_ball.GameStatus);
        // Restarts the scenes so the second button is clicked from a fresh menu.
        Host.Start();
        Run("active playmenu_window on", "click btn_timebase");
        Assert.Equal(Game_status.Timer, move_ball.GameStatus);
        Assert.Equal("splash", Application.loadedLevelName);
    }

    [Fact]
    public void MenuButtonAndEscapeGoBackToTheMainMenu()
    {
        foreach (string back in new[] { "click btn_menu", "escape" })
        {
            // Each pass starts from the same windows, so both back routes are checked from one
            // state.
            Run("active mainmenu_window off", "active playmenu_window on", back);
            Assert.True(Obj("mainmenu_window").active);
            Assert.False(Obj("playmenu_window").active);
        }
    }

    [Fact]
    public void ButtonsShowThePressedTextureAndActOnATouchEndedOverThem()
    {
        Run("active playmenu_window on");
        // Sends the mouse message inside one frame, as the engine would.
        Engine.Frame(() => Obj("btn_timebase").SendMessage("OnMouseEnter"));
        Assert.Equal("timebase_pressed", TextureOf("btn_timebase"));
        Engine.Frame(() => Obj("btn_timebase").SendMessage("OnMouseExit"));
        Assert.Equal("timebase", TextureOf("btn_timebase"));
        Touch("btn_timebase", TouchPhase.Began);
        Assert.Equal("timebase_pressed", TextureOf("btn_timebase"));
        // Ending the touch away from the button restores the normal texture but loads no level.
        Touch("btn_timebase", TouchPhase.Ended, over: false);
        Assert.Equal("timebase", TextureOf("btn_timebase"));
        Assert.Equal("mainmenu", Application.loadedLevelName);
        // Only a touch that ends over the button acts on it.
        Touch("btn_timebase", TouchPhase.Ended);
        Assert.Equal(Game_status.Timer, move_ball.GameStatus);
        Assert.Equal("splash", Application.loadedLevelName);
    }

    [Fact]
    public void PointsStartsAFreeStylePointsGame()
    {
        Run("active freestyle_window on", "click btn_pointsbase");
        Assert.Equal("free_style Points", move_ball.gameType);
        Assert.True(animationp.is_game_start);
        Assert.Equal("splash", Application.loadedLevelName);
    }

    [Fact]
    public void FreeStyleHelpShowsHelpEscapeGoesBackJugglerStarts()
    {
        Run("active mainmenu_window off", "active freestyle_window on", "click btn_help");
        Assert.True(Obj("help_window").active);
        Run("escape");
        Assert.True(Obj("mainmenu_window").active);
        Assert.False(Obj("freestyle_window").active);
        Assert.False(Obj("help_window").active);
        Run("active freestyle_window on", "click btn_jugglerbase");
        Assert.Equal("free_style Juggler", move_ball.gameType);
        Assert.Equal("splash", Application.loadedLevelName);
    }

    [Fact]
    public void SoundButtonFlipsSoundIconAndMusic()
    {
        Run("click btn_sound");
        // Sound starts on, so the first click turns it off and the second back on, with music_1
        // following it.
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
        Assert.Equal("sound_off", TextureOf("btn_sound"));
        Assert.False(Obj("music_1").active);
        Run("click btn_sound");
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.Equal("sound_on", TextureOf("btn_sound"));
        Assert.True(Obj("music_1").active);
        Assert.DoesNotContain("has no receiver", Output);
    }

    [Fact]
    public void TouchFlipsSoundAndButtonsClickOnlyWithSoundOn()
    {
        PlayerPrefs.SetInt("is_first_time_game_star", 1);
        // This touch turns sound on and prints no click.
        Run("frames 1", "touch btn_sound");
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
        Assert.DoesNotContain("sound click", Output);
        Run("touch btn_sound", "active playmenu_window on", "click btn_freestyle");
        // Across the second touch and the freestyle click, exactly one click is printed.
        Assert.Single(Output.Split('\n'), line => line == "sound click");
        Assert.Equal(0, PlayerPrefs.GetInt("sound"));
    }

    [Fact]
    public void ClosingTheCalloutPopupResetsBtnCallout()
    {
        foreach (string close in new[] { "click callout_popup", "escape" })
        {
            Run("active playmenu_window on");
            Touch("btn_callout", TouchPhase.Began);
            Assert.Equal("callout_pressed", TextureOf("btn_callout"));
            // The popup's own click and escape each close it and put btn_callout back to its
            // normal texture.
            Run(close);
            Assert.Equal("callout", TextureOf("btn_callout"));
            Assert.False(Obj("callout_popup").active);
        }
        Assert.DoesNotContain("has no receiver", Output);
    }

    [Theory]
    [InlineData(20, "music_1")]
    [InlineData(12, "music_2")]
    [InlineData(9, "music_3")]
    [InlineData(14, "music_4")]
    [InlineData(7, "music_5")]
    public void MusicIsChosenByLevelNumber(int level, string track)
    {
        levelno.level_no = level;
        Run("frames 1");
        // Exactly one of the five tracks is active, the one mapped to the level number.
        Assert.Equal(new[] { track }, Enumerable.Range(1, 5).Select(i => Obj("music_" + i)).Where(o => o.active).Select(o => o.name));
    }

    [Fact]
    public void TheCameraTurnsSlowlyAboutY()
    {
        Run("frames 150");
        // Compared to one decimal place after 150 frames.
        Assert.Equal(354, Obj("Main Camera").transform.eulerAngles.y, 1);
    }
}
