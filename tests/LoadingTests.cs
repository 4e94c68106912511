/*
 * Drives each loading screen through scripted frames and clicks, then checks the screen's state
 * and what it wrote to Output. That state is the slider or spin, the percent text and the privacy
 * consent pref, and the Output line to check is the scene load. Screens gated by consent stay
 * still until it is accepted. With loadingTime 1, the bars read 50% after 25 frames and have asked
 * for their scene within 30 more. Each Run continues the same session, so Output and prefs build
 * up across the calls in one test.
 */
using System.Linq;
using Xunit;
using UnityEngine.UI;

public class LoadingTests : GameTest
{
    [Fact]
    public void SplashWaitsForConsentThenFillsAndLoadsMainMenu()
    {
        // read_more only opens the policy page here. After 10 frames the dialog is still up and
        // the slider is still 0, so the bar does not fill before consent.
        Run(@"add splash SplashLoadingBar
              set splash.SplashLoadingBar.loadingTime 1
              frames 10
              click splash.SplashLoadingBar.read_more");
        Assert.Contains("open URL https://studio.example/privacypolicy", Output);
        Assert.True(Active("splash.pravacy_policy"));
        Assert.Equal(0f, Get<Slider>("splash.loadingBar").value);

        // After acceptance the consent pref becomes 1 and the dialog closes. Twenty-five frames
        // into a loadingTime of 1, the text reads 50%. Thirty more frames take the bar past full,
        // and the main menu load appears.
        Run(@"click splash.SplashLoadingBar.privacy_accept
              frames 25");
        Assert.Equal(1, Pref("privacy"));
        Assert.False(Active("splash.pravacy_policy"));
        Assert.Equal("50%", Get<Text>("splash.percent").text);
        Run("frames 30");
        Assert.Contains("load scene MainMenu", Output);

        // This second splash is created after consent was saved, so its dialog is already hidden
        // on its first frame.
        Run("add splash2 SplashLoadingBar\nset splash2.SplashLoadingBar.loadingTime 1\nframes 1");
        Assert.False(Active("splash2.pravacy_policy"));
        Assert.Equal(1, Pref("privacy"));
    }

    [Fact]
    public void SpinnerWaitsForConsentThenTurnsAndLoadsMainMenu()
    {
        // The spinner shows its own privacy_policy dialog and keeps rotation.z at 0 until
        // accepted.
        Run(@"add spin SimpleLoading
              frames 10");
        Assert.True(Active("spin.privacy_policy"));
        Assert.Equal(0f, Obj("spin").transform.rotation.z);

        Run(@"click spin.SimpleLoading.privacy_acept
              frames 20");
        Assert.Equal(1, Pref("privacy"));
        Assert.False(Active("spin.privacy_policy"));
        // rotation.z is the quaternion component, so turning shows as a negative value. After 20
        // frames it is past -0.3, but the load only appears 20 frames later.
        Assert.True(Obj("spin").transform.rotation.z < -0.3f);
        Assert.DoesNotContain("load scene Main menu", Output);
        Run("frames 20");
        Assert.Contains("load scene Main menu", Output);
    }

    [Fact]
    public void SpinnerReadMoreOpensPolicyAndAccepts()
    {
        // Unlike the splash, this read_more both opens the page and records consent, closing the
        // dialog.
        Run(@"add spin SimpleLoading
              frames 1
              click spin.SimpleLoading.read_more");
        Assert.Contains("open URL https://privacy.example/policy/privacypolicy", Output);
        Assert.Equal(1, Pref("privacy"));
        Assert.False(Active("spin.privacy_policy"));
    }

    /// <summary>
    /// waitFrames adds 150 frames for NextLoading before the same check. The spin must be below
    /// -0.8 with no Stage_1 load yet, and 10 more frames must bring the load.
    /// </summary>
    [Theory]
    [InlineData("loadingimagerestart", 0)]
    [InlineData("levelcompleteloading", 0)]
    [InlineData("NextLoading", 150)]
    public void SpinnerTurnsThenLoadsStage1(string type, int waitFrames)
    {
        // the spin ends after about 34 frames
        Run("add spin " + type + "\nframes " + (30 + waitFrames));
        Assert.True(Obj("spin").transform.rotation.z < -0.8f);
        Assert.DoesNotContain("load scene Stage_1", Output);
        Run("frames 10");
        Assert.Contains("load scene Stage_1", Output);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void PlayBarFillsThenLoadsItsStage(int stage)
    {
        // stageno picks the scene, so stage 2 must end in a Stage_2 load. No load line of any kind
        // may appear at the halfway point.
        Run(@"add bar PlayLoadingBar
              set bar.PlayLoadingBar.loadingTime 1
              set bar.PlayLoadingBar.stageno " + stage + @"
              frames 25");
        Assert.Equal("50%", Get<Text>("bar.percent").text);
        Assert.DoesNotContain(Output, l => l.StartsWith("load scene"));
        Run("frames 30");
        Assert.Contains("load scene Stage_" + stage, Output);
    }

    // loads SimpleTown, scene number 1
    const string ToTown = @"add menu MainMenu
                            click menu.MainMenu.LevelPlay
                            frames 1
                            ";

    [Fact]
    public void NextBarSavesSceneNumberAndLoadsMainMenu()
    {
        // ToTown first loads SimpleTown, scene number 1. The bar stores that number as levelnext
        // before going to the main menu.
        Run(ToTown + @"add bar NextLoadingBar
                       set bar.NextLoadingBar.loadingTime 1
                       frames 25");
        Assert.Equal("50%", Get<Text>("bar.percent").text);
        Assert.DoesNotContain("load scene MainMenu", Output);
        Run("frames 30");
        Assert.Equal(1, Pref("levelnext"));
        Assert.Contains("load scene MainMenu", Output);
    }

    [Fact]
    public void RestartBarFillsThenReloadsCurrentScene()
    {
        Run(ToTown + @"add bar RestartLoadingBar
                       set bar.RestartLoadingBar.loadingTime 1
                       frames 25");
        Assert.Equal("50%", Get<Text>("bar.percent").text);
        Run("frames 30");
        // ToTown already logged one SimpleTown load. A count of 2 therefore means the restart
        // reloaded the same scene, and it being the last load line shows nothing else followed.
        Assert.Equal(2, Output.Count(l => l == "load scene SimpleTown"));
        Assert.Equal("load scene SimpleTown", Output.Last(l => l.StartsWith("load scene")));
    }
}
