/*
 * Checks the running round: which environment and player show, what a stand hit does to score,
 * best score, stand and ball, how the next target position is drawn, and how time-based play and
 * game over save results. Most tests enter the round through StartGame, drive it with "hit A B"
 * commands, then read texts, saved values and statics. Saved values are cleared per test, so any
 * value a test needs is set before the round starts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : GameTest
{
    static move_ball1 Ball => Obj("football").GetComponent<move_ball1>();

    [Fact]
    public void AChosenModeShowsTheSavedEnvironmentAndThePlayer()
    {
        // Set before the first frame, so the round reads environment 2, which ShownEnvironments
        // lists as home.
        PlayerPrefs.SetInt("current environment selected", 2);
        Run("frames 1");
        Assert.False(Obj("player_all_data").active);
        StartGame();
        Assert.Equal(new[] { "home" }, ShownEnvironments());
        Assert.True(Obj("player_all_data").active);
        Assert.False(Obj("mainmenu_window").active);
    }

    [Fact]
    public void AStandHitCountsMovesTheStandAndPushesTheBall()
    {
        StartGame();
        // The first hit from 0 gives 1, which beats the empty saved best, so both texts and
        // BestScore read 1.
        Run("hit football stand_3");
        Assert.Equal("Score = 1", TextOf("total_score_text"));
        Assert.Equal("Best=1", TextOf("best_score_text"));
        Assert.Equal(1, PlayerPrefs.GetInt("BestScore"));
        Assert.Equal(33, Obj("stand_3").transform.position.x);
        Assert.Equal(7, Ball.rigidbody.velocity.y);
        // Stand 3 uses the first short table, so the drawn index must be one of its four entries.
        Assert.Contains(Ball.randromnumbers, new[] { 0, 1, 2, 3 });
    }

    // The push goes from the hit stand's position (at the ball's x) toward the picked position.
    [Fact]
    public void EachStandPicksTheNextFromItsOwnShortOrLongTable()
    {
        int[][] shortTables = { new[] { 0, 1, 2, 3 }, new[] { 1, 2, 3, 5, 6 }, new[] { 2, 3, 4, 5, 6, 7 }, new[] { 2, 3, 4, 5, 6, 7 } };
        int[][] longTables = { new[] { 0, 1, 2, 3, 4, 5, 6 }, new[] { 1, 2, 3, 4, 5, 6 }, new[] { 1, 2, 4, 6 }, new[] { 1, 3, 5 } };
        // Maps stands to tables: stands 1 to 4 share table 0, 5 and 6 table 1, 7 table 2, 8 table
        // 3; stand 6 on a short press expects { 1, 2, 3, 5, 6 }.
        int[] tableOf = { 0, 0, 0, 0, 1, 1, 2, 3 };
        StartGame();
        foreach (bool isLong in new[] { false, true })
        {
            move_ball1.is_long_press = isLong;
            for (int stand = 1; stand <= 8; stand++)
            {
                SortedSet<int> picked = new SortedSet<int>();
                // A hundred draws per stand are taken as enough to reach each entry of a table of
                // at most seven.
                for (int i = 0; i < 100; i++)
                {
                    // Cleared so the force read after the hit holds this hit's push alone.
                    Ball.rigidbody.force = new Vector3();
                    Run("hit football stand_" + stand);
                    picked.Add(Ball.randromnumbers);
                    Vector3 from = Obj("position_" + stand).transform.position;
                    from.x = Ball.transform.position.x;
                    // Drawn indices count from 0 and position objects from 1, so index 3 aims at
                    // position_4.
                    Vector3 push = (Obj("position_" + (Ball.randromnumbers + 1)).transform.position - from) * 350;
                    Assert.Equal(push.x, Ball.rigidbody.force.x, 3);
                    Assert.Equal(push.y, Ball.rigidbody.force.y, 3);
                }
                // SortedSet yields items in ascending order, like the tables, so this sequence
                // check compares exact sets.
                Assert.Equal((isLong ? longTables : shortTables)[tableOf[stand - 1]], picked);
            }
        }
    }

    [Fact]
    public void AnythingButAStandChangesNothing()
    {
        StartGame();
        Ball.randromnumbers = 5;
        Run("hit football head");
        // Called with 9, outside every table, it must also leave the stored 5.
        Ball.setrandom_number(9);
        Assert.Equal(5, Ball.randromnumbers);
        Assert.Equal(0, move_ball1.your_score);
        Assert.Equal(0, Ball.rigidbody.velocity.y);
    }

    [Fact]
    public void FreeStyleSavesTheBestScoreOnlyWhenBeaten()
    {
        PlayerPrefs.SetInt("BestScore", 2);
        StartGame();
        // Two hits only tie the saved 2, so the best text keeps 2; the third makes 3 and saves it.
        Run("hit football stand_1", "hit football stand_1");
        Assert.Equal("Best=2", TextOf("best_score_text"));
        Run("hit football stand_1");
        Assert.Equal("Best=3", TextOf("best_score_text"));
        Assert.Equal(3, PlayerPrefs.GetInt("BestScore"));
    }

    [Fact]
    public void TimeBasedComparesMinutesThenSeconds()
    {
        PlayerPrefs.SetInt("minute", 1);
        Run("active playmenu_window on", "click btn_timebase", "frames 1");
        Obj("football").GetComponent<move_ball1>().gameType = "TimeBased";
        // Between this read and the 02:02 one, 6000 frames move the clock two minutes, so 3000
        // frames later the time passes the saved 01:00 and the best follows it.
        Run("frames 126");
        Assert.Equal("Time = 00:02", TextOf("total_score_text"));
        Assert.Equal("Best Time= 01:00", TextOf("best_score_text"));
        Run("frames 3000");
        Assert.Equal("Best Time= 01:02", TextOf("best_score_text"));
        Run("frames 3000");
        Assert.Equal("Time = 02:02", TextOf("total_score_text"));
        Assert.Equal("Best Time= 02:02", TextOf("best_score_text"));
        Assert.Equal(2, PlayerPrefs.GetInt("minute"));
        Assert.Equal(2, PlayerPrefs.GetInt("seconds"));
    }

    [Fact]
    public void GameOverAddsTheScoreToTheBalance()
    {
        PlayerPrefs.SetInt("total_points", 1500);
        StartGame();
        // Three stand hits give 3, added to the saved 1500 once the trigger touches the ball.
        Run("hit football stand_1", "hit football stand_2", "hit football stand_3", "hit gameover_trigger football");
        Assert.Equal(1503, PlayerPrefs.GetInt("total_points"));
        Assert.True(Obj("gameover_window").active);
        Assert.Contains("sound gameover", Output);
        Assert.Equal(3, gameover.total_score);
        Assert.Equal(1503, gameover.total_points);
        Assert.DoesNotContain("has no receiver", Output);
    }

    [Fact]
    public void ARoundEndsOnceAndSilentlyWithSoundOff()
    {
        // With this key set the round plays no gameover sound, as asserted below.
        PlayerPrefs.SetInt("is_first_time_game_star", 1);
        StartGame();
        // The second trigger hit must not add the score again, so the balance ends at 1, not 2.
        Run("hit football stand_1", "hit gameover_trigger football", "hit gameover_trigger football");
        Assert.Equal(1, PlayerPrefs.GetInt("total_points"));
        Assert.DoesNotContain("sound gameover", Output);
    }
}
