// The host: does Unity's part for this game on the command line. It registers the game's scenes
// (Scenes.cs), loads scene 0 and runs frames, taking the player's actions from standard input, one
// a line (see README.md). Everything that the game prints goes to standard output.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    /// <summary>
    /// Runs Start once, then passes each line of standard input to Run until ReadLine returns null
    /// at the end of input.
    /// </summary>
    public static void Main()
    {
        Start();
        string line;
        while ((line = Console.ReadLine()) != null) Run(line);
    }

    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        SceneManager.LoadSceneAsync(0);
        Engine.Frame();
    }

    /// <summary>One command; each action is followed by one frame.</summary>
    public static void Run(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines whose first word begins with '#' are dropped before the echo, so
        // they print nothing and run no frame.
        if (w.Length == 0 || w[0].StartsWith("#")) return;
        Console.WriteLine("> " + line.Trim());
        // Counts how many words after the command are object paths. The trigger and collision
        // commands take two, receiver then other. show, tap, click and send take one, and the rest
        // take none.
        int paths = new[] { "enter", "exit", "hit" }.Contains(w[0]) ? 2 : new[] { "show", "tap", "click", "send" }.Contains(w[0]) ? 1 : 0;
        // The count is capped by the words present. A bare "show" gets an empty array, so
        // FirstOrDefault yields null and every root is printed.
        GameObject[] go = new GameObject[Math.Min(paths, w.Length - 1)];
        for (int i = 0; i < go.Length; i++)
            if ((go[i] = Path(w[i + 1])) == null) return;
        switch (w[0])
        {
            case "wait":
                // Converts seconds to frames at 30 a second, rounded: "wait 0.5" runs 15 frames,
                // and "wait 0.01" rounds 0.3 down to none. wait, show and unknown commands return
                // directly and skip the closing frame.
                int frames = (int)Math.Round(float.Parse(w[1], CultureInfo.InvariantCulture) * 30);
                for (int i = 0; i < frames; i++) Engine.Frame();
                return;
            case "show": Show(go.FirstOrDefault()); return;
            case "tap": Engine.Send(go[0], "OnMouseDown"); break;
            case "click": Click(go[0], w[1]); break;
            case "send": Engine.Send(go[0], w[2]); break;
            case "touch": Engine.Touch(); break;
            case "drag": Engine.Drag(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
            case "key": Engine.Key(Enum.Parse<KeyCode>(w[1])); break;
            case "enter": Engine.Send(go[0], "OnTriggerEnter", ColliderOf(go[1])); break;
            case "exit": Engine.Send(go[0], "OnTriggerExit", ColliderOf(go[1])); break;
            case "hit": Engine.Send(go[0], "OnCollisionEnter", new Collision { gameObject = go[1] }); break;
            case "offline": Application.internetReachability = NetworkReachability.NotReachable; break;
            case "online": Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; break;
            default: Console.WriteLine("unknown command: " + w[0]); return;
        }
        Engine.Frame();
    }

    /// <summary>Names joined by '/', where a number is the child at that index.</summary>
    public static GameObject Path(string path)
    {
        string[] parts = path.Split('/');
        // Searches the first name among all objects. An active match wins over inactive ones with
        // the same name, and ties keep Engine.Objects order because OrderBy is stable.
        GameObject go = Engine.Objects().Where(g => g.name == parts[0]).OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault();
        foreach (string part in parts.Skip(1))
        {
            if (go == null) break;
            Transform t = go.transform;
            // An all-digit part is always a child index, never a name. "Canvas_UI/2/BUTTON_START"
            // takes child 2, GRP_BUTTONS, then its child named BUTTON_START. An index past the
            // last child gives null.
            go = int.TryParse(part, out int i)
                ? (i < t.childCount ? t.GetChild(i).gameObject : null)
                : t.Cast<Transform>().FirstOrDefault(c => c.name == part)?.gameObject;
        }
        if (go == null) Console.WriteLine("not found: " + path);
        return go;
    }

    static void Click(GameObject go, string path)
    {
        Button button = go.GetComponent<Button>();
        // A missing, disabled or inactive button prints "not clickable" and runs no listener, but
        // Run still runs its frame.
        if (button == null || !button.enabled || !button.gameObject.activeInHierarchy)
        {
            Console.WriteLine("not clickable: " + path);
            return;
        }
        // An exception from a listener is printed and swallowed, so the remaining commands still
        // run.
        try { button.onClick.Invoke(); }
        catch (Exception e) { Console.WriteLine($"Exception in click {path}: {e.GetType().Name}: {e.Message}"); }
    }

    /// <summary>
    /// Reuses the object's Collider or adds one, so the trigger message always carries a collider.
    /// </summary>
    static Collider ColliderOf(GameObject go) => go.GetComponent<Collider>() ?? go.AddComponent<Collider>();

    static void Show(GameObject from)
    {
        foreach (GameObject root in from != null ? new[] { from } : Engine.Objects().Where(g => g.transform.parent == null).ToArray())
            Show(root, 0);
    }

    static void Show(GameObject go, int depth)
    {
        if (!go.activeInHierarchy) return;
        string line = new string(' ', depth * 2) + go.name;
        // Appends whatever is present: the text in quotes, the image color with fill to two
        // decimals for Filled images, "(off)" for a disabled button, and the animator's trigger in
        // angle brackets.
        if (go.GetComponent<Text>() is Text text) line += $" \"{text.text}\"";
        if (go.GetComponent<Image>() is Image image)
            line += $" [{image.color}" + (image.type == Image.Type.Filled ? $" fill {image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture)}" : "") + "]";
        if (go.GetComponent<Button>() is Button button && !button.enabled) line += " (off)";
        if (go.GetComponent<Animator>() is Animator animator && animator.trigger != null) line += $" <{animator.trigger}>";
        Console.WriteLine(line);
        foreach (Transform child in go.transform) Show(child.gameObject, depth + 1);
    }
}
