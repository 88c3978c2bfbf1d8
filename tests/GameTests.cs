using System;
using System.IO;
using System.Linq;
using com.zeljkosassets.notifications;
using LordaRio;
using SmartLocalization;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the start's scene through frames and input, on an empty PlayerPrefs file of its own.
/// </summary>
public class GameTests : IDisposable
{
    readonly StringWriter console = new StringWriter();
    readonly TextWriter standardOutput = Console.Out;
    GameScene scene;

    public GameTests()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        UnityEngine.Random.InitState(1);
        Console.SetOut(console);
    }

    public void Dispose()
    {
        Console.SetOut(standardOutput);
        File.Delete(PlayerPrefs.path);
    }

    GameScene load(int best = 0, int todaysBest = 0)
    {
        if (best > 0)
        {
            PlayerPrefs.SetInt("HighScore", best);
        }
        if (todaysBest > 0)
        {
            PlayerPrefs.SetInt("DailyHighScore", todaysBest);
            PlayerPrefs.SetString("DailyHighScoreDate", DateTime.Now.ToString("yyyy-MM-dd"));
        }
        return scene = GameScene.Load();
    }

    BlockPlacer placer(int platform) => scene.platforms[platform].GetComponent<BlockPlacer>();
    string sprite() => scene.player.GetComponent<SpriteRenderer>().sprite.name;
    Rigidbody body() => scene.player.GetComponent<Rigidbody>();
    int count(string line) => console.ToString().Split('\n').Count(l => l.Trim() == line);

    void moveTo(Vector3 position)
    {
        scene.player.transform.position = position;
        Engine.Frame();
    }

    // Through the platform's score trigger from below, leaving it above its top edge.
    void cross(int platform)
    {
        Vector3 trigger = placer(platform).ScoreTrigger.transform.position;
        moveTo(new Vector3(trigger.x, trigger.y - 0.7f, -1));
        moveTo(new Vector3(trigger.x, trigger.y, -1));
        moveTo(new Vector3(trigger.x, trigger.y + 0.7f, -1));
    }

    void die()
    {
        moveTo(placer(0).TopBlock.transform.position + new Vector3(0, 0, -1));
    }

    [Fact]
    public void StartLaysOutPlatformsAndResetsWithTheCharacter()
    {
        load(best: 9, todaysBest: 4);
        Assert.Equal(new float[] { 3, 10, 17, 24 }, scene.platforms.Select(p => p.transform.position.y));
        Assert.Equal(new[] { 1, 2, 3, 4 }, scene.platforms.Select(p => p.GetComponent<BlockPlacer>().platformNum));
        Assert.Equal(-1000, placer(0).BottomBlock.transform.localPosition.y);
        Assert.Equal(1, count("***** ***** | LEVEL RESET | ***** *****"));
        Assert.Equal("idle", sprite());
        Assert.Equal(9, scene.gameManager.currentHighScore);
        Assert.Equal(4, scene.gameManager.currentDailyBest);
        Assert.True(scene.hint.gameObject.activeSelf);
        Assert.Equal("Tap left or right to hop", scene.hint.text);
    }

    [Fact]
    public void PlayHidesTheHintAndJumpsStraightUp()
    {
        load();
        scene.flow.play();
        Engine.Run(0.3f);
        Assert.False(scene.hint.gameObject.activeSelf);
        Assert.True(scene.gameManager.playing);
        Assert.Equal(0, scene.player.transform.position.x);
        Assert.True(scene.player.transform.position.y > 1);
    }

    [Fact]
    public void TapsJumpToTheirSideWhilePlaying()
    {
        load();
        Engine.Tap(100, 500);
        Assert.Equal(-0.5f, scene.player.transform.position.y);
        scene.flow.play();
        Engine.Tap(100, 500);
        Assert.True(body().velocity.x < 0);
        Engine.Tap(1000, 500);
        Assert.True(body().velocity.x > 0);
        Engine.Run(0.3f);
        float velocity = body().velocity.y;
        Engine.Tap(540, 500);
        Assert.True(body().velocity.y < velocity);
        Assert.Equal(3, count("[sound] character_jump"));
        Assert.True(scene.player.GetComponentInChildren<ParticleSystem>().isPlaying);
    }

    [Fact]
    public void SpriteFollowsTheState()
    {
        load();
        scene.flow.play();
        Engine.Frame();
        Assert.Equal("jump", sprite());
        Engine.Run(1);
        Assert.Equal("fall", sprite());
        die();
        Engine.Frame();
        Assert.Equal("dead", sprite());
    }

    [Fact]
    public void LeavingAScoreTriggerAboveScoresOnce()
    {
        load();
        scene.flow.play();
        Vector3 trigger = placer(0).ScoreTrigger.transform.position;
        moveTo(trigger + new Vector3(0, 0, -1));
        moveTo(trigger + new Vector3(0, -0.7f, -1));
        Assert.Equal(0, scene.flow.getScore());
        cross(0);
        Assert.Equal(1, scene.flow.getScore());
        Assert.False(placer(0).ScoreTrigger.activeSelf);
        Assert.Equal(1, count("[sound] character_score"));
        ScoreBurst burst = scene.platforms[0].GetComponentInChildren<ScoreBurst>();
        TileChanger.TileColors color = scene.platforms[0].GetComponent<TileChanger>().currentColor;
        Assert.All(burst.scoreLabels, l => Assert.Equal("1", l.text));
        Assert.All(burst.scoreLabels, l => Assert.Equal(burst.starBursts.Single(s => s.color == color).RGBcolor, l.color));
        Assert.Equal(1.5f, scene.camera.GetComponent<CameraFollow>().aheadOffset);
    }

    [Fact]
    public void CoinsAddTenAndHideInsideBlocks()
    {
        load();
        GameObject[] coins = Enumerable.Range(0, 4).Select(i => placer(i).Coin).Where(c => c.activeSelf).ToArray();
        scene.flow.play();
        moveTo(coins[0].transform.position + new Vector3(0, 0, -1));
        Assert.Equal(10, scene.flow.getCoins());
        Assert.Equal(1, count("[sound] coin_grab"));
        CoinDisableSelf coin = coins[0].GetComponent<CoinDisableSelf>();
        Assert.True(coin._PS.isPlaying);
        Assert.False(coin._CL.enabled || coin._SR.enabled);

        GameObject platform = coins[1].transform.parent.gameObject;
        coins[1].transform.localPosition = platform.GetComponent<BlockPlacer>().TopBlock.transform.localPosition;
        Engine.Frame();
        Assert.False(coins[1].activeSelf);
    }

    [Fact]
    public void DeathShakesAndEndsTheRunASecondLater()
    {
        load();
        scene.flow.play();
        cross(0);
        scene.camera.GetComponent<CameraFollow>().enabled = false;
        Vector3 camera = scene.camera.transform.position;
        die();
        Assert.Equal(1, count("[sound] character_death"));
        Assert.False(scene.gameManager.playing);
        Engine.Run(0.5f);
        Assert.NotEqual(0, scene.camera.transform.position.x);
        Assert.Equal("dead", sprite());
        Assert.Equal(0, SaveGameSystem.instance.getHighScore());
        Engine.Run(0.6f);
        Assert.Equal(camera.x, scene.camera.transform.position.x, 3);
        Assert.Equal(camera.y, scene.camera.transform.position.y, 3);
        Assert.Equal(1, SaveGameSystem.instance.getHighScore());
        Assert.Equal(1, SaveGameSystem.instance.getDailyHighScore());
    }

    [Fact]
    public void ClimbingMovesLowPlatformsToTheTopWithMedals()
    {
        load();
        scene.flow.play();
        cross(0);
        string[] medals = new string[4];
        for (int i = 0; i < 4; i++)
        {
            moveTo(new Vector3(5, 3 + 7 * i + 9.5f, -1));
            Assert.Equal(31 + 7 * i, scene.platforms[i].transform.position.y);
            Assert.Equal(5 + i, placer(i).platformNum);
            medals[i] = scene.platforms[i].GetComponentInChildren<ShowMedal>()._SR.sprite?.name;
        }
        Assert.True(placer(0).ScoreTrigger.activeSelf);
        Assert.Equal(new[] { "bronze", "silver", "gold", null }, medals);
    }

    [Fact]
    public void CameraFollowsUpwardOnly()
    {
        load();
        scene.flow.play();
        float highest = 0;
        for (int frame = 0; frame < 90; frame++)
        {
            Engine.Frame();
            Assert.True(scene.camera.transform.position.y >= highest);
            highest = scene.camera.transform.position.y;
        }
        Assert.True(highest > 1);
        Assert.True(scene.player.transform.position.y < highest);
    }

    [Fact]
    public void ReplayResetsTheRunAndLabelsTheBestScores()
    {
        load(best: 3, todaysBest: 2);
        scene.flow.play();
        cross(0);
        die();
        Engine.Run(1.1f);
        scene.flow.replay();
        Assert.Equal(0, scene.flow.getScore());
        Assert.True(scene.hint.gameObject.activeSelf);
        Assert.Equal(new float[] { 3, 10, 17, 24 }, scene.platforms.Select(p => p.transform.position.y));
        Assert.Equal(new[] { 1, 2, 3, 4 }, scene.platforms.Select(p => p.GetComponent<BlockPlacer>().platformNum));
        Assert.Equal(new[] { "", "TODAY'S BEST", "HIGHSCORE", "" }, scene.platforms.Select(p => p.GetComponent<BlockPlacer>().highScoreText.text));
        Assert.Equal(new Vector3(0, -0.5f, -1), scene.player.transform.position);
        Assert.Equal(new Vector3(0, 0, -10), scene.camera.transform.position);
    }

    [Fact]
    public void BothBestsOnOnePlatformShowHighscore()
    {
        load(best: 2, todaysBest: 2);
        Assert.Equal(new[] { "", "HIGHSCORE", "", "" }, scene.platforms.Select(p => p.GetComponent<BlockPlacer>().highScoreText.text));
    }

    [Fact]
    public void BreakingARecordPlaysItsSoundOncePerRecord()
    {
        load(best: 2, todaysBest: 1);
        scene.flow.play();
        for (int i = 0; i < 4; i++)
        {
            cross(i);
        }
        Assert.Equal(2, count("[sound] character_break_highscore"));
        Assert.Equal(2, count("[sound] character_score"));
    }

    [Fact]
    public void ReviveBringsFallenPlatformsBackOnTopNumberedInTurn()
    {
        load();
        scene.flow.play();
        cross(0);
        die();
        Engine.Run(1.1f);
        scene.flow.revive();
        Assert.Equal(1, count("[sound] character_revive"));
        Assert.Equal("Falling Tiles Async", scene.platforms[0].GetComponent<Animator>().stateName);
        Engine.Run(1.1f);
        GameObject[] platforms = scene.platforms.OrderBy(p => p.transform.position.y).ToArray();
        Assert.Equal(new[] { 2, 3, 4, 5 }, platforms.Select(p => p.GetComponent<BlockPlacer>().platformNum));
        Assert.True(platforms[0].transform.position.y > scene.player.transform.position.y);
        Assert.True(scene.player.gameObject.activeSelf && scene.gameManager.playing);
        Assert.InRange(scene.player.transform.position.y, scene.camera.transform.position.y - 5, scene.camera.transform.position.y + 5);
    }

    [Fact]
    public void EscapeQuitsOnlyWhilePlayingOnTheFrenchPremiumStore()
    {
        load();
        Engine.Press(KeyCode.Escape);
        Assert.False(Application.quitRequested);
        scene.flow.play();
        scene.flow.configuration.storeTarget = VeltenixFlowConfiguration.StoreTarget.DEFAULT;
        Engine.Press(KeyCode.Escape);
        Assert.False(Application.quitRequested);
        scene.flow.configuration.storeTarget = VeltenixFlowConfiguration.StoreTarget.FRENCH_PREMIUM;
        Engine.Press(KeyCode.Escape);
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void SoundSwitchSilencesEverySound()
    {
        load();
        scene.flow.switchSound(false);
        scene.flow.play();
        cross(0);
        Assert.DoesNotContain("[sound]", console.ToString());
        scene.flow.switchSound(true);
        Engine.Tap(100, 500);
        Assert.Equal(1, count("[sound] character_jump"));
    }

    [Fact]
    public void LocalizedTextFollowsTheLanguage()
    {
        load();
        LanguageManager.Instance.ChangeLanguage("fr");
        Assert.Equal("Touchez à gauche ou à droite pour sauter", scene.hint.text);
        LanguageManager.Instance.ChangeLanguage("en");
        Assert.Equal("Tap left or right to hop", scene.hint.text);
    }

    [Fact]
    public void NotificationButtonHandsTheNotificationToThePlugin()
    {
        load();
        int sent = Notifier.notifications.Count;
        Engine.Tap(100, Screen.height - 50);
        Assert.Equal(sent + 1, Notifier.notifications.Count);
        Assert.Contains("Test Title: Test Label", Notifier.notifications.Last());
        Assert.Contains("will show in 5 s", console.ToString());
    }

    [Fact]
    public void TestButtonsLogTheirSide()
    {
        TEst buttons = new GameObject().AddComponent<TEst>();
        buttons.JumpLeft();
        buttons.JumpRight();
        Assert.Equal(1, count("Clicked Left"));
        Assert.Equal(1, count("Clicked Right"));
    }

    [Fact]
    public void LicenceCheckIsRefused()
    {
        string error = null;
        bool success = false;
        Action<string> onError = e => error = e;
        Action onSuccess = () => success = true;
        License.OnError += onError;
        License.OnSuccess += onSuccess;
        License.Check();
        License.OnError -= onError;
        License.OnSuccess -= onSuccess;
        Assert.NotNull(error);
        Assert.False(success);
    }

    [Fact]
    public void BestScoresAreKeptAcrossRunsRestartsAndDays()
    {
        load(best: 3, todaysBest: 1);
        scene.flow.play();
        cross(0);
        cross(1);
        die();
        Engine.Run(1.1f);
        PlayerPrefs.path = PlayerPrefs.path;
        load();
        Assert.Equal(3, scene.gameManager.currentHighScore);
        Assert.Equal(2, scene.gameManager.currentDailyBest);
        PlayerPrefs.SetString("DailyHighScoreDate", DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd"));
        Assert.Equal(0, SaveGameSystem.instance.getDailyHighScore());
        Assert.Equal(3, SaveGameSystem.instance.getHighScore());
    }
}
