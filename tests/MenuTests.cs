/*
 * Checks the main menu and several small settings scripts. Each test builds objects in a script,
 * sets panels active or inactive, clicks handlers and presses keys. It then reads panel states,
 * prefs, AudioListener volume, and the URL, quit and audio lines in Output. Menu builds the menu
 * with every listed panel set explicitly, so each test starts from a known layout before the
 * menu's Start runs on its first frame. Prefs set with PlayerPrefs before Menu are the values that
 * Start reads back.
 */
using System.Linq;
using Xunit;
using UnityEngine;
using UnityEngine.UI;

public class MenuTests : GameTest
{
    /// <summary>
    /// These are the children whose active state Menu forces. SoundOn and SoundOff are not listed,
    /// so their state comes from the menu itself.
    /// </summary>
    static readonly string[] Panels = { "play_panal", "LevelPanal", "DayPanal", "NightPanal", "SnowPanal", "garage", "garage1",
        "garage2", "ExitPanel", "backbutton", "garageBackButton", "Cam", "loadingscreenbg", "progbar", "sliderText" };

    // the main menu with only the named panels open, after its Start
    void Menu(params string[] open)
    {
        // For Menu("play_panal") the script has "active menu.play_panal true", then a false line
        // for each of the other 14 panels, then one frame.
        Run("add menu MainMenu AudioSource\n"
            + string.Concat(Panels.Select(p => "active menu." + p + (open.Contains(p) ? " true\n" : " false\n")))
            + "frames 1");
    }

    [Fact]
    public void MainMenuButtonsSwitchPanelsAndLoad()
    {
        // The PlayLoadingBar starts disabled and is handed to the menu as bar. That way the test
        // can see PlayShop enable it.
        Run(@"add shopbar PlayLoadingBar
              set shopbar.PlayLoadingBar.enabled false");
        Menu("play_panal");
        Run(@"set menu.MainMenu.bar shopbar
              click menu.MainMenu.Play");
        Assert.True(Active("menu.LevelPanal") && Active("menu.backbutton"));
        Assert.False(Active("menu.play_panal"));

        Run("click menu.MainMenu.ToShopPanel_Night");
        Assert.True(Active("menu.NightPanal"));
        Assert.False(Active("menu.LevelPanal"));
        Run("click menu.MainMenu.BackToStageButton_Night");
        Assert.False(Active("menu.NightPanal"));
        Assert.True(Active("menu.LevelPanal"));

        Run("click menu.MainMenu.Shop");
        Assert.True(Active("menu.garage") && Active("menu.garageBackButton"));
        // Leaving the garage with BacktoMenu3 lands on SnowPanal with Cam, not on LevelPanal.
        Run("click menu.MainMenu.BacktoMenu3");
        Assert.False(Active("menu.garage"));
        Assert.True(Active("menu.SnowPanal") && Active("menu.Cam"));

        Run("click menu.MainMenu.PlayShop");
        Assert.True(Active("menu.loadingscreenbg") && Active("menu.progbar") && Active("menu.sliderText"));
        Assert.True(Get<PlayLoadingBar>("shopbar").enabled);

        // LevelPlay needs one frame before the SimpleTown load shows in Output.
        Run(@"click menu.MainMenu.LevelPlay
              frames 1");
        Assert.Contains("load scene SimpleTown", Output);
    }

    [Fact]
    public void MainMenuStartOpensLevelPanelAfterGameAndHidesTitle()
    {
        // BackFromGame 1 makes Start open LevelPanal instead of play_panal, reset the flag to 0
        // and hide Title. OnBack later shows Title again and clears Just.
        PlayerPrefs.SetInt("BackFromGame", 1);
        PlayerPrefs.SetInt("Just", 1);
        Run("add Title");
        Menu("play_panal");
        Assert.True(Active("menu.LevelPanal"));
        Assert.False(Active("menu.play_panal"));
        Assert.Equal(0, Pref("BackFromGame"));
        Assert.False(Active("Title"));

        Run("click menu.MainMenu.OnBack");
        Assert.True(Active("Title"));
        Assert.Equal(0, Pref("Just"));
    }

    [Fact]
    public void EscapeClosesLevelPanelFirstThenNightBeforeGarage()
    {
        // Each Escape closes one panel, in a fixed priority. LevelPanal goes first, bringing back
        // play_panal. NightPanal goes next, bringing back LevelPanal, and ExitPanel stays shut
        // while panels remain. With only garage1 open, Escape closes it and shows DayPanal.
        Menu("LevelPanal", "NightPanal", "garage");
        Run(@"key Escape
              frames 1");
        Assert.False(Active("menu.LevelPanal"));
        Assert.True(Active("menu.play_panal") && Active("menu.NightPanal") && Active("menu.garage"));

        Run(@"key Escape
              frames 1");
        Assert.False(Active("menu.NightPanal"));
        Assert.True(Active("menu.LevelPanal") && Active("menu.garage"));
        Assert.False(Active("menu.ExitPanel"));

        Run(@"active menu.LevelPanal false
              active menu.garage false
              active menu.garage1 true
              key Escape
              frames 1");
        Assert.True(Active("menu.DayPanal"));
        Assert.False(Active("menu.NightPanal") || Active("menu.garage1"));
    }

    [Fact]
    public void EscapeWithNoPanelTogglesExitPromptThenNoAndYes()
    {
        // With no panel open, Escape toggles ExitPanel on each press. OnNo closes it and shows
        // play_panal, and OnYes logs quit.
        Menu();
        Run(@"key Escape
              frames 1");
        Assert.True(Active("menu.ExitPanel"));
        Run(@"key Escape
              frames 1");
        Assert.False(Active("menu.ExitPanel"));
        Run(@"key Escape
              frames 1");
        Assert.True(Active("menu.ExitPanel"));

        Run("click menu.MainMenu.OnNo");
        Assert.False(Active("menu.ExitPanel"));
        Assert.True(Active("menu.play_panal"));
        Run(@"key Escape
              frames 1");
        Assert.True(Active("menu.ExitPanel"));
        Run("click menu.MainMenu.OnYes");
        Assert.Contains("quit", Output);
    }

    [Fact]
    public void SoundButtonsSetVolumeAndStartRestoresIt()
    {
        // SoundValue 0 means muted. Start sets AudioListener.volume to 0 and shows SoundOn, the
        // button that turns sound back on.
        PlayerPrefs.SetInt("SoundValue", 0);
        Menu();
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(Active("menu.SoundOn"));
        Assert.False(Active("menu.SoundOff"));

        Run("click menu.MainMenu.OnSoundOn");
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(1, Pref("SoundValue"));
        Assert.True(Active("menu.SoundOff"));
        Assert.False(Active("menu.SoundOn"));

        // The Shop click after OnSoundOff is checked by the final Output line, which reports no
        // clip played at volume 0.
        Run(@"click menu.MainMenu.OnSoundOff
              click menu.MainMenu.Shop");
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(0, Pref("SoundValue"));
        Assert.True(Active("menu.SoundOn"));
        Assert.False(Active("menu.SoundOff"));
        Assert.Equal("[audio] menu plays no clip at volume 0", Output.Last());
    }

    [Fact]
    public void StoreLinksOpenTheirPages()
    {
        Menu();
        // GA_FREE_Demo02 clicked before its Start
        Run(@"click menu.MainMenu.MoreGames
              click menu.MainMenu.RateUs
              add ga GA_FREE_Demo02
              click ga.GA_FREE_Demo02.onMOREGAMEYES
              click ga.GA_FREE_Demo02.onyess");
        // Order matters: the two menu links come first, then the GA_FREE_Demo02 more-games and yes
        // buttons.
        Assert.Equal(new[] {
            "open URL https://play.google.com/store/apps/developer?id=Example+Game+Studio",
            "open URL https://play.google.com/store/apps/details?id=com.example.prado.car.adventure",
            "open URL https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID",
            "open URL https://games.example/privacypolicy" }, Output.Where(l => l.StartsWith("open URL")));
    }

    [Fact]
    public void VolumeSliderDefaultsToOneAndSavesItsValue()
    {
        // With no CurVol saved, the slider starts at 1 and saves 1. Setting it to 0.25 changes the
        // AudioSource volume and the pref after one frame.
        Run(@"add vol soundcontrol AudioSource
              frames 1");
        Assert.Equal(1f, PlayerPrefs.GetFloat("CurVol"));
        Assert.Equal(1f, Get<Slider>("vol.slider").value);

        Run(@"set vol.slider.Slider.value 0.25
              frames 1");
        Assert.Equal(0.25f, Get<AudioSource>("vol").volume);
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("CurVol"));
    }

    [Fact]
    public void MusicTakesSavedVolumeElseOne()
    {
        // Both audiomanager and GA_FREE_Demo02 take their music volume from CurVol, or 1 when it
        // is unset. adpop is given an object with Animator and Button before the frame runs.
        Run(@"add am audiomanager
              add ga GA_FREE_Demo02
              add pop Animator Button
              set ga.GA_FREE_Demo02.adpop pop
              frames 1");
        Assert.Equal(1f, Get<AudioSource>("am.music").volume);
        Assert.Equal(1f, Get<AudioSource>("ga.music").volume);
        PlayerPrefs.SetFloat("CurVol", 0.4f);
        // The second pair is added after CurVol is saved as 0.4, so both music sources take 0.4.
        Run(@"add am audiomanager
              add ga GA_FREE_Demo02
              set ga.GA_FREE_Demo02.adpop pop
              frames 1");
        Assert.Equal(0.4f, Get<AudioSource>("am.music").volume);
        Assert.Equal(0.4f, Get<AudioSource>("ga.music").volume);
    }

    [Fact]
    public void ControlChoiceSwapsImagesAndStartRestoresIt()
    {
        // control 1 shows buttonimage and control 2 shows arrowimage. Start restores the saved
        // choice, and each click saves the new one.
        PlayerPrefs.SetInt("control", 1);
        Run(@"add tilt tiltdropdown
              frames 1");
        Assert.True(Active("tilt.buttonimage"));
        Assert.False(Active("tilt.arrowimage"));

        Run("click tilt.tiltdropdown.arrowtrue");
        Assert.Equal(2, Pref("control"));
        Assert.True(Active("tilt.arrowimage"));
        Assert.False(Active("tilt.buttonimage"));

        Run("click tilt.tiltdropdown.buttontrue");
        Assert.Equal(1, Pref("control"));
        Assert.True(Active("tilt.buttonimage"));
        Assert.False(Active("tilt.arrowimage"));
    }

    [Fact]
    public void ClickSoundPlaysOnPressAndStopsOnRelease()
    {
        // With press 0 held, ClickSound starts myFx. After a frame and a release, the same call
        // stops it.
        Run(@"add btn ButtonScript
              press 0
              click btn.ButtonScript.ClickSound");
        Assert.True(Get<AudioSource>("btn.myFx").isPlaying);

        Run(@"frames 1
              release 0
              click btn.ButtonScript.ClickSound");
        Assert.False(Get<AudioSource>("btn.myFx").isPlaying);
    }
}
