/*
 * Plays through each kind of level goal and checks what completing, failing and replaying leave
 * behind. Commands such as ground, enter, hit, turn, speed and slide place trucks on named objects
 * or move them. The tests then read panels through Area, progress through PlayerPrefs and mesh
 * visibility through Shown. Several tests chain levels, so state one level leaves, such as a
 * disabled Truck(4) or a container on truck 4, shapes the next. ParkingPlace, unlockLevel,
 * StarScoreN and LowestTimeN hold progress between rounds.
 */
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
    static GameObject Find(string name) => GameObject.Find(name);

    /// <summary>
    /// A missing object or MeshRenderer makes this throw rather than return false.
    /// </summary>
    static bool Shown(string name) => Find(name).GetComponent<MeshRenderer>().enabled;

    [Fact]
    public void FinishingALevelShowsCompletedAndTheLevelSelectThenShowsItsStarsTimeAndTheNextLevelOpen()
    {
        StartLevel(2);
        // Grounding on TakeSnow_L2 brings up Slider4, and the load entering hole(1) ends level 2.
        Play("wait 3", "ground Snow_Plow_3 TakeSnow_L2", "wait 0.02");
        Assert.NotNull(Find("Slider4"));
        Play("enter Handle_3 \"hole(1)\"");
        Assert.True(Area.LevelCompleted.enabled);
        Assert.False(Area.PlayAreaMenu.enabled);
        Assert.False(Get<AudioSource>("CarEngine").isPlaying);
        Assert.Equal("HoleFilled", Area.holee.mainTexture.name);
        Play("wait 2", "click MainCamera SelectLevelClick");
        // Three seconds spent leave TimeS at 65 - 3 = 62.
        Assert.Equal(62, Area.TimeS);
        // Index 1 is level 2, so finishing in 3 s records three stars and a best time of 00:03.
        Assert.Equal("Stars3", Area.StarsC[1].texture.name);
        Assert.Equal("00:03", Area.LowestTime[1].text);
        // locks[2] is level 3's lock, now off, while level 4's lock stays on.
        Assert.False(Area.locks[2].enabled);
        Assert.True(Area.locks[3].enabled);
    }

    [Fact]
    public void StarsAndBestTimeKeepTheBetterResult()
    {
        // Level 6: 65 s and ScoreL 130; three stars while ScoreL is at least 85, else two from 42.
        StartLevel(6);
        // Each tuple gives the seconds waited, then the expected stars and best time: the 50 s run
        // earns two stars, the 10 s run three, and the slower 30 s run leaves the best time at 10.
        foreach (var (seconds, stars, best) in new[] { (50, 2, 50), (10, 3, 10), (30, 3, 10) })
        {
            Play("wait " + seconds, "ground Snow_Plow_6 ParkPlace_L6", "wait 0.02", "ground Snow_Plow_6 none");
            Assert.True(Area.LevelCompleted.enabled);
            Assert.Equal((stars, best), (PlayerPrefs.GetInt("StarScore6"), PlayerPrefs.GetInt("LowestTime6")));
            // Retry brings the card back, and closing it restarts level 6 for the next tuple.
            Play("click MainCamera RetryClick", "click MainCamera TaskCancelClick", "wait 0.02");
        }
    }

    [Fact]
    public void ATruckRolledOverEndsInTheFailedPanelAndAnInterstitial()
    {
        StartLevel(2);
        // A 180 degree turn about z puts the truck on its roof.
        Play("turn Snow_Plow_3 0 0 180", "wait 0.02");
        Assert.Equal(123456, PlayerPrefs.GetInt("GameOver"));
        // The failed panel is still hidden at 1.42 s and shown by 1.62 s.
        Play("wait 1.4");
        Assert.False(Area.LevelFailed.enabled);
        Play("wait 0.2");
        Assert.True(Area.LevelFailed.enabled);
        Assert.Contains("Ad shown: interstitial", Play("wait 0.6"));
        // After the failure the countdown no longer changes.
        int time = Area.TimeS;
        Play("wait 2");
        Assert.Equal(time, Area.TimeS);
    }

    [Fact]
    public void ARoundEndsOnlyOnce()
    {
        StartLevel(2);
        // The load enters the hole twice, yet ParkingPlace and unlockLevel reach only 3, one step
        // past level 2.
        Play("ground Snow_Plow_3 TakeSnow_L2", "wait 0.02", "enter Handle_3 \"hole(1)\"", "enter Handle_3 \"hole(1)\"");
        Assert.Equal((3, 3), (PlayerPrefs.GetInt("ParkingPlace"), PlayerPrefs.GetInt("unlockLevel")));
        // Rolling over after the win must not bring up a failed panel.
        Play("turn Snow_Plow_3 0 0 180", "wait 2");
        Assert.False(Area.LevelFailed.enabled);
    }

    [Fact]
    public void NextLevelRetryRestartAndSelectLevel()
    {
        StartLevel(6);
        Play("ground Snow_Plow_6 ParkPlace_L6", "wait 0.02", "ground Snow_Plow_6 none", "click MainCamera RetryClick");
        // Retry after a win keeps ParkingPlace at 6 and level 6's truck 5.
        Assert.Equal((6, 5), (PlayerPrefs.GetInt("ParkingPlace"), PlayerPrefs.GetInt("MySnowTruck")));
        Assert.True(Area.TaskAlert.enabled);
        Assert.False(Area.LevelCompleted.enabled);
        Play("click MainCamera TaskCancelClick", "ground Snow_Plow_6 ParkPlace_L6", "wait 0.02", "ground Snow_Plow_6 none", "click MainCamera NextLevelClick");
        // Next Level moves on to level 7 and its truck 4.
        Assert.Equal((7, 4), (PlayerPrefs.GetInt("ParkingPlace"), PlayerPrefs.GetInt("MySnowTruck")));
        Play("click MainCamera TaskCancelClick", "wait 2", "click MainCamera PauseClick", "click MainCamera RestartClick");
        // Restart puts TimeS back to level 7's full 135 s even though two seconds had passed.
        Assert.Equal(135, Area.TimeS);
        Assert.False(Area.Pause.enabled);
        Assert.True(Area.TaskAlert.enabled);
        Play("click MainCamera SelectLevelClick");
        Assert.True(Area.SelectLevel.enabled);
        Assert.False(Area.PlayAreaMenu.enabled);
        // Leaving the paused game for the level select does not leave time frozen.
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LevelUpStopsAtFifteenAndUnlocksOnlyPastTheHighestOpenLevel()
    {
        StartLevel(15);
        Play("ground Snow_Plow_7 TakeSnow_L15", "wait 0.02", "ground Snow_Plow_7 ParkPlace_L15", "wait 0.02", "ground Snow_Plow_7 none");
        Assert.True(Area.LevelCompleted.enabled);
        // Finishing level 15 keeps both ParkingPlace and unlockLevel at 15.
        Assert.Equal((15, 15), (PlayerPrefs.GetInt("ParkingPlace"), PlayerPrefs.GetInt("unlockLevel")));
        Play("click MainCamera SelectLevelClick", "click MainCamera level6", "click MainCamera TaskCancelClick", "ground Snow_Plow_6 ParkPlace_L6", "wait 0.02");
        // Finishing level 6 afterwards sets ParkingPlace to 7 but leaves unlockLevel at 15, since
        // 7 is below the highest open level.
        Assert.Equal((7, 15), (PlayerPrefs.GetInt("ParkingPlace"), PlayerPrefs.GetInt("unlockLevel")));
    }

    [Fact]
    public void RollerLevelsNeedTheClayStepBeforeParkingAndTheTriggerCountsTwice()
    {
        StartLevel(3);
        Play("ground Snow_Plow_7 ParkPlace_L3", "wait 0.02", "ground Snow_Plow_7 none");
        // On a roller level, parking before the clay step does not complete it.
        Assert.False(Area.LevelCompleted.enabled);
        // The first entry into TakeSnow_L3 plays the roller text and leaves the clay shown, and
        // only the second entry hides it.
        Assert.Contains("RollerText plays animation rollartext", Play("enter Snow_Plow_7 TakeSnow_L3"));
        Assert.True(Shown("TakeSnow_L3"));
        Play("enter Snow_Plow_7 TakeSnow_L3");
        Assert.False(Shown("TakeSnow_L3"));
        Play("ground Snow_Plow_7 ParkPlace_L3", "wait 0.02");
        Assert.True(Area.LevelCompleted.enabled);
    }

    [Fact]
    public void FourWheelsStoppedOnTheClayDoTheStepThenParkingEndsTheLevel()
    {
        StartLevel(5);
        // While the truck moves at speed 5 the clay stays shown, and stopping it completes the
        // step.
        Play("ground Snow_Plow_7 TakeSnow_L5", "speed Snow_Plow_7 5", "wait 0.04");
        Assert.True(Shown("TakeSnow_L5"));
        Play("speed Snow_Plow_7 0", "wait 0.04");
        Assert.False(Shown("TakeSnow_L5"));
        Assert.Equal(0, Area.Jscript.angle);
        Play("ground Snow_Plow_7 ParkPlace_L5", "wait 0.02");
        Assert.True(Area.LevelCompleted.enabled);
        // ParkingPlace moves to 6, one past level 5.
        Assert.Equal(6, PlayerPrefs.GetInt("ParkingPlace"));
    }

    [Fact]
    public void ExcavatorLevelsNineAndElevenStartTheirHandleAndSliderStepOnParking()
    {
        StartLevel(9);
        Play("ground Snow_Plow_4 ParkPlace_L9", "wait 0.02", "ground Snow_Plow_4 none");
        Assert.NotNull(Find("Slider5"));
        Assert.NotNull(Find("Slider6"));
        // Parking on level 9 sets Jscript.angle to 90 and frees Handle_4 with a Rigidbody, without
        // completing the level.
        Assert.Equal(90, Area.Jscript.angle);
        GameObject load = Find("Handle_4");
        Assert.Null(load.transform.parent);
        Assert.NotNull(load.GetComponent<Rigidbody>());
        Assert.False(Area.LevelCompleted.enabled);
        Play("click MainCamera SelectLevelClick");
        // unlockLevel is raised directly so that level 11 can be clicked.
        PlayerPrefs.SetInt("unlockLevel", 11);
        Play("click MainCamera level11", "click MainCamera TaskCancelClick", "ground Snow_Plow_2 ParkPlace_L11", "wait 0.02");
        Assert.Equal("(1.71, -3.67, 57.21)", Area.UserCar[1].transform.position.ToString());
        Assert.NotNull(Find("Slider3"));
        // Level 11 uses truck 1, and parking it hides the steering, accelerator and brake buttons.
        Assert.False(Area.SteeringB.enabled || Area.AccB.enabled || Area.BrakeB.enabled);
        Assert.Equal((135f, 1.8f), (Area.Jscript.angle, Area.Jscript.distance));
    }

    [Fact]
    public void BucketRevealsTheLoadDropsItAndTheLoadInTheHoleEndsTheLevel()
    {
        StartLevel(11);
        // Handle_1 stays hidden until the bucket takes Snow4_L11.
        Assert.False(Shown("Handle_1"));
        Play("enter Bucket_2 Snow4_L11");
        Assert.False(Shown("Snow4_L11"));
        Assert.True(Shown("Handle_1"));
        // Dropping the bucket into the hole detaches Handle_1 and enables its collider so it can
        // meet the hole trigger itself.
        Play("enter Bucket_2 \"hole (11)\"");
        GameObject load = Find("Handle_1");
        Assert.Null(load.transform.parent);
        Assert.True(load.GetComponent<CapsuleCollider>().enabled);
        Play("enter Handle_1 \"hole (11)\"");
        Assert.True(Area.LevelCompleted.enabled);
        // 12 is one past level 11.
        Assert.Equal(12, PlayerPrefs.GetInt("ParkingPlace"));
    }

    [Fact]
    public void LevelFourteenDigsTheClayParksAndDropsItIntoTheCrack()
    {
        StartLevel(14);
        Play("ground Snow_Plow_4 TakeSnow_L14", "wait 0.02", "ground Snow_Plow_4 none");
        Assert.NotNull(Find("Slider6"));
        Assert.Equal(90, Area.Jscript.angle);
        Play("enter Bucket_4 Snow1_L14");
        Assert.True(Shown("Handle_4"));
        // Taking Snow1_L14 reveals Handle_4 and sets Jscript.angle back from 90 to 0.
        Assert.Equal(0, Area.Jscript.angle);
        Play("ground Snow_Plow_4 ParkPlace_L14", "wait 0.02");
        // Parking then detaches Handle_4 so it can fall into hole_L14.
        Assert.Null(Find("Handle_4").transform.parent);
        Play("enter Handle_4 hole_L14");
        Assert.True(Area.LevelCompleted.enabled);
    }

    [Fact]
    public void DumpTruckTipsItsLoadIntoTheHoleInLevelSeven()
    {
        // Level 9 turns truck 4's driver off; level 7 drives that truck.
        StartLevel(9);
        Play("click MainCamera PauseClick", "click MainCamera SelectLevelClick", "click MainCamera level7", "click MainCamera TaskCancelClick", "wait 0.02");
        Assert.True(Truck(4).enabled);
        // Picking level 7 re-enables Truck(4), while Handle_5's collider starts off.
        Assert.False(Find("Handle_5").GetComponent<CapsuleCollider>().enabled);
        Play("ground Snow_Plow_5 TakeSnow_L7", "wait 0.02");
        Assert.Equal("(-2.68, -2.31, -7.32)", Area.UserCar[4].transform.position.ToString());
        Assert.NotNull(Find("Slider8"));
        // Grounding on TakeSnow_L7 moves truck 4, shows Slider8 and detaches Handle_5.
        Assert.Null(Find("Handle_5").transform.parent);
        Play("enter Handle_5 hole_L7");
        // The load in hole_L7 changes the texture and shader of the hole material.
        Assert.Equal(("HoleFilled", "Unlit/Texture"), (Area.holee.mainTexture.name, Area.holee.shader.name));
        Assert.True(Area.LevelCompleted.enabled);
        Assert.Equal(8, PlayerPrefs.GetInt("ParkingPlace"));
    }

    [Fact]
    public void ClayInTheLevelOneHoleHandsOverToTheRoller()
    {
        StartLevel(1);
        Assert.False(Shown("TakeSnow_L1"));
        Play("enter r1 Snow");
        // Clay entering r1 hides Snow and h1, turns off h1's collider and shows TakeSnow_L1.
        Assert.False(Shown("Snow") || Shown("h1"));
        Assert.False(Find("h1").GetComponent<BoxCollider>().enabled);
        Assert.True(Shown("TakeSnow_L1"));
        // About a second later level 1 switches to truck 6 and moves the camera beside it.
        Play("wait 1.02");
        Assert.Equal(6, PlayerPrefs.GetInt("MySnowTruck"));
        Assert.Equal("(-0.67, -3.6, 30.1)", Area.UserCar[6].transform.position.ToString());
        Assert.Equal("(0.27, -3.2, 30.44)", Find("MainCamera").transform.position.ToString());
        Play("ground Snow_Plow_7 TakeSnow_L1", "wait 0.02", "ground Snow_Plow_7 ParkPlace_L1", "wait 0.02");
        Assert.True(Area.LevelCompleted.enabled);
    }

    [Fact]
    public void ContainerTruckCatchesTheLoadInLevelNine()
    {
        StartLevel(9);
        Assert.False(Truck(4).enabled);
        // Truck 5 hitting Handle_4 completes level 9 without the hole, after parking.
        Play("ground Snow_Plow_4 ParkPlace_L9", "wait 0.02", "hit Snow_Plow_5 Handle_4");
        Assert.True(Area.LevelCompleted.enabled);
        Assert.Equal(10, PlayerPrefs.GetInt("ParkingPlace"));
        Assert.True(Truck(4).enabled);
        // The catch also removes truck 4's SnowContainer and Handle_4's Rigidbody.
        Assert.Null(Area.UserCar[4].GetComponent<SnowContainer>());
        Assert.Null(Find("Handle_4").GetComponent<Rigidbody>());
    }

    [Fact]
    public void LevelFifteenHandsTheCaughtLoadOverToTruckFour()
    {
        // Level 9 ended through the hole leaves its container on truck 4.
        StartLevel(9);
        Play("ground Snow_Plow_4 ParkPlace_L9", "wait 0.02", "ground Snow_Plow_4 none", "enter Handle_4 hole_L9", "click MainCamera SelectLevelClick");
        PlayerPrefs.SetInt("unlockLevel", 15);
        // On level 15, truck 5 hitting Handle_1 switches MySnowTruck to 4 at once.
        Play("click MainCamera level15", "click MainCamera TaskCancelClick", "hit Snow_Plow_5 Handle_1");
        Assert.Equal(4, PlayerPrefs.GetInt("MySnowTruck"));
        Play("wait 0.02");
        // After 0.02 s the camera sits within 1.1 of truck 4.
        Assert.True((Find("MainCamera").transform.position - Area.UserCar[4].transform.position).magnitude < 1.1f);
        Assert.True(Truck(4).enabled);
        Assert.Null(Area.UserCar[4].GetComponent<SnowContainer>());
        // Handle_1 goes back under Bucket_2 and Handle_5 shows, but the level is not completed.
        Assert.Equal("Bucket_2", Find("Handle_1").transform.parent.name);
        Assert.True(Shown("Handle_5"));
        Assert.False(Area.LevelCompleted.enabled);
    }

    [Fact]
    public void ReplayPutsDroppedLoadsAndMovedRocksBack()
    {
        StartLevel(11);
        Play("enter Bucket_2 \"hole (11)\"", "click MainCamera RestartClick");
        GameObject load = Find("Handle_1");
        // Restart puts Handle_1 back under Bucket_2 with no Rigidbody and its collider off.
        Assert.Equal("Bucket_2", load.transform.parent.name);
        Assert.Null(load.GetComponent<Rigidbody>());
        Assert.False(load.GetComponent<CapsuleCollider>().enabled);
        Play("click MainCamera SelectLevelClick", "click MainCamera level1", "turn rock 0 90 0", "click MainCamera RestartClick");
        // A rock turned on level 1 returns to zero rotation on Restart.
        Assert.Equal("(0, 0, 0)", Find("rock").transform.rotation.ToString());
    }

    [Fact]
    public void WaterEndsTheRoundAndEachFailureShowsAFreshInterstitial()
    {
        StartLevel(2);
        string said = Play("hit Snow_Plow_3 Water_L2");
        Assert.True(Area.LevelFailed.enabled);
        Assert.Equal("FAILED", Get<Animation>("FailedText").playing);
        // Water fails the round at once, and a new interstitial is loaded right after one is
        // shown.
        Assert.Contains("Ad shown: interstitial\nAd loaded: interstitial", said);
        Play("wait 2");
        // No time passed before the failure, so TimeS stays at level 2's full 65 s.
        Assert.Equal(65, Area.TimeS);
        Play("click MainCamera RestartClick", "click MainCamera TaskCancelClick");
        said = Play("hit Snow_Plow_3 Water_L2");
        // The second failure shows an interstitial again, using the one loaded after the first.
        Assert.Contains("Ad shown: interstitial\n", said);
    }

    [Fact]
    public void CameraButtonCyclesTheFrontCameraAndTheChaseViews()
    {
        StartLevel(2);
        Transform camera = Find("MainCamera").transform;
        Play("click MainCamera CamClick");
        // The first click switches to front camera 2 and turns MainCamera off.
        Assert.True(Area.CameraFront[2].enabled);
        Assert.False(Get<Camera>("MainCamera").enabled);
        // The next three clicks step through three chase positions, each facing the truck.
        foreach (string place in new[] { "(2.78, -3.27, 57.43)", "(2.92, -2.97, 59.66)", "(2.42, -3.27, 58.8)" })
        {
            Play("click MainCamera CamClick", "wait 0.02");
            Assert.False(Area.CameraFront[2].enabled);
            Assert.True(Get<Camera>("MainCamera").enabled);
            Assert.Equal(place, camera.position.ToString());
            Vector3 toTruck = (Area.UserCar[2].transform.position - camera.position).normalized;
            // Both vectors are compared as text, so they are rounded the same way.
            Assert.Equal(toTruck.ToString(), camera.forward.ToString());
        }
        // A fifth click wraps back to the front camera.
        Play("click MainCamera CamClick");
        Assert.True(Area.CameraFront[2].enabled);
    }

    [Fact]
    public void MovingASliderTurnsItsPartAndTheNextLevelStartPutsBothBack()
    {
        StartLevel(2);
        Transform bucket = Find("Bucket_3").transform;
        Play("ground Snow_Plow_3 TakeSnow_L2", "wait 0.02", "ground Snow_Plow_3 none", "slide Slider4 45", "wait 0.02");
        // Slider4 at 45 turns Bucket_3 45 degrees about x.
        Assert.Equal("(45, 0, 0)", bucket.localRotation.ToString());
        Play("click MainCamera RestartClick", "wait 0.02");
        // Restart removes Slider4 and sets RotationSlider[4] and the bucket back to zero.
        Assert.Null(Find("Slider4"));
        Assert.Equal(0, Get<BodyRotation>("MainCamera").RotationSlider[4].value);
        Assert.Equal("(0, 0, 0)", bucket.localRotation.ToString());
    }
}
