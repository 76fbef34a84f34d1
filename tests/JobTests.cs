/*
 * Drives the game end to end, one test per player-facing job. Each test restarts the host,
 * sometimes with saved key and value pairs, and feeds it scripted input through Run: touches,
 * clicks, taps, waits, drags, trigger enters and exits, hits and going offline. It then checks the
 * scene tree, UI texts, animator triggers, PlayerPrefs, the analytics events in FB.Events and the
 * printed service log. ShowBalls and FindBalls move a run through showing the hidden balls and
 * then finding them. Printed returns only what was printed since its previous call, so a bare
 * Printed() call clears the log before the step being checked.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Facebook.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of DESIGN.md, played through the host's scenes.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Start_loads_the_scenes_and_the_saved_progress_and_starts_the_services()
    {
        // Seeding LEVEL_GAME with 4 lets the test tell a loaded value from a default, because both
        // the static Points.LEVEL_GAME and the level label must show 4.
        StartAgain(("LEVEL_GAME", 4));
        string printed = Printed();
        Assert.Equal(4, Points.LEVEL_GAME);
        Assert.Equal("4", TextOf("ACTUAL_LEVEL_GRP/LEVEL"));
        Assert.NotNull(GameObject.Find("CHARACTER"));
        // Each string is a line that a service prints once it has come up, so a missing line means
        // that service's start path never ran.
        foreach (string started in new[] { "This system is in English", "facebook: app activated", "unity ads: initialized", "admob: banner", "game center: signed in" })
            Assert.Contains(started, printed);
        // Any exception text in the log fails the test, even one that did not stop the scenes from
        // loading.
        Assert.DoesNotContain("Exception", printed);

        // SCRIPT_LIBRARY is looked up straight after the call, so this passes only if scene 1 is
        // already loaded when LoadSceneAsync returns.
        SceneManager.LoadSceneAsync(1);
        Assert.NotNull(GameObject.Find("SCRIPT_LIBRARY"));
    }

    [Fact]
    public void First_time_tutorial_shows_three_boards_then_the_start_screen_and_never_again()
    {
        Start();
        // Right after Start the tutorial is up and the menu button group stays inactive until the
        // last board is dismissed.
        Assert.False(Find("Canvas_UI/GRP_BUTTONS").activeSelf);
        // Each board's text sits three levels below its numbered board, hence the 0/0/0 tail on
        // these paths.
        Assert.Equal("Find the flubbers!", TextOf("GRP_FIRST_TIME_IN_GAME/1/0/0/0"));
        // A touch anywhere moves past the first two boards, but the third needs a click on the
        // board itself.
        Run("touch");
        Assert.Equal("Watch the jars, then tap the ones that hide a flubber.", TextOf("GRP_FIRST_TIME_IN_GAME/2/0/0/0"));
        Run("touch");
        Assert.Equal("Let's go", TextOf("GRP_FIRST_TIME_IN_GAME/3/0/0/0"));
        Run("click GRP_FIRST_TIME_IN_GAME/3");
        // GameObject.Find sees only active objects, so null here means the tutorial group is gone
        // or hidden.
        Assert.Null(GameObject.Find("GRP_FIRST_TIME_IN_GAME"));
        Assert.True(Find("BUTTON_START").activeInHierarchy);
        ShowBalls(first: true);

        // A second Start keeps the saved tutorial state, so the group comes back with no boards
        // and the start button shows at once.
        Start();
        Assert.Equal(0, Find("GRP_FIRST_TIME_IN_GAME").transform.childCount);
        Assert.True(Find("BUTTON_START").activeInHierarchy);
    }

    [Fact]
    public void Start_button_hides_the_buttons_and_shows_where_the_balls_are()
    {
        StartAgain();
        ShowBalls(first: true);
        // Pressing start hides the whole menu group, logs game_start, opens the ball jar and turns
        // taps on so the player can answer.
        Assert.False(Find("Canvas_UI/GRP_BUTTONS").activeSelf);
        Assert.Contains("game_start", FB.Events);
        // A jar ID of 1 marks a ball. The first set must hold exactly one such jar, and that jar's
        // sibling at child index 1 is the BLOB.
        Sript_Jar_Identity ball = Assert.Single(Jars(), j => j.ID == 1);
        Assert.Equal("OPEN", ball.GetComponent<Animator>().trigger);
        Assert.Equal("BLOB", ball.transform.parent.GetChild(1).name);
        Assert.True(Options.CLICK_ON);
    }

    [Fact]
    public void Jar_set_shuffles_then_a_found_ball_counts_and_completes_the_set()
    {
        StartAgain();
        ShowBalls(first: true);
        // The set's first child gets one of two shuffle triggers at random, so either one is
        // accepted.
        Assert.Contains(Get<Animator>("GRP_BASE/0/0").trigger, new[] { "001", "002" });
        GameObject set = Find("GRP_BASE/0");
        // This is a one-ball set, so a single tap completes it: the counter reads found over
        // needed (1/1), a +1 popup appears, and both the global points and flubber 0's found count
        // go up.
        Run("tap " + JarPath(1));
        Assert.Equal("1/1", TextOf("NUMBER_BALLS"));
        Assert.Equal("+1", TextOf("CANVAS_POINTS/0"));
        Assert.Equal(1, Points.POINTS);
        Assert.Equal(1, Get<Script_Characters_In_Game>("SCRIPT_IN_GAME").CHARACTERS[0]);
        Assert.True(Find("Canvas_UI/THUMB").activeSelf);
        // After two seconds the finished set has been replaced, so GRP_BASE holds exactly one
        // child and it is not the object captured before the tap.
        Run("wait 2");
        Assert.NotSame(set, Assert.Single(Find("GRP_BASE").transform.Cast<Transform>()).gameObject);
        Assert.True(Find("Canvas_UI/BUTTON_SHOW_BALLS").activeSelf);
    }

    [Fact]
    public void An_empty_jar_ends_the_run_and_replay_reloads_the_game()
    {
        StartAgain();
        ShowBalls(first: true);
        // Money is set in memory only, so the PlayerPrefs check below proves that game over writes
        // it out.
        Get<Script_Money>("SCRIPT_MONEY").MONEY_POINTS = 7;
        // JarPath(0) leads to an empty jar, and the 1.2 second wait covers the delay before
        // GAME_OVER appears.
        Run("tap " + JarPath(0), "wait 1.2");
        Assert.NotNull(GameObject.Find("GAME_OVER"));
        Assert.False(Options.CLICK_ON);
        Assert.Equal(7, PlayerPrefs.GetInt("MONEY_POINTS"));
        Assert.Contains("game_end", FB.Events);
        Assert.Equal("SHAKING", Get<Animator>("Main Camera").trigger);

        // The canvas is captured so the replay check can tell a reloaded scene from the same scene
        // shown again.
        GameObject canvas = GameObject.Find("Canvas_UI");
        Run("click GAME_OVER/BUTTON_REPLAY", "wait 2.5");
        Assert.Null(GameObject.Find("GAME_OVER"));
        Assert.NotSame(canvas, GameObject.Find("Canvas_UI"));
        // After the reload, one fresh set sits in GRP_BASE and the start button is back, as on a
        // first start.
        Assert.Single(Find("GRP_BASE").transform.Cast<Transform>());
        Assert.True(Find("BUTTON_START").activeInHierarchy);
    }

    [Fact]
    public void Level_up_walks_the_discovery_screen_and_moves_the_level_on()
    {
        // With POINTS seeded at 2 the run is one finished set short of a level up, so the single
        // FindBalls below takes level 1 to 2 and empties the bar.
        StartAgain(("POINTS", 2));
        ShowBalls(first: true);
        FindBalls();
        Assert.Equal(2, Points.LEVEL_GAME);
        Assert.Equal("2", TextOf("ACTUAL_LEVEL_GRP/LEVEL"));
        Assert.Equal("3", TextOf("NEXT_LEVEL_TEXT"));
        Assert.Equal(0, Get<Image>("Fill").fillAmount);
        Assert.True(Find("Canvas_UI/DISCOVERY").activeSelf);
        // Discovery lists flubber 0 as found once, and that find unlocks it both in memory and in
        // the GOT_IT_0 key.
        Assert.Equal("x1", TextOf("RESULTS_DISCOVERY/0/2"));
        Assert.True(Characters[0].GOT_IT);
        Assert.Equal(1, PlayerPrefs.GetInt("GOT_IT_0"));
        Assert.Equal(2, PlayerPrefs.GetInt("LEVEL_GAME"));
        Assert.Contains("PLAYER_LEVEL2", FB.Events);
        // Social.Best holds the last score posted for each leaderboard id, here the new level 2.
        Assert.Equal(2, Social.Best[GPGSIds.leaderboard_best_level]);

        // The touch closes discovery and opens the level-complete panel, and that panel's button
        // brings back the show-balls button for the next level.
        Run("touch");
        Assert.False(Find("Canvas_UI/DISCOVERY").activeSelf);
        Assert.Equal("Level complete!", TextOf("Canvas_UI/NEXT_LEVEL/0/1"));
        Run("click Canvas_UI/NEXT_LEVEL/1");
        Assert.False(Find("Canvas_UI/NEXT_LEVEL").activeSelf);
        Assert.True(Find("Canvas_UI/BUTTON_SHOW_BALLS").activeSelf);
    }

    /// <summary>
    /// Levels 1 to 5 draw EASY_1 sets, 6 to 8 MEDIUM_1, 9 and 10 HARD_1, and 11 and 12 VERY_HARD_1,
    /// each level from its own window of set indices.
    /// </summary>
    [Theory]
    [InlineData(1, "EASY_1_0")]
    [InlineData(2, "EASY_1_0 EASY_1_1")]
    [InlineData(3, "EASY_1_0 EASY_1_1 EASY_1_2")]
    [InlineData(4, "EASY_1_2 EASY_1_3 EASY_1_4")]
    [InlineData(5, "EASY_1_3 EASY_1_4")]
    [InlineData(6, "MEDIUM_1_0 MEDIUM_1_1")]
    [InlineData(7, "MEDIUM_1_1 MEDIUM_1_2")]
    [InlineData(8, "MEDIUM_1_1 MEDIUM_1_2 MEDIUM_1_3")]
    [InlineData(9, "HARD_1_0 HARD_1_1")]
    [InlineData(10, "HARD_1_0 HARD_1_1 HARD_1_2")]
    [InlineData(11, "VERY_HARD_1_0 VERY_HARD_1_1")]
    [InlineData(12, "VERY_HARD_1_1")]
    public void Generator_draws_the_scripted_jar_sets_of_levels_1_to_12(int level, string sets)
    {
        StartAgain(("LEVEL_GAME", level));
        // Thirty draws give every set in the level's pool a chance to appear. The assertion wants
        // the exact sorted list of distinct names, so an unlisted set and an absent set both fail.
        for (int i = 0; i < 30; i++) Get<Script_Generator>("SCRIPT_GENERATOR").PICK_JARS();
        // Substring(4) drops the first four characters of each instance name so only the set name
        // is compared. Distinct and OrderBy then turn thirty draws into a list such as EASY_1_2
        // EASY_1_3 EASY_1_4 for level 4.
        string[] drawn = Find("GRP_BASE").transform.Cast<Transform>().Select(t => t.name.Substring(4)).Distinct().OrderBy(n => n).ToArray();
        Assert.Equal(sets.Split(' '), drawn);
    }

    [Fact]
    public void Every_third_set_holds_an_ads_jar_and_the_video_gives_a_second_chance()
    {
        StartAgain();
        // The counter starts at 2 and a set built with it at 2 holds no ads jar. After the first
        // set is found, the set that replaces it must hold a jar with ID 2.
        Points.POINT_ADS_CHARACTER = 2;
        ShowBalls(first: true);
        FindBalls();
        Assert.Single(Jars(), j => j.ID == 2);
        ShowBalls();
        // Tapping the ads jar and waiting brings up the second-chance offer and blocks taps.
        Run("tap " + JarPath(2), "wait 1.2");
        Assert.Equal("Second chance?", TextOf("Canvas_UI/SECOND_CHANCE/1/1"));
        Assert.False(Options.CLICK_ON);
        // Button 1/2 accepts. With the default video result the panel closes, taps come back and
        // ADS_VIDEO is logged.
        Run("click Canvas_UI/SECOND_CHANCE/1/2");
        Assert.False(Find("Canvas_UI/SECOND_CHANCE").activeSelf);
        Assert.True(Options.CLICK_ON);
        Assert.Contains("ADS_VIDEO", FB.Events);
    }

    [Fact]
    public void Joker_video_shows_an_empty_jar()
    {
        StartAgain(("LEVEL_GAME", 3));
        // At level 3 the joker exists, but its button starts disabled and is only clicked once a
        // set is showing.
        Assert.False(Get<Button>("JOKER").enabled);
        ShowBalls(first: true);
        Run("click Canvas_UI/GRP_BONUS/JOKER");
        Assert.Equal("Show an empty jar?", TextOf("Canvas_UI/SECOND_CHANCE/1/1"));
        // Accepting plays the video and hides the joker, and exactly one jar, which must be empty,
        // gets the DISCOVERING trigger.
        Run("click Canvas_UI/SECOND_CHANCE/1/2");
        Assert.False(Find("JOKER").activeSelf);
        Sript_Jar_Identity shown = Assert.Single(Jars(), j => j.GetComponent<Animator>().trigger == "DISCOVERING");
        Assert.Equal(0, shown.ID);
        Assert.True(Options.CLICK_ON);
    }

    [Fact]
    public void Catalogue_lists_the_unlocked_flubbers_and_close_empties_it()
    {
        // Flubber 1 is unlocked with score 5, while flubber 0 has score 2 but is locked. TOTAL
        // adds both (5 + 2 = 7), but FOUND and the cell list count only unlocked flubbers, 1 of 4.
        StartAgain(("GOT_IT_1", 1), ("SCORE_1", 5), ("SCORE_0", 2));
        Run("click Canvas_UI/GRP_BUTTONS/BUTTON_CATALOGUE");
        Assert.Equal("1/4", TextOf("CATALOGUE/FOUND"));
        Assert.Equal("7", TextOf("CATALOGUE/TOTAL"));
        Transform cell = Assert.Single(Find("CATALOGUE/GRP_CELLS").transform.Cast<Transform>());
        Assert.Equal("5", TextOf("CATALOGUE/GRP_CELLS/0/0"));
        // The single cell shows score 5 and has UI_ZAP as its child at index 1.
        Assert.Equal("UI_ZAP", cell.GetChild(1).name);
        Run("click CATALOGUE/BUTTON_CLOSE");
        Assert.False(Find("CATALOGUE").activeSelf);
        // Closing the catalogue destroys its cells, so the next opening rebuilds the list from the
        // current saves.
        Assert.Equal(0, Find("CATALOGUE/GRP_CELLS").transform.childCount);
    }

    [Fact]
    public void Rate_panel_at_level_5_after_a_restart_opens_the_store_and_is_saved()
    {
        // Level 4 with POINTS 2 means the found set below reaches level 5, where the rate panel
        // opens and blocks taps.
        StartAgain(("LEVEL_GAME", 4), ("POINTS", 2));
        ShowBalls(first: true);
        FindBalls();
        Assert.Equal("Do you like the game? Rate it!", TextOf("Canvas_UI/RATE/1/0"));
        Assert.False(Options.CLICK_ON);
        Printed();
        Run("click Canvas_UI/RATE/1/1");
        // Accepting opens the store page through the printed open line.
        Assert.Contains("open: market://details?id=com.example.flubbers", Printed());
        Assert.False(Find("Canvas_UI/RATE").activeSelf);
        // RATE saved as 1 is what keeps the panel from coming back on later level ups.
        Assert.Equal(1, PlayerPrefs.GetInt("RATE"));
        Assert.Contains("RATE_YES", FB.Events);
    }

    [Fact]
    public void Sound_saved_off_is_silent_after_a_restart_and_one_press_turns_it_on()
    {
        StartAgain();
        // Turning sound off mutes AudioListener globally, and the setting must survive the
        // StartAgain below.
        Run("click Canvas_UI/GRP_BUTTONS/BUTTON_SOUND");
        Assert.Equal(0, AudioListener.volume);
        ShowBalls(first: true);

        StartAgain();
        Assert.Equal(0, AudioListener.volume);
        // An icon alpha of 60/255, checked to three decimals, is the dimmed look of the off state.
        Assert.Equal(60 / 255f, Get<Image>("BUTTON_SOUND/ICON").color.a, 3);
        Printed();
        Run("click Canvas_UI/GRP_BUTTONS/BUTTON_CATALOGUE");
        // While sound is muted, a button press must print no sound: line.
        Assert.DoesNotContain("sound:", Printed());
        Run("click Canvas_UI/GRP_BUTTONS/BUTTON_SOUND");
        // One press brings the volume back to 1 and sets Options.AUDIO.
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Options.AUDIO);
    }

    [Fact]
    public void Social_buttons_open_the_pages_only_when_online()
    {
        StartAgain();
        Printed();
        Run("click Canvas_UI/GRP_BUTTONS/BUTTON_INSTAGRAM", "click Canvas_UI/GRP_BUTTONS/BUTTON_FACEBOOK");
        string printed = Printed();
        Assert.Contains("open: https://www.instagram.com/example_studio/", printed);
        Assert.Contains("open: fb://profile/YOUR_FACEBOOK_PAGE_ID", printed);
        // Once offline, neither social button opens anything, so no open: line may follow.
        Run("offline", "click Canvas_UI/GRP_BUTTONS/BUTTON_INSTAGRAM", "click Canvas_UI/GRP_BUTTONS/BUTTON_FACEBOOK");
        Assert.DoesNotContain("open:", Printed());
    }

    [Fact]
    public void Leaderboard_button_shows_the_scores_posted_at_level_up()
    {
        StartAgain(("POINTS", 2));
        ShowBalls(first: true);
        FindBalls();
        // The scores posted at level up are still listed after this StartAgain.
        StartAgain();
        Printed();
        Run("click Canvas_UI/GRP_BUTTONS/BUTTON_LEADERBOARD");
        string printed = Printed();
        // The button prints each leaderboard id with its score: best level 2, and 1 on most
        // flubbers found from the single find.
        Assert.Contains(GPGSIds.leaderboard_best_level + ": 2", printed);
        Assert.Contains(GPGSIds.leaderboard_who_found_the_most_flubbers + ": 1", printed);
    }

    [Fact]
    public void Themes_colour_the_materials_and_bar_and_change_at_the_next_level()
    {
        StartAgain(("POINTS", 2));
        Script_Library_Themes themes = Get<Script_Library_Themes>("SCRIPT_LIBRARY");
        // Theme 0's platform colour is applied both to the platform material and to the level bar
        // fill.
        Assert.Equal(themes.MyThemes[0].PLATFORM, themes.PLATFORM.color);
        Assert.Equal(themes.MyThemes[0].PLATFORM, Get<Image>("Fill").color);
        themes.ID = 2;
        // The C key applies the colours of theme ID, here theme 2, to the materials.
        Run("key C");
        Assert.Equal(themes.MyThemes[2].MAIN_COLOR, themes.MAIN_COLOR.color);

        ShowBalls(first: true);
        FindBalls();
        Run("touch", "click Canvas_UI/NEXT_LEVEL/1");
        // A level up switches to a different theme, saves it under THEME and repaints the
        // materials with it.
        Assert.NotEqual(2, themes.ID);
        Assert.Equal(themes.ID, PlayerPrefs.GetInt("THEME"));
        Assert.Equal(themes.MyThemes[themes.ID].THIRD_COLOR, themes.THIRD_COLOR.color);
    }

    [Fact]
    public void Every_saved_value_comes_back_after_a_restart()
    {
        StartAgain();
        // Each value is set in memory only and written by the one Saving() call, so the reads
        // after Start prove the full save and load round trip.
        Points.LEVEL_GAME = 7;
        Points.LEVEL_GAME_HIGHSCORE = 9;
        Points.LEVEL_GENERATOR = 3;
        Points.POINTS = 2;
        Get<Script_Money>("SCRIPT_MONEY").MONEY_POINTS = 11;
        Get<Script_Rate>("SCRIPT_RATE").ID = 1;
        Get<Script_Library_Themes>("SCRIPT_LIBRARY").ID = 2;
        Options.AUDIO = false;
        Characters[3].GOT_IT = true;
        Characters[3].SCORE = 6;
        Get<Script_Saving>("SCRIPT_SAVING").Saving();

        Start();
        Assert.Equal((7, 9, 3, 2, true), (Points.LEVEL_GAME, Points.LEVEL_GAME_HIGHSCORE, Points.LEVEL_GENERATOR, Points.POINTS, Points.FIRST_TIME));
        // On load the generator's own LEVEL_NUMBER is also set from the saved LEVEL_GENERATOR.
        Assert.Equal(3, Get<Script_Generator>("SCRIPT_GENERATOR").LEVEL_NUMBER);
        Assert.Equal(11, Get<Script_Money>("SCRIPT_MONEY").MONEY_POINTS);
        Assert.Equal(1, Get<Script_Rate>("SCRIPT_RATE").ID);
        Assert.Equal(2, Get<Script_Library_Themes>("SCRIPT_LIBRARY").ID);
        Assert.False(Options.AUDIO);
        Assert.Equal((true, 6), (Characters[3].GOT_IT, Characters[3].SCORE));
        // Flubber 2 was never set, so it has to load as locked with score 0.
        Assert.Equal((false, 0), (Characters[2].GOT_IT, Characters[2].SCORE));
    }

    [Fact]
    public void A_diamond_adds_money_and_saves_and_the_label_shows_the_total()
    {
        StartAgain(("MONEY_POINTS", 4));
        Assert.Equal("4", TextOf("MONEY_TOTAL"));
        // The character entering the diamond's trigger adds one money (4 to 5), saves it at once,
        // refreshes the label and plays the pickup trigger.
        Run("enter DIAMOND CHARACTER");
        Assert.Equal(5, Get<Script_Money>("SCRIPT_MONEY").MONEY_POINTS);
        Assert.Equal(5, PlayerPrefs.GetInt("MONEY_POINTS"));
        Assert.Equal("5", TextOf("MONEY_TOTAL"));
        Assert.Equal("DIAMOND", Get<Animator>("DIAMOND/MODEL").trigger);
    }

    [Fact]
    public void Runner_scores_obstacles_passed_and_hit_and_item_pickups()
    {
        StartAgain();
        // An obstacle leaving through AREA_END counts as passed and plays its exit trigger.
        Run("exit AREA_END OBSTACLE");
        Assert.Equal(4, Points.LEVEL_GAME);
        Assert.Equal("EXIT", Get<Animator>("OBSTACLE/MODEL").trigger);
        // Hitting an obstacle takes LEVEL_GAME from 4 to 5, updates the label, removes the
        // obstacle, shakes the camera and spawns an FX.
        Run("hit CHARACTER OBSTACLE");
        Assert.Equal(5, Points.LEVEL_GAME);
        Assert.Equal("5", TextOf("ACTUAL_LEVEL_GRP/LEVEL"));
        Assert.Null(GameObject.Find("OBSTACLE"));
        Assert.Equal("SHAKING", Get<Animator>("Main Camera").trigger);
        Assert.NotNull(GameObject.Find("FX"));
        Run("enter GRP_ITEM/ITEM CHARACTER");
        // An item pickup leaves five children in GRP_ITEM and plays the group's exit trigger.
        Assert.Equal(5, Find("GRP_ITEM").transform.childCount);
        Assert.Equal("EXIT", Get<Animator>("GRP_ITEM").trigger);
        Assert.Equal(5, PlayerPrefs.GetInt("LEVEL_GAME"));
        // Popup texts are read in Engine.Objects() order, so the expected array also fixes the
        // order in which the popups appear there.
        string[] popups = Engine.Objects().Where(g => g.name == "CANVAS_POINTS").Select(g => g.transform.GetChild(0).GetComponent<Text>().text).ToArray();
        Assert.Equal(new[] { "+3", "+1", "+1" }, popups);
        // A diamond that leaves through AREA_END is removed as well.
        Run("exit AREA_END DIAMOND");
        Assert.Null(GameObject.Find("DIAMOND"));
    }

    [Fact]
    public void Six_pickups_fill_the_invincibility_meter_which_drains_over_its_time()
    {
        StartAgain();
        Script_Invincible meter = Get<Script_Invincible>("INVINCIBLE");
        // Five pickups leave the meter off, and the sixth one switches invincibility on.
        for (int i = 0; i < 5; i++) Run("enter GRP_ITEM/ITEM CHARACTER");
        Assert.False(meter.ActivationInvisibleMode);
        Run("enter GRP_ITEM/ITEM CHARACTER");
        Assert.True(meter.ActivationInvisibleMode);
        Assert.Equal("INVINCIBLE_ON", Get<Animator>("CHARACTER").trigger);
        Run("wait 1.5");
        // About half full at 1.5 seconds means the meter drains over about three seconds, so by
        // 3.1 seconds in all it is empty and the mode is off.
        Assert.InRange(Get<Image>("INVINCIBLE/METER").fillAmount, 0.4f, 0.6f);
        Run("wait 1.6");
        Assert.Equal(0, Get<Image>("INVINCIBLE/METER").fillAmount);
        Assert.False(meter.ActivationInvisibleMode);
        Assert.Equal("INVINCIBLE_OFF", Get<Animator>("CHARACTER").trigger);
    }

    [Fact]
    public void Character_moves_within_its_lane_and_the_camera_follows_it()
    {
        StartAgain();
        Transform character = Find("CHARACTER").transform;
        // The lane clamps z between -2 and -1.2: a drag of 108 ends at -1.3, a large positive drag
        // stops at -1.2 and a large negative one at -2.
        Run("drag 108");
        Assert.Equal(-1.3f, character.localPosition.z, 3);
        Run("drag 1000");
        Assert.Equal(-1.2f, character.localPosition.z, 3);
        Run("drag -5000");
        Assert.Equal(-2f, character.localPosition.z, 3);
        // After the character is moved to x 10, the camera follows at x 7, three units behind.
        character.localPosition = new Vector3(10, 0, -2);
        Run("wait 0.1");
        Assert.Equal(7, Find("CAMERA_RUNNER").transform.position.x);

        ShowBalls(first: true);
        // The ball in a shown jar lies at Euler angles (90, 90, -22.5).
        Vector3 ball = Find(JarPath(1)).transform.parent.GetChild(1).eulerAngles;
        Assert.Equal((90f, 90f, -22.5f), (ball.x, ball.y, ball.z));
    }

    [Fact]
    public void Runner_blocks_show_random_branches()
    {
        StartAgain();
        // Exactly one variant of the block is active, and one or two of its branches are chosen at
        // random.
        Assert.Single(Find("BLOCK").transform.Cast<Transform>(), t => t.gameObject.activeSelf);
        Assert.InRange(Find("BLOCK_BRANCHES").transform.Cast<Transform>().Count(t => t.gameObject.activeSelf), 1, 2);
    }

    [Fact]
    public void Effects_remove_themselves_when_their_particles_stop()
    {
        StartAgain();
        Run("hit CHARACTER OBSTACLE");
        Assert.NotNull(GameObject.Find("FX"));
        // The FX disappears within 1.1 seconds once its particles stop.
        Run("wait 1.1");
        Assert.Null(GameObject.Find("FX"));
    }

    [Fact]
    public void Scene_button_opens_and_closes_a_scene_with_the_click_sound()
    {
        StartAgain();
        Printed();
        // Opening and closing the scene each print one click sound.
        Run("click Canvas_UI/GRP_BONUS/BUTTON_SCENE");
        Assert.NotNull(GameObject.Find("GAME_OVER"));
        Assert.Contains("sound: CLICK", Printed());
        Run("click GAME_OVER/BUTTON_CLOSE");
        Assert.Null(GameObject.Find("GAME_OVER"));
        Assert.Contains("sound: CLICK", Printed());
    }

    [Fact]
    public void A_new_banner_comes_with_the_show_balls_button_only_after_30_seconds()
    {
        StartAgain();
        // Start shows one banner. A set finished before 30 seconds have passed brings none, but
        // after the 30 second wait the next finished set brings a new banner.
        Assert.Single(Regex.Matches(Printed(), "admob: banner"));
        ShowBalls(first: true);
        FindBalls();
        Assert.DoesNotContain("admob: banner", Printed());
        Run("wait 30");
        ShowBalls();
        FindBalls();
        Assert.Contains("admob: banner", Printed());
    }
}
