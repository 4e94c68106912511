/*
 * Drives the menu and garage scripts through the player's text commands, then checks the results
 * through object activity, PlayerPrefs ints, UI texts and printed output. Garage builds three
 * trucks and three info objects and wires them into a truck_selection. Menu adds that garage along
 * with an ad object and the menu, hides the named panels, and runs one frame so start-up code has
 * run before any click. Each test then calls menu methods through the M prefix and runs frames so
 * per-frame code can react before it asserts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AnimatedMenuTests : GameTest
{
    /// <summary>
    /// The trucks t1 to t3 and their info objects i1 to i3 are listed in order, so truckSelected 1
    /// maps to t1 and 2 to t2, as the garage assertions below expect.
    /// </summary>
    const string Garage = @"add t1
        add t2
        add t3
        add i1
        add i2
        add i3
        add garage truck_selection AudioSource
        set garage.truck_selection.trucks t1,t2,t3
        set garage.truck_selection.truckinfo i1,i2,i3
        ";

    /// <summary>
    /// Prefix for clicking a method of the menu's GA_FREE_Demo02 component; the method name is
    /// appended, as in M + "back".
    /// </summary>
    const string M = "click menu.GA_FREE_Demo02.";

    // The menu with its garage; the named panels start hidden so their opening shows.
    void Menu(string hidden)
    {
        // The ad object carries both Animator and Button so the ad test can read each one, and
        // carselection gets the garage object built above.
        Run(Garage + @"add ad Animator Button
            add menu GA_FREE_Demo02
            set menu.GA_FREE_Demo02.adpop ad
            set menu.GA_FREE_Demo02.carselection garage");
        // RemoveEmptyEntries lets Menu("") hide nothing instead of sending an "active menu. false"
        // command.
        foreach (string panel in hidden.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
            Run("active menu." + panel + " false");
        // One frame lets start-up code run, so the panels hidden above are in their start state
        // before any click.
        Run("frames 1");
    }

    [Fact]
    public void MenuOpensStartAndDayPanelsLoadingBarAndGarage()
    {
        Menu("m_StartLeftBar m_careernext m_GarragemainBar Loadingbar");
        // HideAllGUIs swaps the right bar for the start bar.
        Run(M + "HideAllGUIs\nframes 1");
        Assert.False(Active("menu.m_RightBar"));
        Assert.True(Active("menu.m_StartLeftBar"));
        Run(M + "onclickselecttime\nframes 1");
        Assert.True(Active("menu.m_careernext"));
        Assert.False(Active("menu.m_StartDialogBox"));
        // Choosing the day panel saves option 2; the night and rain tests expect 1 and 3 for their
        // panels.
        Assert.Equal(2, Pref("option"));
        // The first back returns from the day panel to the start dialog, and the second closes the
        // start bar and brings the right bar back.
        Run(M + "back\nframes 1");
        Assert.False(Active("menu.m_careernext"));
        Assert.True(Active("menu.m_StartDialogBox"));
        Run(M + "back\nframes 1");
        Assert.False(Active("menu.m_StartLeftBar"));
        Assert.True(Active("menu.m_RightBar"));

        // Starting the day level shows the loading bar and writes option 1 and truckSelected 1.
        Run(M + "loadingBar\nframes 1");
        Assert.True(Active("menu.Loadingbar"));
        Assert.Equal(1, Pref("option"));
        Assert.Equal(1, Pref("truckSelected"));

        // The pref is written directly so that the garage's use of truckSelected shows: with 2
        // saved, closing the garage leaves t2 active and t1 hidden.
        PlayerPrefs.SetInt("truckSelected", 2);
        Run(M + "GarrageButton\nframes 1");
        Assert.True(Active("menu.m_GarragemainBar"));
        Assert.False(Active("menu.m_BottomBar"));
        Run(M + "backgarrage\nframes 1");
        Assert.False(Active("menu.m_GarragemainBar"));
        Assert.True(Active("menu.m_BottomBar"));
        Assert.True(Active("t2"));
        Assert.False(Active("t1"));

        // With 1 saved, garragestartbutton closes the garage into the start bar with t1 shown.
        PlayerPrefs.SetInt("truckSelected", 1);
        Run(M + "GarrageButton\nframes 1\n" + M + "garragestartbutton\nframes 1");
        Assert.False(Active("menu.m_GarragemainBar"));
        Assert.True(Active("menu.m_StartLeftBar"));
        Assert.True(Active("t1"));
    }

    [Fact]
    public void MenuDialogsDailyRewardAndAdButtonFollowingTheVideo()
    {
        // Before any ads manager exists, the ad object's animator is off and its button is not
        // interactable.
        Menu("m_Dialog2 m_Dialog7 m_Dialogwithdraw m_Dialogwithnodraw");
        Assert.False(Get<Animator>("ad").enabled);
        Assert.False(Get<Button>("ad").interactable);

        // Dialog 7 opens together with the shared background and closes with it.
        Run(M + "OnButton_UpperEdge7");
        Assert.True(Active("menu.m_Dialog7"));
        Assert.True(Active("menu.background"));
        Run(M + "OnDialogButton7");
        Assert.False(Active("menu.m_Dialog7"));
        Assert.False(Active("menu.background"));
        // Each of the two draw dialogs is opened by its own method and closed by its own "no"
        // method.
        Run(M + "withdraw\n" + M + "withnodraw");
        Assert.True(Active("menu.m_Dialogwithdraw") && Active("menu.m_Dialogwithnodraw"));
        Run(M + "onno\n" + M + "onnoo");
        Assert.False(Active("menu.m_Dialogwithdraw") || Active("menu.m_Dialogwithnodraw"));

        // The daily reward dialog is delayed: it is still hidden after 20 frames and shown by 30.
        Run(M + "rewarddaily\nframes 20");
        Assert.False(Active("menu.m_Dialog2"));
        Run("frames 10");
        Assert.True(Active("menu.m_Dialog2"));

        // Adding an InitializeAdsManager with a Unity game id turns the ad animator and button on
        // within one frame.
        Run(@"add init InitializeAdsManager
            set init.InitializeAdsManager.myUnityGameID unity
            frames 1");
        Assert.True(Get<Animator>("ad").enabled);
        Assert.True(Get<Button>("ad").interactable);

        // onyes drops privacy from 1 to 0 and quits, as the printed "quit" shows.
        PlayerPrefs.SetInt("privacy", 1);
        Run(M + "onyes");
        Assert.Equal(0, Pref("privacy"));
        Assert.Contains("quit", Output);
    }

    [Fact]
    public void NightRainAndLoadingBarsOpenOnlyWhenUnlocked()
    {
        // While their unlock prefs are missing, the night and rain panels and the second and third
        // loading bars stay shut, and no option is written.
        Menu("m_careernight m_careerrain Loadingbar");
        Run(M + "onclickselect\n" + M + "onclickselectrain\n" + M + "loadingBar2\n" + M + "loadingBar3\nframes 2");
        Assert.False(Active("menu.m_careernight") || Active("menu.m_careerrain") || Active("menu.Loadingbar"));
        Assert.False(PlayerPrefs.HasKey("option"));

        // freeRide opens the night panel with option 1, and freeRain opens the rain panel with
        // option 3.
        PlayerPrefs.SetInt("freeRide", 1);
        PlayerPrefs.SetInt("freeRain", 1);
        Run(M + "onclickselect\nframes 1");
        Assert.True(Active("menu.m_careernight"));
        Assert.Equal(1, Pref("option"));
        Run(M + "onclickselectrain\nframes 1");
        Assert.True(Active("menu.m_careerrain"));
        Assert.Equal(3, Pref("option"));

        // sunset unlocks loadingBar2 with option 2 and night unlocks loadingBar3 with option 3;
        // the bar is hidden between the two so the second opening can be seen.
        PlayerPrefs.SetInt("sunset", 1);
        Run(M + "loadingBar2\nframes 1");
        Assert.True(Active("menu.Loadingbar"));
        Assert.Equal(2, Pref("option"));
        PlayerPrefs.SetInt("night", 1);
        Run("active menu.Loadingbar false\n" + M + "loadingBar3\nframes 1");
        Assert.True(Active("menu.Loadingbar"));
        Assert.Equal(3, Pref("option"));
    }

    [Fact]
    public void EscapeClosesTheOpenPanelThenTheStartPanelThenShowsExit()
    {
        // freeRide is saved before Menu so that onclickselect can open the night panel.
        PlayerPrefs.SetInt("freeRide", 1);
        Menu("m_careernight ExitPanel");
        // The first Escape closes the open night panel back to the start bar and dialog, and the
        // exit panel stays hidden.
        Run(M + "HideAllGUIs\nframes 1\n" + M + "onclickselect\nframes 1\nkey Escape\nframes 2");
        Assert.False(Active("menu.m_careernight"));
        Assert.True(Active("menu.m_StartLeftBar") && Active("menu.m_StartDialogBox"));
        Assert.False(Active("menu.ExitPanel"));
        // The second Escape closes the start bar, and only the third one shows the exit panel.
        Run("key Escape\nframes 1");
        Assert.False(Active("menu.m_StartLeftBar"));
        Assert.False(Active("menu.ExitPanel"));
        Run("key Escape\nframes 1");
        Assert.True(Active("menu.ExitPanel"));
        // OnNoexit hides the exit panel; OnYesexit, after another Escape, leaves it shown and
        // quits.
        Run(M + "OnNoexit");
        Assert.False(Active("menu.ExitPanel"));
        Run("key Escape\nframes 1\n" + M + "OnYesexit");
        Assert.True(Active("menu.ExitPanel"));
        Assert.Contains("quit", Output);
    }

    [Fact]
    public void SocialPagesOpenAndRewardCashOnce()
    {
        // Cash starts at 1000: the first social page adds 250 (1250) and the second adds 100
        // (1350), and each hides its button and updates the garage's cash text.
        PlayerPrefs.SetInt("totalCash", 1000);
        Menu("");
        Run(M + "facebookpage");
        Assert.Contains("open URL https://www.facebook.com/examplegamesstudio", Output);
        Assert.Equal(1250, Pref("totalCash"));
        Assert.False(Active("menu.btnn"));
        Assert.Equal("1250", Get<Text>("garage.CashText").text);
        Run(M + "twitterpage");
        Assert.Contains("open URL https://twitter.com/examplegames_dev", Output);
        Assert.Equal(1350, Pref("totalCash"));
        Assert.False(Active("menu.btnn2"));
        Assert.Equal("1350", Get<Text>("garage.CashText").text);
    }

    [Fact]
    public void LevelSelectHidesUnlockedLocksAndStartsALevelWithAnAd()
    {
        // un_lock 3 hides lock load_3 but keeps load_4, un_lock_Night 2 hides Night_load_2 but
        // keeps Night_load_3, and un_lock_Rain 10 hides Rain_load_10.
        PlayerPrefs.SetInt("un_lock", 3);
        PlayerPrefs.SetInt("un_lock_Night", 2);
        PlayerPrefs.SetInt("un_lock_Rain", 10);
        PlayerPrefs.SetInt("levelnext", 3);
        // The ads manager gets AdMob ids so that starting a level prints the interstitial line
        // asserted below.
        Run(@"add ads InitializeAdsManager
            set ads.InitializeAdsManager.myAdmobAppID app
            set ads.InitializeAdsManager.myAdmobIntersID inters
            add lvl LevelSelect
            active lvl.Loadingbar false
            frames 1
            click lvl.LevelSelect.Rainlevel_4");
        Assert.False(Active("lvl.load_3"));
        Assert.True(Active("lvl.load_4"));
        Assert.False(Active("lvl.Night_load_2"));
        Assert.True(Active("lvl.Night_load_3"));
        Assert.False(Active("lvl.Rain_load_10"));
        // Clicking Rainlevel_4 resets levelnext from 3 to 0, saves levelRain 4, shows the loading
        // bar and writes truckSelected 1.
        Assert.Equal(0, Pref("levelnext"));
        Assert.Equal(4, Pref("levelRain"));
        Assert.True(Active("lvl.Loadingbar"));
        Assert.Equal(1, Pref("truckSelected"));
        Assert.Contains("[ads] AdMob interstitial inters shown", Output);
    }

    [Fact]
    public void GarageBrowsesBuysAndSelectsTrucks()
    {
        // Score 250, cash 70, time 12.5 and distance 3 appear as plain text in the garage after
        // the first frame.
        PlayerPrefs.SetInt("totalScore", 250);
        PlayerPrefs.SetInt("totalCash", 70);
        PlayerPrefs.SetFloat("totaltime", 12.5f);
        PlayerPrefs.SetFloat("totaldistance", 3f);
        Run(Garage + "frames 1");
        Assert.Equal("250 70 12.5 3", string.Join(" ", new[] { "ScoreText", "CashText", "timetext", "distancetext" }
            .Select(t => Get<Text>("garage." + t).text)));
        // At the first truck the previous button is hidden. One next shows t2 with i2 and the
        // price 100; a second next reaches t3, hides next and shows the price 200.
        Assert.False(Active("garage.btnPre"));
        Run("click garage.truck_selection.nextTruck\nframes 1");
        Assert.True(Active("t2") && Active("i2") && Active("garage.btnPre"));
        Assert.False(Active("t1"));
        Assert.Equal("Price:100", Get<Text>("garage.priz").text);
        Run("click garage.truck_selection.nextTruck\nframes 1");
        Assert.False(Active("garage.btnNext"));
        Assert.Equal("Price:200", Get<Text>("garage.priz_1").text);
        // The garage's AudioSource plays while the trucks are browsed.
        Assert.Contains(Output, l => l.StartsWith("[audio] garage plays"));

        // btnBuy1 takes 100 from the score, the price shown for t2, so 250 becomes 150, and the
        // bye1 object hides.
        Run("click garage.truck_selection.btnBuy1");
        Assert.Equal(150, Pref("totalScore"));
        Assert.Equal("150", Get<Text>("garage.ScoreText").text);
        Assert.False(Active("garage.bye1"));
        // select2 saves truckSelected 2, Car_3 saves car 3, and back leaves t2 shown and t3
        // hidden.
        Run("click garage.truck_selection.select2\nclick garage.truck_selection.Car_3\nclick garage.truck_selection.back");
        Assert.Equal(2, Pref("truckSelected"));
        Assert.Equal(3, Pref("car"));
        Assert.True(Active("t2"));
        Assert.False(Active("t3"));
        // preTruck steps back to t1, which shows next again and hides previous.
        Run("click garage.truck_selection.preTruck\nframes 1");
        Assert.True(Active("t1") && Active("garage.btnNext"));
        Assert.False(Active("garage.btnPre"));
    }

    [Fact]
    public void GarageRefusesATruckTheScoreCannotPay()
    {
        // 199 is one short of the 200 shown for the third truck, so btnBuy2 leaves the score, the
        // truck2 pref (0) and the bye2 object unchanged.
        PlayerPrefs.SetInt("totalScore", 199);
        Run(Garage + "frames 1\nclick garage.truck_selection.btnBuy2");
        Assert.Equal(199, Pref("totalScore"));
        Assert.Equal(0, Pref("truck2"));
        Assert.True(Active("garage.bye2"));
    }
}
