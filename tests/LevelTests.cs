/*
 * Drives the game through scripted commands and checks what starting a level, the countdown, time
 * running out and pausing leave in the scene and in PlayerPrefs. Each test first reaches a level
 * through LevelSelect or StartLevel. It then passes clicks and waits to Play and reads the text
 * Play returns or fields reached through Area. Waits of 1.02 s let exactly one countdown tick
 * pass.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void LevelOneStartsAndClosingItsCardStartsTheCountdown()
    {
        LevelSelect();
        Play("click MainCamera level1", "wait 0.1");
        Assert.Equal("(20.14, -3.21, 54.57)", Area.UserCar[0].transform.position.ToString());
        Assert.Equal("01 : 00", Area.timer.text);
        Assert.Equal("Drive the Truck & Fill the Crack Road with Clay!", Area.MissionText.text);
        Assert.Equal(("LevelAnim1", "LevelNo1", "MissionNo1"), (Area.LevelAnimImg.texture.name, Area.LevelNorawimg.texture.name, Area.MissionNoImg.texture.name));
        Assert.True(Area.TaskAlert.enabled);
        // Closing the task card is what starts the engine sound, found in the text Play returns.
        Assert.Contains("CarEngine plays", Play("click MainCamera TaskCancelClick"));
        Assert.False(Area.TaskAlert.enabled);
        // Just over one second takes the timer one tick, from 01 : 00 to 00 : 59.
        Play("wait 1.02");
        Assert.Equal("00 : 59", Area.timer.text);
    }

    [Fact]
    public void EveryLevelPlacesItsTruckShowsOnlyItsOwnRootsAndWaitsForTheCard()
    {
        // Tables indexed by level - 1, holding the truck index each level selects and its starting
        // time in seconds.
        int[] trucks = { 0, 2, 6, 2, 6, 5, 4, 6, 3, 6, 1, 6, 5, 3, 6 };
        int[] times = { 60, 65, 160, 140, 260, 65, 135, 135, 115, 240, 100, 280, 155, 150, 285 };
        LevelSelect(15);
        for (int level = 1; level <= 15; level++)
        {
            Play("click MainCamera level" + level, "wait 1.02");
            Assert.Equal(trucks[level - 1], PlayerPrefs.GetInt("MySnowTruck"));
            // The selected truck must not be left at z = -100.
            Assert.NotEqual(-100, Area.UserCar[trucks[level - 1]].transform.position.z);
            Assert.Equal(times[level - 1], Area.TimeS);
            // ScoreL is twice the starting time except on two levels: level 10 gives 240 * 2 + 20
            // = 500 and level 15 gives 285 * 2 - 40 = 530.
            Assert.Equal(times[level - 1] * 2 + (level == 10 ? 20 : level == 15 ? -40 : 0), Area.ScoreL);
            Assert.Equal(123, PlayerPrefs.GetInt("GameOver"));
            // Only the level's own LevelRB and LevelPP entries are active, and the other 14 of
            // each are off.
            for (int n = 1; n <= 15; n++)
            {
                Assert.Equal(n == level, Area.LevelRB[n - 1].gameObject.activeSelf);
                Assert.Equal(n == level, Area.LevelPP[n - 1].gameObject.activeSelf);
            }
            // Truck 5 plays a different engine source from every other truck.
            string engine = trucks[level - 1] == 5 ? "CarEngineSound plays" : "CarEngine plays";
            Assert.Contains(engine, Play("click MainCamera TaskCancelClick"));
            Assert.Equal(1, Time.timeScale);
            // Going back to the level select lets the next pass click the next level button.
            Play("click MainCamera SelectLevelClick");
        }
    }

    [Fact]
    public void TimeUpShowsTimesUpThenTheFailedPanelAndAnInterstitial()
    {
        StartLevel(1);
        // 59.96 s stays just short of level 1's 60 s, and the next 0.04 s reaches it.
        Play("wait 59.96");
        Assert.False(Area.TimesUp.enabled);
        Play("wait 0.04");
        Assert.True(Area.TimesUp.enabled);
        Assert.False(Area.PlayAreaMenu.enabled);
        // Times up shows for one second before the failed panel replaces it.
        Play("wait 1");
        Assert.False(Area.TimesUp.enabled);
        Assert.True(Area.LevelFailed.enabled);
        Assert.Equal("FAILED", Get<Animation>("FailedText").playing);
        Assert.False(Get<AudioSource>("CarEngine").isPlaying);
        Assert.Contains("Ad shown: interstitial", Play("wait 0.5"));
        Assert.False(Get<GameOver>("MainCamera").enabled);
        // GameOver moves from 123 during play to 123456 once the round is lost.
        Assert.Equal(123456, PlayerPrefs.GetInt("GameOver"));
        Play("wait 2");
        // The countdown stays at zero after time is up.
        Assert.Equal(0, Area.TimeS);
    }

    [Fact]
    public void PauseStopsTheCountdownAndResumeStartsItAgain()
    {
        StartLevel(1);
        // Two seconds of play bring TimeS from 60 to 58 before the pause.
        Play("wait 2", "click MainCamera PauseClick");
        Assert.True(Area.Pause.enabled);
        Assert.False(Get<AudioSource>("CarEngine").isPlaying);
        Play("wait 3");
        // Three paused seconds leave TimeS unchanged at 58.
        Assert.Equal(58, Area.TimeS);
        Play("click MainCamera ResumeClick", "wait 1.02");
        Assert.False(Area.Pause.enabled);
        Assert.True(Get<AudioSource>("CarEngine").isPlaying);
        // One tick after resuming gives 57.
        Assert.Equal(57, Area.TimeS);
    }
}
