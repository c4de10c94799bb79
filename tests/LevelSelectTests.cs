/*
 * Checks the level select screen that the menu's Play opens, starting each test with no saved
 * prefs: locks, stars and best times read from PlayerPrefs, a click on a locked level, the page
 * arrows' slide and lockout, the back and home buttons, and the rate dialog's links.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : GameTest
{
    [Fact]
    public void FirstStartOpensLevelsOneAndTwo()
    {
        Play("click Menu Play", "wait 0.02");
        // locks[i] is level i+1: with nothing saved levels 1 and 2 are open, and unlockLevel 4 in
        // the next test opens through locks[3].
        Assert.False(Area.locks[0].enabled);
        Assert.False(Area.locks[1].enabled);
        Assert.True(Area.locks[2].enabled);
        Assert.Equal("Stars0", Area.StarsC[1].texture.name);
        Assert.Equal("00:00", Area.LowestTime[1].text);
        Assert.Equal("", Area.LowestTime[2].text);
    }

    [Fact]
    public void SavedProgressShowsLocksStarsAndBestTimesAsMinutesAndSeconds()
    {
        PlayerPrefs.SetInt("123456", 100);
        PlayerPrefs.SetInt("unlockLevel", 4);
        PlayerPrefs.SetInt("StarScore3", 2);
        // Keys ending in 3 show in index 2, and 125 s is shown as 02:05, two minutes and five
        // seconds.
        PlayerPrefs.SetInt("LowestTime3", 125);
        Play("click Menu Play", "wait 0.02");
        Assert.False(Area.locks[3].enabled);
        Assert.True(Area.locks[4].enabled);
        Assert.Equal("Stars2", Area.StarsC[2].texture.name);
        Assert.Equal("02:05", Area.LowestTime[2].text);
        Assert.Equal("", Area.LowestTime[4].text);
    }

    [Fact]
    public void LockedLevelButtonOnlyClicks()
    {
        LevelSelect(2);
        // The exact match means the locked click prints only the button sound; ParkingPlace takes
        // the level number only once unlockLevel reaches it.
        Assert.Equal("ButtonClick plays\n", Play("click MainCamera level3"));
        Assert.True(Area.SelectLevel.enabled);
        Assert.Equal(0, PlayerPrefs.GetInt("ParkingPlace"));
        PlayerPrefs.SetInt("unlockLevel", 3);
        Play("click MainCamera level3");
        Assert.Equal(3, PlayerPrefs.GetInt("ParkingPlace"));
        Assert.True(Area.TaskAlert.enabled);
    }

    [Fact]
    public void PageArrowsSlideThePagesAndAreOffForOneSecond()
    {
        LevelSelect();
        Play("click MainCamera LeftClick");
        Assert.Equal(("Panel1Left", "Panel2Left"), (Area.Panel1.playing, Area.Panel2.playing));
        Assert.False(Area.Left.interactable || Area.Right.interactable);
        // Still off at 0.96 s and back on at 1.02 s, pinning the lockout between the two.
        Play("wait 0.96");
        Assert.False(Area.Right.interactable);
        Play("wait 0.06");
        Assert.True(Area.Left.interactable && Area.Right.interactable);
        Play("click MainCamera RightClick");
        Assert.Equal(("Panel1Right", "Panel2Right"), (Area.Panel1.playing, Area.Panel2.playing));
        Play("click MainCamera LeftClick", "wait 1.02", "click MainCamera LeftClick");
        Assert.Equal("Panel1Right", Area.Panel1.playing);
    }

    [Fact]
    public void BackAndHomeGoToTheMenu()
    {
        LevelSelect();
        // A scene asked for with Application.LoadLevel is swapped in only at the end of a frame,
        // hence the wait before Find.
        Play("click MainCamera BackSelectLevelClick", "wait 0.02");
        Assert.NotNull(GameObject.Find("Menu"));
        StartLevel(2);
        Play("click MainCamera HomeClick", "wait 0.02");
        Assert.NotNull(GameObject.Find("Menu"));
    }

    [Fact]
    public void RateDialogOpensAndClosesAndTheStoreLinksOpen()
    {
        LevelSelect();
        Play("click MainCamera RateClick");
        Assert.True(Area.RateUsALert.enabled);
        // The stub's OpenURL prints the address after "OpenURL ", so the link is checked in the
        // captured console text.
        Assert.Contains("OpenURL https://store.example/game", Play("click MainCamera rateusclick"));
        Play("click MainCamera RateCancelClick");
        Assert.False(Area.RateUsALert.enabled);
        Assert.Contains("OpenURL https://store.example/developer", Play("click MainCamera moregameclick"));
    }
}
