/*
 * Drives the menu scene through Play's Menu helper and checks level selection, the level grid, the
 * help panel, store links, quitting, the ad setup of the first frame, the camera fit and the
 * background colour. LevelOver sets the highest playable level, one past it, which button sprites,
 * grid tags and load taps all follow. Host output and Engine.said are searched for the lines the
 * game prints.
 */
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    static string Sprite(int level)
    {
        // Reads the sprite name on the level button's own Image.
        return GameObject.Find("lvlbtn" + level).GetComponent<Button>().image.sprite.name;
    }

    [Fact]
    public void LevelSelectHidesHelpAndGreysButtonsPastTheHighestPlayableUpTo60()
    {
        // LevelOver 3 makes 4 the highest playable: 4 keeps the open sprite, 5 to 60 are greyed,
        // and 61 still shows open, so greying stops at 60.
        Menu(levelOver: 3);

        Assert.False(Shown("helppanel"));
        Assert.Equal("open", Sprite(4));
        Assert.Equal("disabled", Sprite(5));
        Assert.Equal("disabled", Sprite(60));
        Assert.Equal("open", Sprite(61));
    }

    [Fact]
    public void LevelGridHasANamedCellForEachLevelOpenUpToTheHighestPlayable()
    {
        Menu(levelOver: 3);

        Transform grid = GameObject.Find("grid").transform;
        // 104 cells named and labelled 1 to 104; cells 1 to 4 are tagged open and the rest locked.
        Assert.Equal(104, grid.childCount);
        for (int i = 0; i < 104; i++)
        {
            GameObject cell = grid.GetChild(i).gameObject;
            Assert.Equal((i + 1).ToString(), cell.name);
            Assert.Equal((i + 1).ToString(), cell.GetComponentInChildren<Text>().text);
            Assert.Equal(i < 4 ? "LevelOpen" : "LevelLocked", cell.tag);
        }
    }

    [Fact]
    public void ChoosingALevelLoadsItOnlyWhenPlayable()
    {
        Host host = Menu(levelOver: 3);

        // Level 5 is past 4, so its tap leaves the menu at index 0, while level 4 loads index 4.
        host.Do("tap loadlvl5");
        Assert.Equal(0, Scene());
        host.Do("tap loadlvl4");
        Assert.Equal(4, Scene());
        Assert.Equal("Level 4", Text("txtLevel"));
    }

    [Fact]
    public void PlayLoadsTheHighestPlayableLevel()
    {
        // Play loads LevelOver + 1 = 4.
        Menu(levelOver: 3).Do("tap gmenwply");

        Assert.Equal(4, Scene());
    }

    [Fact]
    public void HowToPlayShowsTheHelpPanelAndASecondTapHidesIt()
    {
        Host host = Menu();

        host.Do("tap howtoShw");
        Assert.True(Shown("helppanel"));
        host.Do("tap howtoShw");
        Assert.False(Shown("helppanel"));
    }

    [Fact]
    public void OtherAppsOpenTheirStorePages()
    {
        Host host = Menu();

        Assert.Contains("> open http://play.google.com/store/apps/details?id=com.example.quotesapp\n", host.Do("tap apldQuote"));
        Assert.Contains("> open http://play.google.com/store/apps/details?id=com.example.tactoeapp\n", host.Do("tap apldTacToe"));
    }

    [Fact]
    public void QuitEndsTheGameFromTheMenuAndFromALevel()
    {
        // Level builds a new host, which the check below shows starts with quit false until the
        // level's own quit button sets it.
        Assert.Contains("> quit\n", Menu().Do("tap gamexxte"));
        Assert.True(Engine.quit);

        Host level = Level();
        Assert.False(Engine.quit);
        Assert.Contains("> quit\n", level.Do("tap gamexxt"));
        Assert.True(Engine.quit);
    }

    [Fact]
    public void AdsSetUpResetsTheDailyCountInitialisesBothSdksAndKeepsAVideoRequested()
    {
        // Same format the game stores; a stored date of another day resets the request count from
        // 30 to 1 and stores today, while today's date keeps 30.
        string today = DateTime.Now.ToString("dd.MM.yyy");
        Host host = new Host();
        PlayerPrefs.SetString("SveDt", "01.01.2000");
        PlayerPrefs.SetInt("AdLdTms", 30);
        string shown = host.Do("wait 0");

        Assert.Equal(1, PlayerPrefs.GetInt("AdLdTms", 0));
        Assert.Equal(today, PlayerPrefs.GetString("SveDt", ""));
        Assert.Contains("> Unity Ads initialised for YOUR_UNITY_ADS_GAME_ID\n", shown);
        Assert.Contains("> Google Mobile Ads initialised for YOUR_ADMOB_APP_ID\n", shown);
        Assert.Contains("> Rewarded video ad failed to load: no ad network reached for YOUR_REWARDED_AD_UNIT_ID\n", shown);
        Assert.Contains("> banner YOUR_BANNER_AD_UNIT_ID loaded at the Top\n", shown);
        Assert.Contains("> banner YOUR_BANNER_AD_UNIT_ID shown\n", shown);

        // Showing and closing the video logs the closed event, then a new failed load as the last
        // line, so closing requests another video.
        RewardBasedVideoAd.Instance.MakeLoadedForTest(false);
        RewardBasedVideoAd.Instance.Show();
        Assert.Contains("HandleRewardBasedVideoClosed event received", Engine.said);
        Assert.Equal("Rewarded video ad failed to load: no ad network reached for YOUR_REWARDED_AD_UNIT_ID", Engine.said.Last());

        host = new Host();
        PlayerPrefs.SetString("SveDt", today);
        PlayerPrefs.SetInt("AdLdTms", 30);
        host.Do("wait 0");
        Assert.Equal(30, PlayerPrefs.GetInt("AdLdTms", 0));
    }

    [Fact]
    public void ScreenFitKeepsSize5UpToTheDesignAspectAndGrowsOnNarrowerScreens()
    {
        // 720 × 1440 is narrower than 1080 × 1280; the narrow screen gets 6.25, 1.25 times the 5
        // kept on the wider one.
        new Host(720, 1440).Do("wait 0");
        Assert.Equal(6.25f, Camera.main.orthographicSize);

        new Host(1080, 1280).Do("wait 0");
        Assert.Equal(5f, Camera.main.orthographicSize);
    }

    [Fact]
    public void BackgroundTakesOneOfTableColours1To12()
    {
        // Eleven expected colours; the eight hex digits printed after " background #" must be one
        // of them.
        string[] table = { "FFD3CEFF", "FFE5CEFF", "FFFCCEFF", "E8FFCEFF", "CEFFD9FF", "CEE3FFFF", "D6CEFFFF", "FACEFFFF", "FFCEEEFF", "FFCEDBFF", "FFCECEFF" };
        string shown = Menu().Do("wait 0");

        Assert.Contains(shown.Split(" background #")[1].Substring(0, 8), table);
    }
}
