// The game's four scenes as the host builds them: the objects that the scripts look up by name, tag
// and child index, with the values that Unity's inspector would hold, the buttons wired as the
// inspector would wire them, and the animation clips whose events carry the game on.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Stores each builder as a delegate under its scene index; none of them runs here.
    /// </summary>
    public static void Register()
    {
        Engine.Scenes[0] = Scene0;
        Engine.Scenes[1] = Scene1;
        Engine.Scenes[2] = Scene2;
        Engine.Scenes[3] = Scene3;
    }

    // Scene 0: the objects kept across scenes.
    static void Scene0()
    {
        // Every object made by Kept carries Script_DontDestroyItems. SCRIPT_LIBRARY holds the
        // options, themes, instances, audio, characters and level manager on one object, which the
        // scripts find by that name.
        GameObject library = Kept("SCRIPT_LIBRARY");
        library.AddComponent<Script_Options>();
        Script_Library_Themes themes = library.AddComponent<Script_Library_Themes>();
        themes.PLATFORM = new Material("PLATFORM");
        themes.MAIN_COLOR = new Material("MAIN_COLOR");
        themes.SECOND_COLOR = new Material("SECOND_COLOR");
        themes.THIRD_COLOR = new Material("THIRD_COLOR");
        // Three themes. Theme takes its colors in the order PLATFORM, MAIN_COLOR, SECOND_COLOR,
        // THIRD_COLOR, matching the four materials above.
        themes.MyThemes = new[]
        {
            Theme("PINK", new Color(1, 0, 0.48f), new Color(1, 0.8f, 0.9f), new Color(0.6f, 0, 0.3f), new Color(1, 1, 1)),
            Theme("BLUE", new Color(0, 0.5f, 1), new Color(0.8f, 0.9f, 1), new Color(0, 0.2f, 0.6f), new Color(1, 1, 0.8f)),
            Theme("GREEN", new Color(0.2f, 0.8f, 0.2f), new Color(0.85f, 1, 0.85f), new Color(0, 0.4f, 0.1f), new Color(1, 0.9f, 0.9f)),
        };

        Script_Library_Instances instances = library.AddComponent<Script_Library_Instances>();
        // The FX prefab holds a particle system, Script_FX_Destroy, and a PARTICLES child at index
        // 0 with a SpriteRenderer.
        GameObject fx = Engine.Prefab("FX");
        fx.AddComponent<ParticleSystem>();
        fx.AddComponent<Script_FX_Destroy>();
        Child("PARTICLES", fx).AddComponent<SpriteRenderer>();
        instances.InstancesFX = new List<GameObject> { fx };
        // Each popup has a single TEXT label as its child 0.
        instances.CanvasPoints = new List<GameObject> { Popup("CANVAS_POINTS"), Popup("CANVAS_DIAMOND") };
        GameObject sad = Engine.Prefab("FLUBBER_SAD");
        sad.AddComponent<Animator>();
        GameObject board = Board("BOARD");
        GameObject boardButton = Board("BOARD_BUTTON");
        boardButton.AddComponent<Button>();
        // Kept in this order: the sad flubber, the board, then the board button.
        instances.START_GAME = new[] { sad, board, boardButton };

        Script_AUDIO audio = library.AddComponent<Script_AUDIO>();
        // Five game sounds and one interface sound, each clip built with the same name as its
        // entry's NAME.
        audio.FOR_GAME = new[] { "POP", "PASS", "LOSE", "POINT", "ITEM" }
            .Select(n => new Script_AUDIO.AUDIOGAME { NAME = n, AUDIO = new AudioClip(n) }).ToArray();
        audio.FOR_UI = new[] { new Script_AUDIO.AUDIOUI { NAME = "CLICK", AUDIO = new AudioClip("CLICK") } };

        Script_Character_Library characters = library.AddComponent<Script_Character_Library>();
        characters.ADS_CHARACTER = Engine.Prefab("ADS_FLUBBER");
        // Four characters, each pairing two prefabs. The game prefab is named after the character
        // and has fixedRotation 90; the interface prefab is named "UI_" plus the name and holds an
        // Image.
        characters.CHARACTER = new[] { "BLOB", "ZAP", "PUFF", "GLOOP" }.Select(n => new Script_Character_Library.CHARACTERS
        {
            Name = n,
            GAME_CHARACTER = Flubber(n),
            UI_CHARACTER = UiFlubber(n),
        }).ToArray();
        library.AddComponent<Script_Level_Manager>().STAGE = 3;

        // With POINTS_LIMIT 3 the level bar moves in thirds and gets separation marks at 33.3 and
        // 66.7 percent.
        Kept("SCRIPT_SCORE").AddComponent<Script_Points>().POINTS_LIMIT = 3;
        Kept("SCRIPT_SAVING").AddComponent<Script_Saving>();
        Kept("SCRIPT_MONEY").AddComponent<Script_Money>();
        Kept("SCRIPT_FACEBOOK").AddComponent<Script_Facebook>();
        GameObject ads = Kept("SCRIPT_ADS");
        Script_Unity_Ads unityAds = ads.AddComponent<Script_Unity_Ads>();
        unityAds.GAMEID_IOS = "1234567";
        unityAds.GAMEID_ANDROID = "1234568";
        unityAds.Reward_VIDEO = "rewardedVideo";
        unityAds.Interstitial_VIDEO = "video";
        ads.AddComponent<Script_Admob>().ID = "ca-app-pub-3940256099942544~3347511713";
        Script_Admob_Banner banner = ads.AddComponent<Script_Admob_Banner>();
        banner.ID_IOS = "ca-app-pub-3940256099942544/2934735716";
        banner.ID_ANDROID = "ca-app-pub-3940256099942544/6300978111";

        // Every text array holds English at index 0 and French at index 1, so all arrays must keep
        // that order.
        Script_Languages languages = Kept("SCRIPT_LANGUAGE").AddComponent<Script_Languages>();
        languages.TITLE = new[] { "Find the flubbers!", "Trouve les flubbers !" };
        languages.DESCRIPTION = new[] { "Watch the jars, then tap the ones that hide a flubber.", "Regarde les pots, puis touche ceux qui cachent un flubber." };
        languages.BUTTON = new[] { "Let's go", "C'est parti" };
        languages.TAP = new[] { "Tap to play", "Touche pour jouer" };
        languages.CATALOGUE = new[] { "New flubbers", "Nouveaux flubbers" };
        languages.NEXT_LEVEL = new[] { "Level complete!", "Niveau terminé !" };
        languages.REPLAY = new[] { "Replay", "Rejouer" };
        languages.SECONDCHANCE = new[] { "Second chance?", "Deuxième chance ?" };
        languages.WATCHVIDEO = new[] { "Watch a video", "Regarder une vidéo" };
        languages.DONTWANT = new[] { "No thanks", "Non merci" };
        languages.JOKER = new[] { "Show an empty jar?", "Montrer un pot vide ?" };
        languages.RATE = new[] { "Do you like the game? Rate it!", "Tu aimes le jeu ? Note-le !" };

        Script_Rate rate = Kept("SCRIPT_RATE").AddComponent<Script_Rate>();
        rate.IOS_LINK = "itms-apps://itunes.apple.com/app/id000000000";
        rate.ANDROID_LINK = "market://details?id=com.example.flubbers";
        Script_Leaderboard_IOS leaderboard = Kept("SCRIPT_LEADERBOARD").AddComponent<Script_Leaderboard_IOS>();
        // Both leaderboard ids come from the GPGSIds constants.
        leaderboard.LeaderBoardID = GPGSIds.leaderboard_best_level;
        leaderboard.LeaderBoardID_FLUBBERS = GPGSIds.leaderboard_who_found_the_most_flubbers;
        // One counter per character, sized from the array just built, so four here.
        Kept("SCRIPT_IN_GAME").AddComponent<Script_Characters_In_Game>().CHARACTERS = new int[characters.CHARACTER.Length];
    }

    // Scene 1: the jar game and its interface.
    static void Scene1()
    {
        // Tagged MainCamera so that lookups by that tag find it.
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Animator>();
        new GameObject("SCRIPT_START_GAME").AddComponent<Script_Start_Game>();
        Script_Generator generator = new GameObject("SCRIPT_GENERATOR").AddComponent<Script_Generator>();
        generator.BASE = new GameObject("GRP_BASE");
        new GameObject("GRP_BALLS");
        // JarSets takes the balls per set, then one jar count per set. EASY_1 gives five sets of
        // 3, 3, 4, 4 and 5 jars, each with NUMBER_OF_BALL 1.
        generator.JAR_EASY_1_COLOR = JarSets("EASY_1", 1, 3, 3, 4, 4, 5);
        generator.JAR_MEDIUM_1_COLOR = JarSets("MEDIUM_1", 2, 4, 4, 5, 5);
        generator.JAR_MEDIUM_2_COLOR = JarSets("MEDIUM_2", 2, 5);
        generator.JAR_HARD_1_COLOR = JarSets("HARD_1", 3, 5, 5, 6);
        generator.JAR_HARD_2_COLOR = JarSets("HARD_2", 3, 6);
        generator.JAR_HARD_3_COLOR = JarSets("HARD_3", 3, 6);
        generator.JAR_VERY_HARD_1_COLOR = JarSets("VERY_HARD_1", 4, 6, 6);
        generator.JAR_VERY_HARD_2_COLOR = JarSets("VERY_HARD_2", 4, 6);
        generator.JAR_VERY_HARD_3_COLOR = JarSets("VERY_HARD_3", 4, 6);

        // The trailing numbers are child indexes of Canvas_UI. They follow creation order because
        // Child appends, so adding or moving a child here shifts every later index and every
        // numeric path that uses it.
        GameObject canvas = new GameObject("Canvas_UI");
        Script_UI ui = canvas.AddComponent<Script_UI>();
        Child("BACKGROUND", canvas).AddComponent<Image>();                                   // 0

        GameObject level = Child("GRP_LEVEL", canvas);                                       // 1
        GameObject actualLevel = Child("ACTUAL_LEVEL_GRP", level);
        actualLevel.AddComponent<Image>();
        Label("LEVEL", actualLevel);
        Label("NEXT_LEVEL_TEXT", level);
        // The level bar starts empty. Script_Points.START_UI sets it to POINTS / POINTS_LIMIT,
        // which is 0.67 after two of three sets.
        Image fill = Child("Fill", Child("SLIDER", level)).AddComponent<Image>();
        fill.type = Image.Type.Filled;
        fill.fillAmount = 0;
        // Empty here. UPDATE_SEPARATION_SLIDER fills it with marks and CLEAR_SEPARATION_SLIDER
        // empties it.
        Child("GRP_SEPARATION", level);

        GameObject buttons = Child("GRP_BUTTONS", canvas);                                   // 2
        // The start button's listener is a method of the Script_Button_Start_Game that StartButton
        // added to it.
        Script_Button_Start_Game start = StartButton("BUTTON_START", buttons);
        Wire(start.gameObject, start.STARTGAME);
        Wire(Child("BUTTON_CATALOGUE", buttons), ui.OPEN_CATALOGUE);
        GameObject sound = Child("BUTTON_SOUND", buttons);
        Child("ICON", sound).AddComponent<Image>();
        // The component is added first so that its TURN_SOUND can be wired; Wire then adds the
        // Button.
        Wire(sound, sound.AddComponent<Script_Button_Sound>().TURN_SOUND);
        Script_Button_Social_Network social = buttons.AddComponent<Script_Button_Social_Network>();
        Wire(Child("BUTTON_INSTAGRAM", buttons), social.BUTTON_INSTAGRAM);
        Wire(Child("BUTTON_FACEBOOK", buttons), social.BUTTON_FACEBOOK);
        GameObject leaderboard = Child("BUTTON_LEADERBOARD", buttons);
        Wire(leaderboard, leaderboard.AddComponent<Script_Button_Leaderboard>().OPEN_GAME_CENTER);

        Label("NUMBER_BALLS", Child("GRP_BALLS_COUNTER", canvas));                          // 3
        // THUMB, TUTO, NEXT_LEVEL, DISCOVERY, SECOND_CHANCE and RATE are made inactive, so show
        // lists them only once a script activates them.
        ui.THUMB = Child("THUMB", canvas, false);                                            // 4
        ui.THUMB.AddComponent<Image>();
        Label("MONEY_TOTAL", Child("GRP_MONEY", canvas));                                   // 5
        ui.TUTO = Child("TUTO", canvas, false);                                              // 6
        ui.TUTO.AddComponent<Image>();
        Script_Button_Start_Game showBalls = StartButton("BUTTON_SHOW_BALLS", canvas);      // 7
        Wire(showBalls.gameObject, showBalls.DISCOVER_JARS);
        ui.BUTTON_SHOW_BALLS = showBalls.gameObject;
        // Built active and switched off only after wiring, so it starts hidden.
        ui.BUTTON_SHOW_BALLS.SetActive(false);

        GameObject bonus = Child("GRP_BONUS", canvas);                                       // 8
        ui.JOKER = Child("JOKER", bonus);
        ui.JOKER.AddComponent<Image>();
        Wire(ui.JOKER, ui.OPEN_JOKER);
        Button_Scene openScene = Child("BUTTON_SCENE", bonus).AddComponent<Button_Scene>();
        // SCENE 3 is the game-over scene, as Register numbers the scenes.
        openScene.SCENE = 3;
        Wire(openScene.gameObject, openScene.OPEN_SCENE);
        Child("AUTOCASH", bonus);

        ui.NEXT_LEVEL = Child("NEXT_LEVEL", canvas, false);                                  // 9
        GameObject nextPanel = Child("PANEL", ui.NEXT_LEVEL);
        Child("FLUBBER_HAPPY", nextPanel).AddComponent<Animator>();
        Label("TEXT", nextPanel);
        GameObject next = Child("BUTTON_CONTINUE", ui.NEXT_LEVEL);
        // Two listeners go on one Button in this order: hide the parent, then pick a theme. The
        // theme call finds SCRIPT_LIBRARY at click time, because that object comes from scene 0
        // and is not a local of this builder.
        Wire(next, next.AddComponent<Script_tools>().HIDE_GameObject_parent);
        Wire(next, () => GameObject.Find("SCRIPT_LIBRARY").GetComponent<Script_Library_Themes>().RANDOM_COLOR());

        ui.CATALOGUE = Child("CATALOGUE", canvas);                                           // 10
        Script_Catalogue catalogue = ui.CATALOGUE.AddComponent<Script_Catalogue>();
        // The catalogue cell prefab holds a SCORE label as child 0.
        catalogue.CELLULE = Engine.Prefab("CELLULE");
        Label("SCORE", catalogue.CELLULE);
        Child("GRP_CELLS", ui.CATALOGUE);
        Wire(Child("BUTTON_CLOSE", ui.CATALOGUE), catalogue.CLOSE_CATALOGUE);
        Label("FOUND", ui.CATALOGUE);
        Label("TOTAL", ui.CATALOGUE);

        ui.DISCOVERY = Child("DISCOVERY", canvas, false);                                    // 11
        Script_Discovery discovery = ui.DISCOVERY.AddComponent<Script_Discovery>();
        // Both discovery prefabs start with a BACKGROUND child at index 0, followed by their
        // labels.
        discovery.CELLULE_DISCOVERY = Engine.Prefab("CELLULE_DISCOVERY");
        Child("BACKGROUND", discovery.CELLULE_DISCOVERY);
        Label("NEW", discovery.CELLULE_DISCOVERY);
        Label("COUNT", discovery.CELLULE_DISCOVERY);
        discovery.CELLULE_RESULT = Engine.Prefab("CELLULE_RESULT");
        Child("BACKGROUND", discovery.CELLULE_RESULT);
        Label("COUNT", discovery.CELLULE_RESULT);
        Child("RESULTS_DISCOVERY", ui.DISCOVERY);
        Label("TITLE", ui.DISCOVERY);

        ui.SECOND_CHANCE = Child("SECOND_CHANCE", canvas, false);                           // 12
        Script_Second_Chance secondChance = ui.SECOND_CHANCE.AddComponent<Script_Second_Chance>();
        Child("BACKGROUND", ui.SECOND_CHANCE);
        GameObject chancePanel = Child("PANEL", ui.SECOND_CHANCE);
        Child("ICON", chancePanel);
        Label("TEXT", chancePanel);
        // Both panel buttons get their text at child 0/0/0, and each calls its own method of the
        // one Script_Second_Chance.
        Wire(PanelButton("BUTTON_WATCH", chancePanel), secondChance.WATCH_ADS);
        Wire(PanelButton("BUTTON_DONT", chancePanel), secondChance.DONT_WANT);

        ui.RATE = Child("RATE", canvas, false);                                              // 13
        Child("BACKGROUND", ui.RATE);
        GameObject ratePanel = Child("PANEL", ui.RATE);
        Label("TEXT", ratePanel);
        GameObject yes = Child("BUTTON_YES", ratePanel);
        // Each rate button carries its own Script_Rate_Button and is wired to that component's YES
        // or NO.
        Wire(yes, yes.AddComponent<Script_Rate_Button>().YES);
        GameObject no = Child("BUTTON_NO", ratePanel);
        Wire(no, no.AddComponent<Script_Rate_Button>().NO);

        Child("GRP_FIRST_TIME_IN_GAME", canvas);                                             // 14
    }

    // Scene 2: the runner level, loaded beside scene 1.
    static void Scene2()
    {
        // Tagged Character. The obstacle below sits at the same z, 6 units along x.
        GameObject character = new GameObject("CHARACTER") { tag = "Character" };
        character.transform.localPosition = new Vector3(0, 0, -1.6f);
        character.AddComponent<Script_Character_Motion_Tactile>();
        character.AddComponent<Script_Destroy>();
        character.AddComponent<Animator>();
        character.AddComponent<Collider>();

        GameObject obstacle = new GameObject("OBSTACLE") { tag = "OBSTACLES" };
        obstacle.transform.localPosition = new Vector3(6, 0, -1.6f);
        Child("MODEL", obstacle).AddComponent<Animator>();
        GameObject diamond = new GameObject("DIAMOND") { tag = "DIAMOND" };
        diamond.AddComponent<Script_Diamond>();
        Child("MODEL", diamond).AddComponent<Animator>();
        GameObject item = new GameObject("GRP_ITEM");
        item.AddComponent<Animator>();
        // Six ITEM children share one name, so a path by name reaches only the first; use
        // GRP_ITEM/0 to GRP_ITEM/5.
        for (int i = 0; i < 6; i++) Child("ITEM", item).AddComponent<Script_Item_Plus>();
        new GameObject("AREA_END").AddComponent<Script_Destroy_Generator>();

        // The invincibility script gets the character and a Filled METER image, and
        // TimerInvincible is 3.
        Script_Invincible invincible = new GameObject("INVINCIBLE").AddComponent<Script_Invincible>();
        invincible.CHARACTER = character;
        invincible.IMAGE = Child("METER", invincible.gameObject);
        invincible.IMAGE.AddComponent<Image>().type = Image.Type.Filled;
        invincible.TimerInvincible = 3;

        Script_Block_Random block = new GameObject("BLOCK").AddComponent<Script_Block_Random>();
        block.BRANCH = Child("BRANCH", block.gameObject);
        block.BRANCH_BIG = Child("BRANCH_BIG", block.gameObject);
        block.BRANCH_LARGE = Child("BRANCH_LARGE", block.gameObject);
        Script_Block_Branch_Random branches = new GameObject("BLOCK_BRANCHES").AddComponent<Script_Block_Branch_Random>();
        branches.TIME = 2;
        // Branches named BRANCH_0 to BRANCH_3.
        for (int i = 0; i < 4; i++) Child("BRANCH_" + i, branches.gameObject);

        new GameObject("CAMERA_RUNNER").AddComponent<script_Camera_Follow_Character>().START_GAME = true;
    }

    // Scene 3: the game-over screen.
    static void Scene3()
    {
        GameObject over = new GameObject("GAME_OVER");
        GameObject replay = Child("BUTTON_REPLAY", over);
        Script_tools tools = replay.AddComponent<Script_tools>();
        // Two listeners go on the replay Button in this order. First the ad call through
        // SCRIPT_ADS, found at click time, then LEVEL_COMPLETED of the Script_tools on the button.
        Wire(replay, () => GameObject.Find("SCRIPT_ADS").GetComponent<Script_Unity_Ads>().SHOW_ADS_FROM_BUTTON());
        Wire(replay, tools.LEVEL_COMPLETED);
        Button_Scene close = Child("BUTTON_CLOSE", over).AddComponent<Button_Scene>();
        // Also scene 3, but wired to CLOSE_SCENE.
        close.SCENE = 3;
        Wire(close.gameObject, close.CLOSE_SCENE);
    }

    // A jar set: its jars in child 0 (shuffled by triggers 001 and 002), each jar in a slot where
    // BALL_INSTANTIATE puts the ball beside it.
    static GameObject[] JarSets(string name, int balls, params int[] jars)
    {
        // One prefab per jar count, named with its list index. JarSets("HARD_1", 3, 5, 5, 6) gives
        // JAR_HARD_1_0 to JAR_HARD_1_2 with 5, 5 and 6 jars, each with NUMBER_OF_BALL 3.
        return jars.Select((count, index) =>
        {
            GameObject set = Engine.Prefab("JAR_" + name + "_" + index);
            Script_Jar_Random random = set.AddComponent<Script_Jar_Random>();
            random.NUMBER_OF_BALL = balls;
            random.MAX_ANIM = 3;
            set.AddComponent<Script_tools>();
            // EXIT events as (time, name): CLICK_OFF at 0, then UPDATE_LEVEL, NEW_JAR,
            // SHOW_BUTTON_DISCOVERING and DestroyGameObject, all at 1 second and listed in that
            // order.
            set.AddComponent<Animator>().clips["EXIT"] = new[] { (0f, "CLICK_OFF"), (1f, "UPDATE_LEVEL"), (1f, "NEW_JAR"), (1f, "SHOW_BUTTON_DISCOVERING"), (1f, "DestroyGameObject") };
            GameObject container = Child("JARS", set);
            container.AddComponent<Script_tools>();
            Animator shuffle = container.AddComponent<Animator>();
            // The chained assignment makes triggers 001 and 002 share one array, so editing one
            // clip edits both.
            shuffle.clips["001"] = shuffle.clips["002"] = new[] { (0f, "CLICK_OFF"), (1.5f, "CLICK_ON") };
            for (int i = 0; i < count; i++)
            {
                // Each jar sits at JARS/SLOT_i/JAR with an identity script, a tool script and a
                // Collider.
                GameObject jar = Child("JAR", Child("SLOT_" + i, container));
                jar.AddComponent<Sript_Jar_Identity>();
                jar.AddComponent<Script_tools>();
                jar.AddComponent<Collider>();
                // OPEN fires BALL_INSTANTIATE at 0.3 seconds and ANIMATION_JAR at 1.
                jar.AddComponent<Animator>().clips["OPEN"] = new[] { (0.3f, "BALL_INSTANTIATE"), (1f, "ANIMATION_JAR") };
            }
            return set;
        }).ToArray();
    }

    static GameObject Kept(string name)
    {
        GameObject go = new GameObject(name);
        go.AddComponent<Script_DontDestroyItems>();
        return go;
    }

    /// <summary>
    /// SetParent with false keeps the local values as given and appends the child, so creation
    /// order sets child indexes. The active flag is applied after parenting.
    /// </summary>
    static GameObject Child(string name, GameObject parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform, false);
        go.SetActive(active);
        return go;
    }

    static Text Label(string name, GameObject parent) => Child(name, parent).AddComponent<Text>();

    /// <summary>
    /// Reuses an existing Button, so repeated calls stack their listeners on one button.
    /// </summary>
    static void Wire(GameObject go, UnityAction action)
    {
        (go.GetComponent<Button>() ?? go.AddComponent<Button>()).onClick.AddListener(action);
    }

    // A button with its text at child 1 / child 1, as Script_Button_Start_Game reads it.
    static Script_Button_Start_Game StartButton(string name, GameObject parent)
    {
        GameObject go = Child(name, parent);
        Child("ICON", go).AddComponent<Image>();
        GameObject group = Child("GRP_TEXT", go);
        Child("ICON", group);
        Label("TEXT", group);
        return go.AddComponent<Script_Button_Start_Game>();
    }

    // A panel button with its text at child 0 / 0 / 0, as Script_Second_Chance reads it.
    static GameObject PanelButton(string name, GameObject parent)
    {
        GameObject go = Child(name, parent);
        Label("TEXT", Child("GRP", Child("BACKGROUND", go)));
        return go;
    }

    /// <summary>
    /// Same layout as PanelButton, with TEXT at 0/0/0, but built as a prefab.
    /// </summary>
    static GameObject Board(string name)
    {
        GameObject go = Engine.Prefab(name);
        Label("TEXT", Child("GRP", Child("BACKGROUND", go)));
        return go;
    }

    static GameObject Popup(string name)
    {
        GameObject go = Engine.Prefab(name);
        Label("TEXT", go);
        return go;
    }

    static GameObject Flubber(string name)
    {
        GameObject go = Engine.Prefab(name);
        go.AddComponent<Script_Character_Motion>().fixedRotation = 90;
        return go;
    }

    static GameObject UiFlubber(string name)
    {
        GameObject go = Engine.Prefab("UI_" + name);
        go.AddComponent<Image>();
        return go;
    }

    static Script_Library_Themes.THEME Theme(string name, Color platform, Color main, Color second, Color third) =>
        new Script_Library_Themes.THEME { name = name, PLATFORM = platform, MAIN_COLOR = main, SECOND_COLOR = second, THIRD_COLOR = third };
}
