/*
 * Checks the rules behind the game's jobs one at a time: the README session replayed with a fixed
 * seed, generator tiers and the bands of jar sets they choose, how a set gets its balls, empty
 * jars and ads jar, tap gating, the level bar, discovery counting, video and rate answers,
 * interstitial pacing, money clamping, leaderboard sign-in and language choice. Most tests call
 * component methods directly after StartAgain rather than playing through the screens. Several
 * build jar sets straight from the generator's prefab arrays and wait 0.1 seconds before reading
 * the jar IDs.
 */
using System;
using System.IO;
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void The_README_example_session_plays_through_and_a_second_start_finds_it_saved()
    {
        // The README is found by walking up from the test binary's folder until a directory holds
        // README.md, so the file must exist in one of those parent folders.
        string folder = AppContext.BaseDirectory;
        while (!File.Exists(System.IO.Path.Combine(folder, "README.md"))) folder = Directory.GetParent(folder).FullName;
        string readme = File.ReadAllText(System.IO.Path.Combine(folder, "README.md"));
        // The session is the indented lines of the Example section up to the words Saved as, and
        // each line is trimmed into one Run command.
        string example = readme.Substring(readme.IndexOf("### Example"));
        string[] session = example.Substring(0, example.IndexOf("Saved as")).Split('\n')
            .Where(l => l.StartsWith("    ")).Select(l => l.Trim()).ToArray();

        // RANDOM_SEED is set only for this start, so the draws can follow the README, and then
        // cleared so later starts are not seeded.
        Environment.SetEnvironmentVariable("RANDOM_SEED", "1");
        Host.Start();
        Environment.SetEnvironmentVariable("RANDOM_SEED", null);
        Run(session);
        string printed = Printed();
        foreach (string fault in new[] { "Exception", "not found", "not clickable" }) Assert.DoesNotContain(fault, printed);
        // A count of x3 has to be printed during the session.
        Assert.Contains("COUNT \"x3\"", printed);
        Assert.Equal(2, Points.LEVEL_GAME);
        Assert.True(Find("BUTTON_START").activeInHierarchy);

        // A second start must skip the tutorial and still show level 2.
        Host.Start();
        Assert.Equal(0, Find("GRP_FIRST_TIME_IN_GAME").transform.childCount);
        Assert.Equal("2", TextOf("ACTUAL_LEVEL_GRP/LEVEL"));
    }

    /// <summary>
    /// Up to level 18 the tier follows the level alone (3 gives 1, 12 gives 4, 15 gives 6, 18 gives
    /// 7). Past 18 it climbs from the saved tier (4 to 5), and from 7 it wraps to 1.
    /// </summary>
    [Theory]
    [InlineData(1, 3, 1)]
    [InlineData(1, 6, 2)]
    [InlineData(1, 9, 3)]
    [InlineData(1, 12, 4)]
    [InlineData(1, 15, 6)]
    [InlineData(1, 18, 7)]
    [InlineData(4, 19, 5)]
    [InlineData(7, 19, 1)]
    public void Generator_tier_follows_the_level_climbs_past_18_and_wraps_past_7(int tier, int level, int next)
    {
        StartAgain(("LEVEL_GAME", level), ("LEVEL_GENERATOR", tier));
        Get<Script_Generator>("SCRIPT_GENERATOR").UPDATE_LEVEL_NUMBER();
        Assert.Equal(next, Points.LEVEL_GENERATOR);
        // After the wrap the saved value stays 7 while memory holds 1, and every other row saves
        // the new tier.
        Assert.Equal(tier == 7 ? 7 : next, PlayerPrefs.GetInt("LEVEL_GENERATOR"));
    }

    /// <summary>
    /// At level 13 the tier picks the band: 1 gives EASY, 2 and 6 MEDIUM, 3 and 5 HARD, and 4 and 7
    /// VERY_HARD.
    /// </summary>
    [Theory]
    [InlineData(1, "EASY_1")]
    [InlineData(2, "MEDIUM_1 MEDIUM_2")]
    [InlineData(3, "HARD_1 HARD_2 HARD_3")]
    [InlineData(4, "VERY_HARD_1 VERY_HARD_2 VERY_HARD_3")]
    [InlineData(5, "HARD_1 HARD_2 HARD_3")]
    [InlineData(6, "MEDIUM_1 MEDIUM_2")]
    [InlineData(7, "VERY_HARD_1 VERY_HARD_2 VERY_HARD_3")]
    public void Past_level_12_the_tier_chooses_the_band_of_jar_sets(int tier, string bands)
    {
        StartAgain(("LEVEL_GAME", 13), ("LEVEL_GENERATOR", tier));
        for (int i = 0; i < 40; i++) Get<Script_Generator>("SCRIPT_GENERATOR").PICK_JARS();
        // Each name is cut from index 4 to its last underscore, so a set part such as HARD_2_0
        // becomes HARD_2 and only the band is compared.
        string[] drawn = Find("GRP_BASE").transform.Cast<Transform>()
            .Select(t => t.name.Substring(4, t.name.LastIndexOf('_') - 4)).Distinct().OrderBy(n => n).ToArray();
        Assert.Equal(bands.Split(' '), drawn);
    }

    /// <summary>
    /// Reads a set's jar IDs in slot order: child 0 of the set holds the slots, and each slot's
    /// first child carries the jar identity.
    /// </summary>
    static int[] Ids(GameObject set) =>
        set.transform.GetChild(0).Cast<Transform>().Select(slot => slot.GetChild(0).GetComponent<Sript_Jar_Identity>().ID).ToArray();

    [Fact]
    public void Each_jar_set_hides_exactly_its_number_of_balls()
    {
        StartAgain();
        Script_Generator generator = Get<Script_Generator>("SCRIPT_GENERATOR");
        // One instance of every prefab in the four *_1_COLOR arrays is built at the origin, and
        // the wait lets each jar get its ID.
        GameObject[] sets = new[] { generator.JAR_EASY_1_COLOR, generator.JAR_MEDIUM_1_COLOR, generator.JAR_HARD_1_COLOR, generator.JAR_VERY_HARD_1_COLOR }
            .SelectMany(a => a).Select(p => GameObject.Instantiate(p, new Vector3(), Quaternion.identity)).ToArray();
        Run("wait 0.1");
        // Every non-empty jar must be a ball (ID 1), and there must be exactly NUMBER_OF_BALL of
        // them.
        foreach (GameObject set in sets)
            Assert.Equal(Enumerable.Repeat(1, set.GetComponent<Script_Jar_Random>().NUMBER_OF_BALL), Ids(set).Where(id => id != 0));
    }

    [Fact]
    public void An_ads_jar_comes_only_after_three_sets_online_among_more_than_two_jars()
    {
        StartAgain();
        GameObject prefab = Get<Script_Generator>("SCRIPT_GENERATOR").JAR_EASY_1_COLOR[0];
        // Sets the ads counter, builds one easy set, optionally detaches the third jar to leave
        // two, and returns the set's IDs sorted.
        int[] Draw(int counter, bool twoJars = false)
        {
            Points.POINT_ADS_CHARACTER = counter;
            GameObject set = GameObject.Instantiate(prefab, new Vector3(), Quaternion.identity);
            if (twoJars) set.transform.GetChild(0).GetChild(2).SetParent(null, false);
            Run("wait 0.1");
            return Ids(set).OrderBy(id => id).ToArray();
        }
        // With counter 3, online and three jars, one jar becomes the ads jar (2) and the counter
        // resets to 0. With counter 2 the set has no ads jar and the counter is left alone. With
        // only two jars there is no ads jar even at 3, yet the counter still resets.
        Assert.Equal(new[] { 0, 1, 2 }, Draw(3));
        Assert.Equal(0, Points.POINT_ADS_CHARACTER);
        Assert.Equal(new[] { 0, 0, 1 }, Draw(2));
        Assert.Equal(2, Points.POINT_ADS_CHARACTER);
        Assert.Equal(new[] { 0, 1 }, Draw(3, twoJars: true));
        Assert.Equal(0, Points.POINT_ADS_CHARACTER);
        Run("offline");
        // Offline there is no ads jar at 3 either, and the counter still resets.
        Assert.Equal(new[] { 0, 0, 1 }, Draw(3));
        Assert.Equal(0, Points.POINT_ADS_CHARACTER);
    }

    [Fact]
    public void The_joker_opens_only_an_empty_jar()
    {
        StartAgain(("LEVEL_GAME", 6));
        // The empty jar is picked at random, so twenty rounds are run. Each round clears the
        // trigger so that the next Single sees only the newly shown jar.
        for (int i = 0; i < 20; i++)
        {
            Get<Script_Jar_Random>("GRP_BASE/0").SHOW_EMPTY_BOX();
            Sript_Jar_Identity shown = Assert.Single(Jars(), j => j.GetComponent<Animator>().trigger == "DISCOVERING");
            Assert.Equal(0, shown.ID);
            shown.GetComponent<Animator>().trigger = null;
        }
    }

    [Fact]
    public void A_tap_counts_only_while_taps_are_on_and_once_a_jar()
    {
        StartAgain(("LEVEL_GAME", 6));
        ShowBalls(first: true);
        string ball = JarPath(1);
        // With taps off the tap is ignored. With taps on, a second tap on the same jar adds
        // nothing, so one ball of the two-ball set is counted.
        Options.CLICK_ON = false;
        Run("tap " + ball);
        Assert.Equal(0, Get<Script_Jar_Random>("GRP_BASE/0").POINTS_DURING_GAME);
        Options.CLICK_ON = true;
        Run("tap " + ball, "tap " + ball);
        Assert.Equal(1, Get<Script_Jar_Random>("GRP_BASE/0").POINTS_DURING_GAME);
        Assert.Equal("1/2", TextOf("NUMBER_BALLS"));
        FindBalls();
        // After the set is finished, neither the tap right after FindBalls nor the tap right after
        // pressing show balls counts on the new set.
        Run("tap " + JarPath(1));
        Run("click Canvas_UI/BUTTON_SHOW_BALLS", "tap " + JarPath(1));
        Assert.Equal(0, Get<Script_Jar_Random>("GRP_BASE/0").POINTS_DURING_GAME);
    }

    [Fact]
    public void Level_bar_marks_each_set_and_fills_with_the_sets_finished()
    {
        StartAgain();
        // At level 1, START_GAME places two separators, splitting the bar into three sets. One
        // finished set fills it to 1/3 and moves SEPARATION_NUMBER_FOLLOW to 1.
        Get<Script_UI>("Canvas_UI").START_GAME();
        Run("wait 0.1");
        Assert.Equal(2, Find("GRP_SEPARATION").transform.childCount);
        ShowBalls(first: true);
        FindBalls();
        Assert.Equal(1 / 3f, Get<Image>("Fill").fillAmount, 3);
        Assert.Equal(1, Points.SEPARATION_NUMBER_FOLLOW);
    }

    [Fact]
    public void Discovery_unlocks_first_finds_adds_repeats_skips_empty_slots_and_ends_on_the_next_level_panel()
    {
        // Flubber 2 starts unlocked with score 5, and this run found flubber 0 twice and flubber 2
        // three times.
        StartAgain(("GOT_IT_2", 1), ("SCORE_2", 5));
        int[] found = Get<Script_Characters_In_Game>("SCRIPT_IN_GAME").CHARACTERS;
        found[0] = 2;
        found[2] = 3;
        Get<Script_UI>("Canvas_UI").OPEN_DISCOVERY();
        Run("wait 0.1");
        // The first screen shows new finds: flubber 0 is unlocked with score 2 and taps stay
        // blocked.
        Assert.Equal("CELLULE_DISCOVERY", Find("RESULTS_DISCOVERY/0").name);
        Assert.Equal("x2", TextOf("RESULTS_DISCOVERY/0/2"));
        Assert.Equal((true, 2), (Characters[0].GOT_IT, Characters[0].SCORE));
        Assert.False(Options.CLICK_ON);

        // The second screen lists repeat finds as results: flubber 2's x3 is added to its score (5
        // + 3 = 8) and saved, while flubber 1 had no finds and stays locked.
        Run("touch");
        Assert.Equal("CELLULE_RESULT", Find("RESULTS_DISCOVERY/0").name);
        Assert.Equal("x3", TextOf("RESULTS_DISCOVERY/0/1"));
        Assert.Equal(8, Characters[2].SCORE);
        Assert.Equal(8, PlayerPrefs.GetInt("SCORE_2"));
        Assert.False(Characters[1].GOT_IT);

        // The last touch zeroes every found count, closes discovery and opens the next-level
        // panel.
        Run("touch");
        Assert.All(found, count => Assert.Equal(0, count));
        Assert.False(Find("Canvas_UI/DISCOVERY").activeSelf);
        Assert.True(Find("Canvas_UI/NEXT_LEVEL").activeSelf);
        Assert.Contains(FB.Events, e => e.StartsWith("FLUBBER_DISCOVERED"));
    }

    [Fact]
    public void Refusing_the_joker_closes_it_and_refusing_a_second_chance_ends_the_run()
    {
        StartAgain(("LEVEL_GAME", 3), ("POINTS", 1));
        ShowBalls(first: true);
        // Button 1/3 refuses. Refusing the joker closes the panel, keeps the joker, restores taps
        // and leaves POINT_ADS_ICON at 0.
        Run("click Canvas_UI/GRP_BONUS/JOKER", "click Canvas_UI/SECOND_CHANCE/1/3");
        Assert.False(Find("Canvas_UI/SECOND_CHANCE").activeSelf);
        Assert.True(Find("JOKER").activeSelf);
        Assert.True(Options.CLICK_ON);
        Assert.Equal(0, Points.POINT_ADS_ICON);

        GameObject canvas = GameObject.Find("Canvas_UI");
        GameObject chance = Find("Canvas_UI/SECOND_CHANCE");
        chance.SetActive(true);
        // Opening the panel through INFO_FROM_CHARACTER turns refusal into game over: the scene
        // reloads, POINTS is zeroed in memory while the saved value stays 1, and GAME_REPLAY is
        // logged.
        chance.GetComponent<Script_Second_Chance>().INFO_FROM_CHARACTER();
        Run("click Canvas_UI/SECOND_CHANCE/1/3");
        Assert.NotSame(canvas, GameObject.Find("Canvas_UI"));
        Assert.Equal(0, Points.POINTS);
        Assert.Equal(1, PlayerPrefs.GetInt("POINTS"));
        Assert.Contains("GAME_REPLAY", FB.Events);
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void A_skipped_or_failed_video_changes_nothing(ShowResult result)
    {
        StartAgain(("LEVEL_GAME", 3));
        ShowBalls(first: true);
        // Sets the outcome of the next video, so the accept click below gets a skipped or failed
        // result.
        Advertisement.NextResult = result;
        Run("click Canvas_UI/GRP_BONUS/JOKER", "click Canvas_UI/SECOND_CHANCE/1/2");
        // Nothing moves: the panel stays open, the joker stays, taps stay blocked and no jar is
        // revealed.
        Assert.True(Find("Canvas_UI/SECOND_CHANCE").activeSelf);
        Assert.True(Find("JOKER").activeSelf);
        Assert.False(Options.CLICK_ON);
        Assert.DoesNotContain(Jars(), j => j.GetComponent<Animator>().trigger == "DISCOVERING");
    }

    [Fact]
    public void The_interstitial_shows_at_every_fourth_level_up_and_replay()
    {
        StartAgain();
        Script_Unity_Ads ads = Get<Script_Unity_Ads>("SCRIPT_ADS");
        foreach (Action call in new Action[] { ads.SHOW_ADS_FROM_LEVEL, ads.SHOW_ADS_FROM_BUTTON })
        {
            Printed();
            // Over eight calls of each entry point the video plays only on calls 4 and 8, which
            // gives four interstitial events in all.
            for (int i = 1; i <= 8; i++)
            {
                call();
                Assert.Equal(i % 4 == 0, Printed().Contains("unity ads: video"));
            }
        }
        Assert.Equal(4, FB.Events.Count(e => e == "ADS_INTERSTITIAL"));
    }

    [Fact]
    public void Level_3_brings_the_greyed_joker_and_offline_level_ups_ask_no_rating()
    {
        StartAgain(("LEVEL_GAME", 2), ("POINTS", 2));
        ShowBalls(first: true);
        FindBalls();
        // Reaching level 3 shows the joker disabled and dimmed to alpha 60/255.
        Assert.True(Find("JOKER").activeSelf);
        Assert.False(Get<Button>("JOKER").enabled);
        Assert.Equal(60 / 255f, Get<Image>("JOKER").color.a, 3);

        StartAgain(("LEVEL_GAME", 5), ("POINTS", 2));
        ShowBalls(first: true);
        // Going offline before the level up to 6 keeps the rate panel closed, although online that
        // level up shows it, as the next test relies on.
        Run("offline");
        FindBalls();
        Assert.Equal(6, Points.LEVEL_GAME);
        Assert.False(Find("Canvas_UI/RATE").activeSelf);
    }

    [Fact]
    public void Rate_no_closes_the_panel_and_after_yes_it_is_never_asked_again()
    {
        StartAgain(("LEVEL_GAME", 5), ("POINTS", 2));
        ShowBalls(first: true);
        FindBalls();
        // Button 1/2 refuses: it closes the panel, logs RATE_NO and leaves RATE at 0, so the
        // question can come back.
        Run("click Canvas_UI/RATE/1/2");
        Assert.False(Find("Canvas_UI/RATE").activeSelf);
        Assert.Contains("RATE_NO", FB.Events);
        Assert.Equal(0, PlayerPrefs.GetInt("RATE"));

        // With RATE saved as 1, the level up to 7 brings no panel.
        StartAgain(("LEVEL_GAME", 6), ("POINTS", 2), ("RATE", 1));
        ShowBalls(first: true);
        FindBalls();
        Assert.Equal(7, Points.LEVEL_GAME);
        Assert.False(Find("Canvas_UI/RATE").activeSelf);
    }

    [Fact]
    public void Money_is_never_shown_below_zero()
    {
        StartAgain();
        Script_Money money = Get<Script_Money>("SCRIPT_MONEY");
        money.MONEY_POINTS = -5;
        // UPDATE_VALUE clamps a negative total to 0 before it shows it.
        money.UPDATE_VALUE();
        Assert.Equal(0, money.MONEY_POINTS);
        Assert.Equal("0", TextOf("MONEY_TOTAL"));
    }

    [Fact]
    public void Scores_posted_while_signed_out_sign_in_again_and_post_only_on_success()
    {
        Social.SignInSucceeds = false;
        StartAgain(("LEVEL_GAME_HIGHSCORE", 3));
        Script_Leaderboard_IOS board = Get<Script_Leaderboard_IOS>("SCRIPT_LEADERBOARD");
        // While sign-in fails, GET_SCORE posts nothing. Once sign-in succeeds, the same call sets
        // loginSuccessfull and posts the saved high score 3 as best level.
        board.GET_SCORE();
        Assert.Empty(Social.Best);
        Social.SignInSucceeds = true;
        board.GET_SCORE();
        Assert.True(board.loginSuccessfull);
        Assert.Equal(3, Social.Best[GPGSIds.leaderboard_best_level]);
    }

    [Theory]
    [InlineData("fr_FR.UTF-8", "Trouve les flubbers !")]
    [InlineData("de_DE.UTF-8", "Find the flubbers!")]
    public void Texts_are_French_on_a_French_machine_and_English_on_any_other(string lang, string title)
    {
        // Only a French LANG switches the texts to French, and any other language gets English.
        Environment.SetEnvironmentVariable("LANG", lang);
        Start();
        Assert.Equal(title, TextOf("GRP_FIRST_TIME_IN_GAME/1/0/0/0"));
    }
}
