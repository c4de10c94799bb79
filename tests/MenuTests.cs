/*
 * Checks the start menu: the defaults saved on a first start, the music toggle and the PlayerPrefs
 * keys it writes, and what each menu button puts into the text Play returns. Music and MusicImage
 * look up the BGMusic source and the MusicOnOff image each time they are read.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    static AudioSource Music => Get<AudioSource>("BGMusic");

    static string MusicImage => Get<RawImage>("MusicOnOff").texture.name;

    [Fact]
    public void FirstStartSavesTheDefaultsPlaysTheMusicAndShowsTheBannerAfterATenthOfASecond()
    {
        // A fresh start stores FCheck as 50 and both sound keys as 0, the music-on state.
        Assert.Equal(50, PlayerPrefs.GetInt("FCheck"));
        Assert.Equal(0, PlayerPrefs.GetInt("sound1"));
        Assert.Equal(0, PlayerPrefs.GetInt("soundImage"));
        Assert.True(Music.isPlaying);
        Assert.Equal("MusicOn", MusicImage);
        // The two 0.06 s waits straddle 0.1 s: no ad by 0.06 s, the banner by 0.12 s.
        Assert.DoesNotContain("Ad shown", Play("wait 0.06"));
        Assert.Contains("Ad shown: banner", Play("wait 0.06"));
    }

    [Fact]
    public void SecondStartKeepsTheSavedMusicState()
    {
        Play("click Menu musicOnOff");
        // Starting the host again reads the saved keys, so the muted state from the click carries
        // over.
        Host.Start();
        Assert.False(Music.isPlaying);
        Assert.Equal("MusicOff", MusicImage);
    }

    [Fact]
    public void MusicButtonStopsTheMusicAndASecondPressPlaysItAgain()
    {
        Play("click Menu musicOnOff");
        Assert.False(Music.isPlaying);
        Assert.Equal("MusicOff", MusicImage);
        // Muting sets sound1, soundImage and allSound to 1, and unmuting clears the first two but
        // leaves allSound at 1.
        Assert.Equal((1, 1, 1), (PlayerPrefs.GetInt("sound1"), PlayerPrefs.GetInt("soundImage"), PlayerPrefs.GetInt("allSound")));
        Play("click Menu musicOnOff");
        Assert.True(Music.isPlaying);
        Assert.Equal("MusicOn", MusicImage);
        Assert.Equal((0, 0, 1), (PlayerPrefs.GetInt("sound1"), PlayerPrefs.GetInt("soundImage"), PlayerPrefs.GetInt("allSound")));
    }

    [Fact]
    public void MutedGamePlaysNoClick()
    {
        Play("click Menu musicOnOff");
        // With music off, neither the menu Play button nor the rate button plays a click.
        Assert.DoesNotContain("ButtonClick plays", Play("click Menu Play", "wait 0.02", "click MainCamera RateClick"));
    }

    [Fact]
    public void MenuButtonsClickAndDoTheirJobs()
    {
        // Exit plays the click before quitting, while the privacy button gives only its OpenURL
        // line with no click.
        Assert.Equal("ButtonClick plays\nApplication.Quit\n", Play("click Menu Exit"));
        Assert.Equal("OpenURL http://privacy.example/privacy_policy.php\n", Play("click Menu polllll"));
        Assert.Contains("OpenURL https://store.example/game", Play("click Menu rateusclick"));
        Assert.Contains("OpenURL https://store.example/developer", Play("click Menu moregameclick"));
        Assert.Contains("ButtonClick plays", Play("click Menu Play"));
        // The level select is shown only after a short wait following the Play click.
        Play("wait 0.02");
        Assert.True(Area.SelectLevel.enabled);
        Assert.False(Area.PlayAreaMenu.enabled);
    }
}
