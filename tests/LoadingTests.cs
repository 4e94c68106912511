using Xunit;
using UnityEngine.UI;

public class LoadingTests : GameTest
{
    [Fact]
    public void SplashWaitsForConsentThenFillsAndLoadsMainMenu()
    {
        Run(@"add splash SplashLoadingBar
              set splash.SplashLoadingBar.loadingTime 1
              frames 10");
        Assert.True(Active("splash.pravacy_policy"));
        Assert.Equal(0f, Get<Slider>("splash.loadingBar").value);

        Run(@"click splash.SplashLoadingBar.privacy_accept
              frames 25");
        Assert.Equal(1, Pref("privacy"));
        Assert.False(Active("splash.pravacy_policy"));
        Assert.Equal("50%", Get<Text>("splash.percent").text);
        Run("frames 30");
        Assert.Contains("load scene MainMenu", Output);
    }
}
