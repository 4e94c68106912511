/*
 * Drives the level scripts through the player's commands: the panel manager, timer, arrow, pick-up
 * and drop-off, cameras, passengers, sounds, ignored colliders, tyre and gizmos. It checks object
 * activity, PlayerPrefs, Time.timeScale, transforms and printed output. Stage builds a level with
 * two cars, two start positions, a timer, an arrow and the PanalManager, and saves the truck, the
 * mode option and that mode's level. Stage also hides all ten level objects but runs no frame, so
 * each test can still change the scene before start-up code runs. The other tests build their own
 * small scenes.
 */
using System.Linq;
using Xunit;
using UnityEngine;
using UnityEngine.UI;

public class LevelTests : GameTest
{
    // The level scene (before its first frame): truck 2 ("car") of two, the mode's saved level, points, timer, arrow.
    void Stage(int option, int level, string car = "RCC_CarControllerV3")
    {
        // truckSelected 2 picks the second entry of mainCar (car, not car1) and, as the first test
        // shows, the second start position p2.
        PlayerPrefs.SetInt("truckSelected", 2);
        PlayerPrefs.SetInt("option", option);
        // Options 1, 2 and 3 index levelNight, level and levelRain, so for example Stage(3, 2)
        // writes levelRain 2.
        PlayerPrefs.SetInt(new[] { "levelNight", "level", "levelRain" }[option - 1], level);
        // car lists the components of the second car, so the pick-up test can add Rigidbody and
        // Pointer. Both cars start inactive so that the manager's choice shows, and otherskybox
        // lists night, day and rain in option order.
        Run($@"add RCCCanvas AudioSource
               add start
               tag start StartPoint
               add end
               tag end EndPoint
               add car1
               add car {car}
               tag car Car
               active car1 false
               active car false
               add p1
               add p2
               add timer Timer
               tag timer Timer
               set timer.Timer.gameTimer 999
               add arrow ArrowDirection
               add lvl PanalManager
               set lvl.PanalManager.stage 1
               set lvl.PanalManager.mainCar car1,car
               set lvl.PanalManager.position_1 p1,p2
               set lvl.PanalManager.Arrow arrow
               set lvl.PanalManager.gameTime timer
               set lvl.PanalManager.otherskybox night,day,rain
               set timer.Timer.manager lvl");
        // All ten level objects start hidden; the first test shows that only the saved level's
        // object is turned on.
        Run(string.Join("\n", Enumerable.Range(1, 10).Select(n => $"active lvl.level_{n} false")));
    }

    [Fact]
    public void StageShowsSavedTruckAndLevelOfModeWithItsLookControlsArrowAndMusic()
    {
        // control 1 gives the steering wheel with steering_controls hidden; with CurVol 0.8 the
        // canvas music is printed at volume 0.2.
        PlayerPrefs.SetInt("control", 1);
        PlayerPrefs.SetFloat("CurVol", 0.8f);
        Stage(1, 2);
        // p2 is moved before the first frame, so the car placed at it ends at (4, 0, 9).
        Run(@"set p2.Transform.position 4,0,9
              frames 1");
        Assert.True(Active("car"));
        Assert.False(Active("car1"));
        Assert.True(Active("lvl.level_2"));
        Assert.False(Active("lvl.level_1"));
        Assert.Equal(new Vector3(4, 0, 9), Obj("car").transform.position);
        // Option 1 is the night mode: the night skybox is set, the directional light is off and
        // light_on is on.
        Assert.Equal("night", RenderSettings.skybox.name);
        Assert.False(Active("lvl.directionallight"));
        Assert.True(Active("lvl.light_on"));
        // The arrow aims first at the start point and then at the end point.
        Assert.Same(Obj("start").transform, Get<ArrowDirection>("arrow").target);
        Assert.Same(Obj("end").transform, Get<ArrowDirection>("arrow").target_1);
        Assert.Equal(RCC_Settings.MobileController.SteeringWheel, RCC_Settings.ChosenMobileController);
        Assert.False(Active("lvl.steering_controls"));
        // "no clip" because the canvas AudioSource was given none.
        Assert.Contains("[audio] RCCCanvas plays no clip at volume 0.2", Output);
    }

    [Fact]
    public void PauseStopsTimeAfterATenthResumeRestoresMenuLoadsMainMenu()
    {
        // OnPause shows the pause panel at once, but time is still 1 after one frame and 0 within
        // five more frames.
        Stage(2, 1);
        Run(@"active lvl.pausemenu_panal false
              frames 1
              click lvl.PanalManager.OnPause
              frames 1");
        Assert.True(Active("lvl.pausemenu_panal"));
        Assert.False(Active("lvl.Play_panal"));
        Assert.Equal(1f, Time.timeScale);
        Run("frames 5");
        Assert.Equal(0f, Time.timeScale);

        // OnResume restores timeScale 1 and swaps the panels back.
        Run("click lvl.PanalManager.OnResume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Active("lvl.pausemenu_panal"));
        Assert.True(Active("lvl.Play_panal"));

        // OnMenu from a paused state prints the load of the Main menu scene and puts timeScale
        // back to 1.
        Run(@"click lvl.PanalManager.OnPause
              frames 10
              click lvl.PanalManager.OnMenu
              frames 1");
        Assert.Contains("load scene Main menu", Output);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void TimerCountsDownThenFailsTheLevelOnceAndStopsTime()
    {
        // 3725.5 seconds show as 1:02:05: 3600 + 120 + 5 is 3725, which is 1 hour, 2 minutes and 5
        // seconds, and the half second is dropped.
        Stage(2, 2);
        Run(@"active lvl.TimeUp false
              set timer.Timer.gameTimer 3725.5
              frames 1");
        Assert.Equal("1:02:05", Get<Text>("timer.gameTimerText").text);
        Assert.False(Active("lvl.TimeUp"));

        // A timer of 0.05 runs out within 30 frames. The text stops at 0:00:00, the failure event
        // is printed exactly once, TimeUp replaces Play_panal and time stops.
        Run(@"set timer.Timer.gameTimer 0.05
              frames 30");
        Assert.Equal("0:00:00", Get<Text>("timer.gameTimerText").text);
        Assert.Single(Output, l => l == "[analytics] Level_2_Failed");
        Assert.True(Active("lvl.TimeUp"));
        Assert.False(Active("lvl.Play_panal"));
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void PickUpFillsFreezesCarPassengerBoardsThenDropOffCompletesLevel()
    {
        // The car gets a Rigidbody and a Pointer that reports to the panel manager.
        Stage(2, 1, "RCC_CarControllerV3 Rigidbody Pointer");
        // Pick-up needs this car in both zones: with the car in zone1 and another object in zone2,
        // the fill stays 0 after 20 frames.
        Run(@"set car.Pointer.panal lvl
              set car.FillImage.Image.fillAmount 0
              set car.FillImage2.Image.fillAmount 0
              active lvl.LevelComplete false
              add man AnimPlay Animation Animator
              tag man Man
              set man.Animation.clip walk
              set man.AnimPlay.speed 5
              add Target
              set Target.Transform.position 0,0,2
              add door
              tag door passenger
              add zone1 parking
              add zone2 parking_2
              add drop1 EndParking
              add drop2 EndParking_2
              add other
              frames 1
              enter car zone1
              enter other zone2
              frames 20");
        Assert.Equal(0f, Get<Image>("car.FillImage").fillAmount);
        // Once the car is in both zones the fill grows; leaving one zone makes it shrink, while
        // the car is still not frozen.
        Run(@"enter car zone2
              frames 20");
        float fill = Get<Image>("car.FillImage").fillAmount;
        Assert.InRange(fill, 0.01f, 0.5f);
        Assert.False(Get<Rigidbody>("car").isKinematic);
        Run(@"exit car zone1
              frames 5");
        Assert.True(Get<Image>("car.FillImage").fillAmount < fill);

        // After 200 frames in both zones the car is frozen (kinematic), its canvas hides, the
        // start object is destroyed and the man plays walk, reaching Target at (0, 0, 2) within 30
        // more frames.
        Run(@"enter car zone1
              frames 200");
        Assert.True(Get<Rigidbody>("car").isKinematic);
        Assert.False(Active("car.canvas"));
        Assert.Null(Obj("start"));
        Assert.Contains("[animation] man plays walk", Output);
        Run("frames 30");
        Assert.Equal(new Vector3(0, 0, 2), Obj("man").transform.position);

        // The man entering the object tagged passenger boards: he hides, and the car is released
        // with its canvas back.
        Run(@"enter man door
              frames 1");
        Assert.False(Active("man"));
        Assert.False(Get<Rigidbody>("car").isKinematic);
        Assert.True(Active("car.canvas"));

        // Drop-off follows the same two-zone rule with drop1, drop2 and the second fill image.
        Run(@"exit car zone1
              exit car zone2
              enter car drop1
              enter other drop2
              frames 20");
        Assert.Equal(0f, Get<Image>("car.FillImage2").fillAmount);
        Run(@"enter car drop2
              frames 20");
        fill = Get<Image>("car.FillImage2").fillAmount;
        Assert.True(fill > 0.01f);
        Run(@"exit car drop2
              frames 5");
        Assert.True(Get<Image>("car.FillImage2").fillAmount < fill);
        // A completed drop-off freezes the car, spawns mens(Clone) and destroys end. The
        // completion event, un_lock 2 and the LevelComplete panel appear only within the next 100
        // frames.
        Run(@"enter car drop2
              frames 200");
        Assert.True(Get<Rigidbody>("car").isKinematic);
        Assert.NotNull(Obj("car.mens(Clone)"));
        Assert.Null(Obj("end"));
        Assert.DoesNotContain("[analytics] Level_1_Completed", Output);
        Run("frames 100");
        Assert.Contains("[analytics] Level_1_Completed", Output);
        Assert.Equal(2, Pref("un_lock"));
        Assert.True(Active("lvl.LevelComplete"));
    }

    [Fact]
    public void MainCarScriptPicksUpDropsOffAndOpensNextLevel()
    {
        // The same pick-up and drop-off are run here by MainCarScript over levels L1 and L2; s2
        // and e2 are tagged start and end points, which the arrow targets after NextLevelOpen.
        Run(@"add car EnpPointScript Rigidbody
              tag car Car
              add zone1 parking
              add zone2 parking_2
              add drop1 EndParking
              add drop2 EndParking_2
              add arrow ArrowDirection
              add L1
              add L2
              add s2
              tag s2 StartPoint
              add e2
              tag e2 EndPoint
              add game MainCarScript
              set game.MainCarScript.Arrow arrow
              set game.MainCarScript.Level L1,L2
              set game.FillImage.Image.fillAmount 0
              set game.FillImage2.Image.fillAmount 0
              active game.EndPoint false
              active game.NextButton false
              active L2 false
              frames 1
              enter car zone1
              enter car zone2
              frames 50");
        // The fill is halfway after 50 frames in both zones; 52 more frames finish the pick-up.
        Assert.Equal(0.5f, Get<Image>("game.FillImage").fillAmount, 3);
        Run("frames 52");
        Assert.NotNull(Obj("game.Drop_Person(Clone)"));
        Assert.True(Active("game.EndPoint"));
        Assert.True(Get<Rigidbody>("car").isKinematic);
        // startPoint is shown after the pick-up and hidden again within 20 frames.
        Assert.True(Active("game.startPoint"));
        Run("frames 20");
        Assert.False(Active("game.startPoint"));

        Run(@"exit car zone1
              exit car zone2
              enter car drop1
              enter car drop2
              frames 101");
        Assert.True(Active("game.NextButton"));

        // NextLevelOpen swaps L1 for L2, hides NextButton, frees the car and aims the arrow at s2
        // and e2; two ScoreAdd clicks show 10.
        Run(@"click game.MainCarScript.NextLevelOpen
              click game.MainCarScript.ScoreAdd
              click game.MainCarScript.ScoreAdd");
        Assert.False(Active("L1"));
        Assert.True(Active("L2"));
        Assert.False(Active("game.NextButton"));
        Assert.False(Get<Rigidbody>("car").isKinematic);
        Assert.Same(Obj("s2").transform, Get<ArrowDirection>("arrow").target);
        Assert.Same(Obj("e2").transform, Get<ArrowDirection>("arrow").target_1);
        Assert.Equal("10", Get<Text>("game.ShowScoreText").text);
    }

    [Fact]
    public void RestartsShowLoadingAndHidePanelsNextSavesModesNextLevelWithAds()
    {
        Stage(3, 2);
        // Two Restart clicks leave the restart loading image shown and every end and control panel
        // hidden, and the Heyzap interstitial is printed.
        Run(@"add ads InitializeAdsManager
              set ads.InitializeAdsManager.myHeyzapPublisherID hz
              set ads.InitializeAdsManager.myUnityGameID game
              active lvl.LoadingImagerestart false
              frames 1
              click lvl.PanalManager.Restart
              click lvl.PanalManager.Restart");
        Assert.True(Active("lvl.LoadingImagerestart"));
        foreach (string p in new[] { "LevelComplete", "LevelFailed", "TimeUp", "pausemenu_panal", "steering_controls" })
            Assert.False(Active("lvl." + p));
        Assert.Contains("[ads] Heyzap interstitial shown", Output);

        // TimeUp is turned on first, so that each night and rain restart is seen to hide it while
        // it shows LoadingImage.
        foreach (string restart in new[] { "Restart_Night", "Restart_Rain" })
        {
            Run($@"active lvl.LoadingImage false
                   active lvl.TimeUp true
                   click lvl.PanalManager.{restart}");
            Assert.True(Active("lvl.LoadingImage"));
            Assert.False(Active("lvl.TimeUp"));
        }

        // Each commonnext shows LoadingImage and writes 3 under the key of the current option:
        // levelRain for 3, levelNight for 1 and level for 2.
        Run(@"active lvl.LoadingImage false
              click lvl.PanalManager.commonnext");
        Assert.True(Active("lvl.LoadingImage"));
        Assert.Equal(3, Pref("levelRain"));
        PlayerPrefs.SetInt("option", 1);
        Run("click lvl.PanalManager.commonnext");
        Assert.Equal(3, Pref("levelNight"));
        PlayerPrefs.SetInt("option", 2);
        Run("click lvl.PanalManager.commonnext");
        Assert.Equal(3, Pref("level"));
        // Over the whole test the Unity Ads video line is printed three times.
        Assert.Equal(3, Output.Count(l => l == "[ads] Unity Ads video shown"));
    }

    [Fact]
    public void LevelCompleteUnlocksNextLevelOfTheModeByOption()
    {
        // Completing night level 5 sets un_lock_Night to 6. For rain level 7, un_lock_Rain is
        // already 9 and stays 9, and the night value stays 6.
        Stage(1, 5);
        Run(@"frames 1
              click lvl.PanalManager.levelcomplete");
        Assert.Equal(6, Pref("un_lock_Night"));

        PlayerPrefs.SetInt("option", 3);
        PlayerPrefs.SetInt("levelRain", 7);
        PlayerPrefs.SetInt("un_lock_Rain", 9);
        Run("click lvl.PanalManager.levelcomplete");
        Assert.Equal(9, Pref("un_lock_Rain"));
        Assert.Equal(6, Pref("un_lock_Night"));
    }

    [Fact]
    public void ScoreAddsFiveToTextAndCash()
    {
        // Cash 100 plus two scorAdd clicks gives 110, and the score text shows 10, so each click
        // adds five.
        PlayerPrefs.SetInt("totalCash", 100);
        Stage(2, 1);
        Run(@"frames 1
              click lvl.PanalManager.scorAdd
              click lvl.PanalManager.scorAdd");
        Assert.Equal("10", Get<Text>("lvl.ScoreText").text);
        Assert.Equal(110, Pref("totalCash"));
    }

    [Fact]
    public void ControlsSwitchBetweenWheelAndArrows()
    {
        // stering_on chooses the wheel and saves control 1, and arrow_on chooses the touch screen
        // and saves control 2; each flips wheel, arrow_controls and steering_controls.
        Stage(2, 1);
        Run(@"frames 1
              click lvl.PanalManager.stering_on");
        Assert.Equal(RCC_Settings.MobileController.SteeringWheel, RCC_Settings.ChosenMobileController);
        Assert.Equal(1, Pref("control"));
        Assert.True(Active("lvl.wheel"));
        Assert.True(Active("lvl.arrow_controls"));
        Assert.False(Active("lvl.steering_controls"));

        Run("click lvl.PanalManager.arrow_on");
        Assert.Equal(RCC_Settings.MobileController.TouchScreen, RCC_Settings.ChosenMobileController);
        Assert.Equal(2, Pref("control"));
        Assert.False(Active("lvl.wheel"));
        Assert.False(Active("lvl.arrow_controls"));
        Assert.True(Active("lvl.steering_controls"));
    }

    [Fact]
    public void ArrowAimsAtTargetWhileCollideElseAtSecondTarget()
    {
        // target is placed at x 10 and target_1 at x -10; while collide holds, the arrow faces +x,
        // and after collide false it faces -x.
        Run(@"add arrow ArrowDirection
              set arrow.target.Transform.position 10,0,0
              set arrow.target_1.Transform.position -10,0,0
              frames 1");
        Assert.Equal(Vector3.right, Obj("arrow").transform.forward);
        Run(@"set ArrowDirection.collide false
              frames 1");
        Assert.Equal(-Vector3.right, Obj("arrow").transform.forward);
    }

    [Fact]
    public void CamerasCircleSlideOrbitZoomPanAndLook()
    {
        // Ten frames with a Target at the origin: c1's x equals 3 sin(time), c2 has moved to
        // positive x while facing the origin, c5 faces -x from (5, 0, 0), and c4 stays 5 away, at
        // negative x, facing the origin.
        Run(@"add Target
              add c1 CamRotate
              add c2 Camrotate
              set c2.Transform.position 0,0,-5
              add c3 RotateAroundCar
              add c4 LordarelCamera
              set c4.Transform.position 0,0,-5
              add c5 lookk
              set c5.Transform.position 5,0,0
              frames 10");
        Transform c2 = Obj("c2").transform, c4 = Obj("c4").transform;
        Assert.Equal(3 * Mathf.Sin(Time.time), Obj("c1").transform.position.x, 3);
        Assert.True(c2.position.x > 0);
        Assert.True(Vector3.Angle(c2.forward, -c2.position) < 0.1f);
        Assert.Equal(-Vector3.right, Obj("c5").transform.forward);
        Assert.Equal(5f, c4.position.magnitude, 3);
        Assert.True(c4.position.x < -0.1f && Vector3.Angle(c4.forward, -c4.position) < 0.1f);

        // Dragging the mouse 100 across with button 1 held orbits c4 until its offset along its
        // own right axis lies between -0.35 and -0.25.
        Run(@"press 1
              frames 1
              mouse 100 0
              frames 1
              release 1
              frames 1");
        Assert.InRange(Vector3.Dot(c4.position, c4.right), -0.35f, -0.25f);
        // After this two-touch gesture and 30 frames, c4 is farther than 5.15 from the origin.
        Run(@"touch 40 0 40 0 60 0 -40 0
              frames 30");
        Assert.True(Vector3.Distance(c4.position, Vector3.zero) > 5.15f);

        // With xSpeed raised to 500, a single one-touch frame moves c4 past x -1; c3 has by then
        // reached x between -10 and -9.
        Run(@"set c4.LordarelCamera.xSpeed 500
              touch 0 0 90 0
              frames 1");
        Assert.True(c4.position.x < -1f);
        Assert.InRange(Obj("c3").transform.position.x, -10f, -9f);
    }

    [Fact]
    public void PassengerWalksPlaysClipAndIsGoneAfterTwoSeconds()
    {
        // After walking is clicked, the walker at z 10 with speed 1 moves to about z 9 in 50
        // frames, plays walk, and is destroyed within 60 more frames.
        Run(@"add man AnimPlay2 Animation
              set man.Animation.clip walk
              set man.Transform.position 0,0,10
              set man.AnimPlay2.speed 1
              set man.AnimPlay2.move true
              frames 1
              click man.AnimPlay2.walking
              frames 50");
        Assert.Contains("[animation] man plays walk", Output);
        Assert.InRange(Obj("man").transform.position.z, 8.9f, 9.1f);
        Run("frames 60");
        Assert.Null(Obj("man"));
    }

    [Fact]
    public void TriggerSoundPlaysWhenACarEnters()
    {
        // Only an object tagged Car that enters the bell plays it, at the set Volume of 0.5.
        Run(@"add bell PlaySound AudioSource
              set bell.PlaySound.Volume 0.5
              add car
              tag car Car
              add other
              frames 1
              enter other bell
              frames 1");
        Assert.DoesNotContain(Output, l => l.StartsWith("[audio]"));
        Run(@"enter car bell
              frames 1");
        Assert.Contains("[audio] bell plays bell.SoundPlay at volume 0.5", Output);
    }

    [Fact]
    public void IgnoredCollidersGetNoTriggerCalls()
    {
        // body ignores collisions with the bell, so its entry plays nothing, while the other
        // Car-tagged collider does play it.
        Run(@"add bell PlaySound AudioSource
              add body IgnoreCollisions Collider
              tag body Car
              set body.IgnoreCollisions.ignoreCollisionWith bell
              add car Collider
              tag car Car
              frames 1
              enter body bell
              frames 1");
        Assert.DoesNotContain(Output, l => l.StartsWith("[audio]"));
        Run(@"enter car bell
              frames 1");
        Assert.Contains(Output, l => l.StartsWith("[audio] bell plays"));
    }

    [Fact]
    public void TyreTurnsEveryFrame()
    {
        // After three frames the tyre has turned -75 degrees about x in total.
        Run(@"add tyre Tyre_Rotate
              frames 3");
        Assert.Equal(Quaternion.Euler(-75, 0, 0) * Vector3.forward, Obj("tyre").transform.forward);
    }

    [Fact]
    public void WaypointAndBrakeZonesDrawGizmos()
    {
        // The waypoint draws a sphere of radius 0.5 at its position and its icon 0.75 higher (y 2
        // becomes 2.75); the container draws a cube at the zone with the BoxCollider's size.
        Run(@"add wp Waypoint
              set wp.Transform.position 1,2,3
              set wp.Waypoint.radius 0.5
              set wp.Waypoint.iconName flag
              add zone RCC_AIBrakeZone BoxCollider
              set zone.Transform.position 5,0,0
              set zone.BoxCollider.size 2,1,4
              add zones RCC_AIBrakeZonesContainer
              set zones.RCC_AIBrakeZonesContainer.brakeZones zone
              gizmos zones
              gizmos wp");
        Assert.Contains(Output, l => l.StartsWith("[gizmo] sphere at (1.00, 2.00, 3.00) radius 0.5"));
        Assert.Contains(Output, l => l.StartsWith("[gizmo] icon at (1.00, 2.75, 3.00) flag"));
        Assert.Contains(Output, l => l.StartsWith("[gizmo] cube at (5.00, 0.00, 0.00) size (2.00, 1.00, 4.00)"));
    }
}
