/*
 * Plays levels through the host the way a player would and checks the level screen: the start
 * panel, the countdown, rewarded videos that add time, pause, scoring by balls, props and bonus
 * objects, and the end of a level by last ball or time up. Each test builds a fresh host through
 * Play's Level or Started below, drives it with host.Do commands (tap, wait, enter, hit, click,
 * key) and reads the scene back through Text, Shown, Score and Scene. PlayerPrefs keys carry
 * progress, attempts, time and ad counts between the game and the asserts.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static Play;

public class LevelTests
{
    /// <summary>
    /// Ball and basket colours; each is joined to "ball(Clone)" and "basket" to name a matching
    /// pair, and the six entries match the six balls a level starts with.
    /// </summary>
    static readonly string[] Colours = { "red", "blue", "pink", "orange", "green", "yellow" };

    /// <summary>Level n after a normal start.</summary>
    static Host Started(int n = 1, int levelOver = 0, int attempts = 0)
    {
        // Closing the start panel starts the countdown and lets taps count.
        Host host = Level(n, levelOver, attempts);
        host.Do("tap normlStartGme");
        return host;
    }

    static string TimeLeft()
    {
        // Takes what follows "Time Left " in the score text, e.g. "Score 100\nTime Left 02 : 02"
        // gives "02 : 02"; it throws if that label is absent.
        return Text("txtScore").Split("Time Left ")[1];
    }

    static string ScoreEveryBall(Host host)
    {
        // Enters each ball into the basket of its own colour and joins the host output of all six
        // steps so callers can search the whole run.
        return string.Concat(Colours.Select(c => host.Do("enter " + c + "ball(Clone) " + c + "basket")));
    }

    [Fact]
    public void LevelStartShowsTheLevelAttemptTotalAndBallsWithTheStartPanelUpAndTapsOff()
    {
        PlayerPrefs.SetInt("TotalScore", 70);
        Level(1, attempts: 2);

        Assert.Equal("Level 1", Text("txtLevel"));
        // Two saved attempts make this the third; the attempt line is enabled here, unlike level 2
        // below with LevelOver 3, where it is disabled.
        Assert.Equal("Level 1, attempt 3", Text("txtAttempt"));
        Assert.True(GameObject.Find("txtAttempt").GetComponent<Text>().enabled);
        Assert.Equal("Total Score 0", Text("txtHighScore"));
        Assert.Equal("Balls Left\n6", Text("txtBalls"));
        Assert.All(Colours, c => Assert.True(Shown(c + "ball(Clone)")));
        Assert.True(Shown("extndTime"));
        Assert.False(Shown("extpromoted") || Shown("gameoverobj") || Shown("gmePused") || Shown("clckMain"));
        Assert.False(GameObject.Find("txtRetry").GetComponent<Text>().enabled);

        Level(2, levelOver: 3);
        Assert.False(GameObject.Find("txtAttempt").GetComponent<Text>().enabled);
    }

    [Fact]
    public void NormalStartRunsA122SecondCountdownFromWhenThePanelCloses()
    {
        Host host = Started();

        // 122 seconds shows as 02 : 02, and two waited seconds bring it to 02 : 00.
        Assert.Equal(122, PlayerPrefs.GetInt("GameTime", 0));
        Assert.False(Shown("extndTime"));
        Assert.True(Shown("clckMain"));
        Assert.Equal("Score 100\nTime Left 02 : 02", Text("txtScore"));
        host.Do("wait 2");
        Assert.Equal("02 : 00", TimeLeft());
    }

    [Fact]
    public void ARewardedVideoWatchedToTheEndGives182Seconds()
    {
        Host host = Level();
        // A ready ad that finishes sets 182 seconds, shown as 03 : 02, and removes the offer
        // without a normal start.
        Advertisement.MakeReadyForTest(ShowResult.Finished);
        host.Do("tap shwRewdVid");

        Assert.False(Shown("extndTime"));
        Assert.Equal("03 : 02", TimeLeft());
    }

    [Fact]
    public void ASkippedOrFailedVideoGivesNothingAndNoReadyAdShowsTheRetryText()
    {
        Host host = Level();
        Advertisement.MakeReadyForTest(ShowResult.Skipped);
        host.Do("tap shwRewdVid");
        Advertisement.MakeReadyForTest(ShowResult.Failed);
        host.Do("tap shwRewdVid");
        // After a skipped and a failed video GameTime stays 1 and the offer remains; the retry
        // text is still off because each tap found an ad ready.
        Assert.Equal(1, PlayerPrefs.GetInt("GameTime", 0));
        Assert.True(Shown("extndTime"));
        Assert.False(GameObject.Find("txtRetry").GetComponent<Text>().enabled);

        // No ad is ready now, so this tap only enables the retry text.
        host.Do("tap shwRewdVid");
        Assert.True(GameObject.Find("txtRetry").GetComponent<Text>().enabled);

        // With the request count at 26 the tap goes to the second SDK: its video plays (IsLoaded
        // turns false) but the false flag gives no time, unlike the true flag in the next test.
        PlayerPrefs.SetInt("AdLdTms", 26);
        RewardBasedVideoAd.Instance.MakeLoadedForTest(false);
        host.Do("tap shwRewdVid");
        Assert.False(RewardBasedVideoAd.Instance.IsLoaded());
        Assert.Equal(1, PlayerPrefs.GetInt("GameTime", 0));
    }

    [Fact]
    public void RequestsPastThe25thGoToTheSecondAdSdk()
    {
        Host host = Level();
        RewardBasedVideoAd.Instance.MakeLoadedForTest(true);
        // No ad is ready on the first SDK, so these 25 taps only count requests; AdLdTms reaches
        // 26 while the second SDK's video stays loaded.
        for (int i = 1; i <= 25; i++)
        {
            host.Do("tap shwRewdVid");
        }
        Assert.True(RewardBasedVideoAd.Instance.IsLoaded());
        Assert.Equal(26, PlayerPrefs.GetInt("AdLdTms", 0));

        // The 26th tap uses that video, and with the true flag it sets GameTime to 182.
        host.Do("tap shwRewdVid");
        Assert.False(RewardBasedVideoAd.Instance.IsLoaded());
        Assert.Equal(182, PlayerPrefs.GetInt("GameTime", 0));
        Assert.Equal("03 : 02", TimeLeft());
    }

    [Fact]
    public void PauseFreezesTheCountdownAndContinueResumesAtTheTimeLeft()
    {
        Host host = Started();
        // 122 - 10 = 112 seconds, shown as 01 : 52.
        host.Do("wait 10");
        Assert.Equal("01 : 52", TimeLeft());

        host.Do("tap gmepsd");
        Assert.True(Shown("gmePused"));
        Assert.False(Shown("clckMain"));
        host.Do("wait 30");
        host.Do("tap gmeconti");
        Assert.False(Shown("gmePused"));
        Assert.True(Shown("clckMain"));
        Assert.Equal("01 : 52", TimeLeft());

        // Escape opens the same pause panel, and the 5 seconds waited after it do not count.
        host.Do("key escape");
        host.Do("wait 5");
        Assert.True(Shown("gmePused"));
        Assert.False(Shown("clckMain"));
        host.Do("tap gmeconti");
        Assert.Equal("01 : 52", TimeLeft());
    }

    [Fact]
    public void ABallOfTheBasketsColourOrABasketPropScores()
    {
        Host host = Started();
        GameObject red = GameObject.Find("redball(Clone)");
        // The red ball is removed, balls go 6 to 5 and score 100 to 110; the effect appears at the
        // entry point and the +10 label 0.45 higher, at y -0.65 over -1.10.
        string shown = host.Do("enter redball(Clone) redbasket");

        Assert.Equal(110, Score().myscore);
        Assert.Equal(5, Score().totbals);
        Assert.DoesNotContain(red, Engine.objects);
        Assert.Contains("> sound redbasket\n> inbasket(Clone) at (-0.11, -1.10)\n> score10(Clone) at (-0.11, -0.65)\n", shown);
        Assert.Equal(1, GameObject.Find("redbasket").GetComponent<Animator>().GetInteger("BasketColor"));

        // Moving the prop to (1, 2) puts its +20 label at (1.00, 2.45), again 0.45 above, and a
        // prop leaves the ball count at 5.
        GameObject.Find("basketprop").transform.position = new Vector3(1f, 2f, 0f);
        Assert.Contains("> score20(Clone) at (1.00, 2.45)\n", host.Do("enter basketprop bluebasket"));
        Assert.Equal(130, Score().myscore);
        Assert.Equal(5, Score().totbals);
    }

    [Fact]
    public void ABallOfAnotherColourScoresNothing()
    {
        Host host = Started();
        // A blue ball in the red basket keeps score 100 and six balls, and its miss effect sits at
        // y -1.20.
        string shown = host.Do("enter blueball(Clone) redbasket");

        Assert.Equal(100, Score().myscore);
        Assert.Equal(6, Score().totbals);
        Assert.Contains("> sound noballsnd\n> nobasket(Clone) at (-0.11, -1.20)\n", shown);
    }

    [Fact]
    public void APropCountsItsEntriesDownThenGoesTurningTheBasketToAnyColourAndRespawningABall()
    {
        Host host = Started();
        GameObject prop = GameObject.Find("basketprop");
        // The first entry leaves the prop in play; the second removes it, sets the basket's mstat
        // and animator to 7 and spawns one ball of a random colour.
        host.Do("enter basketprop redbasket");
        Assert.Contains(prop, Engine.objects);

        string shown = host.Do("enter basketprop redbasket");
        Assert.DoesNotContain(prop, Engine.objects);
        Assert.Equal(7, GameObject.Find("redbasket").GetComponent<enterbaske>().mstat);
        Assert.Equal(7, GameObject.Find("redbasket").GetComponent<Animator>().GetInteger("BasketColor"));
        Assert.Matches("> (red|blue|pink|orange|green|yellow)ball\\(Clone\\) at \\(-0.01, 0.93\\)\n", shown);
    }

    [Fact]
    public void AnAnyColourBasketTakesTwoBallsThenGoesBackToItsColour()
    {
        Host host = Started();
        // With mstat 7, blue and green each score 10 (100 to 120), mstat returns to 1 and a yellow
        // ball then scores nothing.
        GameObject.Find("redbasket").GetComponent<enterbaske>().mstat = 7;
        host.Do("enter blueball(Clone) redbasket");
        host.Do("enter greenball(Clone) redbasket");
        Assert.Equal(120, Score().myscore);
        Assert.Equal(1, GameObject.Find("redbasket").GetComponent<enterbaske>().mstat);

        host.Do("enter yellowball(Clone) redbasket");
        Assert.Equal(120, Score().myscore);
    }

    [Fact]
    public void ABonusObjectScoresEachHitAndGoesOnceItsPointsAreReached()
    {
        Host host = Started();
        GameObject bonus = GameObject.Find("bonus");
        // Each hit adds 5 (105, 110, 115); the bonus is present before every hit and gone after
        // the third.
        for (int i = 1; i <= 3; i++)
        {
            Assert.Contains(bonus, Engine.objects);
            Assert.Contains("> sound bonus\n", host.Do("hit redball(Clone) bonus"));
            Assert.Equal(100 + 5 * i, Score().myscore);
        }
        Assert.DoesNotContain(bonus, Engine.objects);

        host = Started();
        // With destaftpnts at 0, four hits leave the bonus in the scene.
        GameObject.Find("bonus").GetComponent<objctScoring>().destaftpnts = 0;
        for (int i = 1; i <= 4; i++)
        {
            host.Do("hit redball(Clone) bonus");
        }
        Assert.True(Shown("bonus"));
    }

    [Fact]
    public void AWallHitShowsAnEffectWhereTheObjectEnteredFor02Seconds()
    {
        Host host = Started();

        // The wall effect lasts 0.2 s: present at 0.16, gone 0.04 later.
        Assert.Contains("> wallbang(Clone) at (-0.11, -1.10)\n", host.Do("enter redball(Clone) wall"));
        host.Do("wait 0.16");
        Assert.True(Shown("wallbang(Clone)"));
        host.Do("wait 0.04");
        Assert.False(Shown("wallbang(Clone)"));
    }

    [Fact]
    public void ATapPlaysItsSoundAndBurstsAtTheWorldPointFor01SecondsOncePlayStarts()
    {
        Host host = Level();
        // Before the panel closes a tap plays no sound; after it, screen (600, 960) sounds and
        // bursts at world (1.56, 2.50) for 0.1 s.
        Assert.DoesNotContain("sound clckMain", host.Do("click 600 960"));

        host.Do("tap normlStartGme");
        Assert.Contains("> sound clckMain\n> explosion(Clone) at (1.56, 2.50)\n", host.Do("click 600 960"));
        host.Do("wait 0.06");
        Assert.True(Shown("explosion(Clone)"));
        host.Do("wait 0.04");
        Assert.False(Shown("explosion(Clone)"));
    }

    [Fact]
    public void TheLastBallCompletesTheLevelAndNextLevelLoadsTheNext()
    {
        PlayerPrefs.SetInt("TotalScore", 40);
        // Six balls at 10 each take the score from 100 to 160, which becomes TotalScore.
        Host host = Started(1, attempts: 3);
        string shown = ScoreEveryBall(host);

        // The default of 9 makes a missing CrntAtmpt key fail instead of reading 0.
        Assert.Equal(1, PlayerPrefs.GetInt("LevelOver", 0));
        Assert.Equal(160, PlayerPrefs.GetInt("TotalScore", 0));
        Assert.Equal(0, PlayerPrefs.GetInt("CrntAtmpt", 9));
        Assert.Equal("Next Level 2", Text("txtNxtStep"));
        Assert.True(Shown("ObjimgLvlCmplt"));
        Assert.False(Shown("ObjimgGamOvr") || Shown("clckMain"));
        Assert.Contains("> sound AudioListBckGrnd stopped\n", shown);

        host.Do("tap nextlevl");
        // Level n loads build index n, so Next Level gives 2.
        Assert.Equal(2, Scene());
    }

    [Fact]
    public void CompletingAnEarlierLevelNeverLowersLevelOver()
    {
        // Finishing level 2 keeps LevelOver at 5.
        ScoreEveryBall(Started(2, levelOver: 5));

        Assert.True(Shown("ObjimgLvlCmplt"));
        Assert.Equal(5, PlayerPrefs.GetInt("LevelOver", 0));
    }

    [Fact]
    public void TimeUpSavesTheAttemptAndOffersReplayRetryOrTheMenu()
    {
        Host host = Started();
        // At 121 seconds no game-over panel; the 122nd second ends the level and saves CrntAtmpt
        // 1.
        host.Do("wait 121");
        Assert.False(Shown("gameoverobj"));
        host.Do("wait 1");

        Assert.True(Shown("ObjimgGamOvr"));
        Assert.False(Shown("ObjimgLvlCmplt") || Shown("clckMain"));
        Assert.Equal("Replay Level 1", Text("txtNxtStep"));
        Assert.Equal(1, PlayerPrefs.GetInt("CrntAtmpt", 0));

        // Replay and retry both restart level 1 as attempt 2; the menu button loads index 0.
        host.Do("tap nextlevl");
        Assert.Equal("Level 1, attempt 2", Text("txtAttempt"));
        host.Do("tap keeptryin");
        Assert.Equal("Level 1, attempt 2", Text("txtAttempt"));
        host.Do("tap allevels");
        Assert.Equal(0, Scene());
    }

    [Fact]
    public void The25thTimedOutAttemptOffersPromotionForAWatchedVideo()
    {
        // 24 saved attempts make this the 25th, whose time-out shows promotion instead of game
        // over.
        Host host = Started(attempts: 24);
        host.Do("wait 122");
        Assert.True(Shown("extpromoted"));
        Assert.False(Shown("gameoverobj"));

        // With no ad ready the tap only enables the promotion retry text; a finished ad then loads
        // level 2, sets LevelOver 1 and resets attempts.
        host.Do("tap shwRewdVidPromot");
        Assert.True(GameObject.Find("txtRetryPromot").GetComponent<Text>().enabled);
        Advertisement.MakeReadyForTest(ShowResult.Finished);
        host.Do("tap shwRewdVidPromot");
        Assert.Equal(2, Scene());
        Assert.Equal(1, PlayerPrefs.GetInt("LevelOver", 0));
        Assert.Equal(0, PlayerPrefs.GetInt("CrntAtmpt", 9));

        // The 24th attempt ends with the normal game-over panel.
        host = Started(attempts: 23);
        host.Do("wait 122");
        Assert.True(Shown("ObjimgGamOvr"));
        Assert.False(Shown("extpromoted"));
    }
}
