// The start: plays the Unity player's part. It builds the game's scenes in code, as Unity loads them
// from scene files, runs the frames and delivers the player's typed taps.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Console lines become either frames of time or taps on buttons, and each call returns what the
/// scripts printed followed by a text picture of the active scene.
/// </summary>
public static class Program
{
    /// <summary>
    /// Registration order is the build order, so "ui" is index 0, "SampleScene" 1 and "questions"
    /// 2. Engine.Boot and SceneManager.LoadScene by number both use these indices.
    /// </summary>
    static Program()
    {
        Engine.scenes.Add(("ui", Splash));
        Engine.scenes.Add(("SampleScene", Quiz));
        Engine.scenes.Add(("questions", Questions));
    }

    public static void Main(string[] args)
    {
        // With no argument the run begins at the splash scene. The loop ends at the end of input
        // or once Engine.quit is set, for instance by Application.Quit.
        Console.Write(Start(args.FirstOrDefault() ?? "ui"));
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
            Console.Write(Command(line));
    }

    /// <summary>A new run of the player at the named scene: the scripts' statics start afresh.</summary>
    public static string Start(string scene) => Capture(() =>
    {
        // The snapshot is taken once, when Program is first touched and before any scene is built.
        // Writing it back lets each later Start, such as the next test, begin like a fresh
        // process: a count kept in a static field returns to its first value.
        foreach (var (field, value) in statics)
            field.SetValue(null, value);
        // An unknown name gives index -1, which the scene list rejects with an exception when Boot
        // loads it.
        Engine.Boot(Engine.scenes.FindIndex(s => s.name == scene));
    });

    /// <summary>The scripts' static fields as a new process of the player finds them.</summary>
    static readonly (FieldInfo field, object value)[] statics = typeof(Gamemanager).Assembly.GetTypes()
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(field => !field.IsLiteral && !field.IsInitOnly)
        .Select(field => (field, field.GetValue(null))).ToArray();

    /// <summary>A number lets that many seconds pass; a name taps the active, interactable button of that name in a frame.</summary>
    public static string Command(string line) => Capture(() =>
    {
        // Invariant culture makes "0.5" parse the same everywhere, and a line that parses as a
        // number is never taken as a button name. With step at 1/60, "2" runs 120 frames and "0.2"
        // runs 12. Zero or a negative number runs none, and the loop stops early once quit is set.
        line = line.Trim();
        if (double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
            for (var frames = (int)Math.Round(seconds / Engine.step); frames > 0 && !Engine.quit; frames--)
                Engine.Frame();
        else
            Engine.Frame(() =>
            {
                // The tap runs in Frame's input slot, after pending Start messages and before
                // Update, so a tap just after a scene load already sees that scene's Start. Find
                // takes the first active object of that name in creation order. A locked button,
                // or an object with no button, prints the message instead.
                if (GameObject.Find(line)?.GetComponent<Button>() is { interactable: true } button)
                    button.onClick.Invoke();
                else
                    Console.WriteLine($"no active button {line}");
            });
    });

    /// <summary>What the scripts print while it runs, then the screen.</summary>
    static string Capture(Action run)
    {
        // The finally block puts the real console back even when run throws. The exception then
        // propagates and no screen is built.
        var console = Console.Out;
        var printed = new StringWriter();
        Console.SetOut(printed);
        try { run(); }
        finally { Console.SetOut(console); }
        // The printed text comes first, then a heading with the active scene's name, then each
        // root object in creation order.
        var screen = new StringBuilder(printed + $"== {SceneManager.GetActiveScene().name}\n");
        foreach (var root in Engine.objects.Where(o => o.parent == null))
            Show(screen, root, 1);
        return screen.ToString();
    }

    static void Show(StringBuilder screen, GameObject shown, int depth)
    {
        // An inactive object hides its whole subtree, just as Find skips it.
        if (!shown.activeSelf)
            return;
        // Roots sit at depth 1, so two spaces, and each level down adds two more.
        screen.Append(' ', depth * 2).Append(shown.name);
        // Text wins over TextMesh. An empty label still prints the colon, and an object with
        // neither shows only its name.
        if ((shown.GetComponent<Text>()?.text ?? shown.GetComponent<TextMesh>()?.text) is string text)
            screen.Append(": ").Append(text);
        if (shown.GetComponent<Button>() is Button button)
        {
            var colour = button.colors.normalColor;
            // The colour comes from normalColor. Blue at 1, as in the default Color.white, reads
            // white; otherwise green at 1 reads green, and anything else reads red. For example, a
            // tapped true answer prints " [green, locked]".
            screen.Append(colour.b == 1 ? " [white" : colour.g == 1 ? " [green" : " [red").Append(button.interactable ? "]" : ", locked]");
        }
        // isPlaying compares real time with the clip's end, so a 1.5 s clip is listed for about 90
        // frames after Play.
        if (shown.GetComponent<AudioSource>() is { isPlaying: true } source)
            screen.Append(" plays ").Append(source.clip.name);
        screen.AppendLine();
        foreach (var child in Engine.objects.Where(o => o.parent == shown))
            Show(screen, child, depth + 1);
    }

    // ---------- the scenes, in build order ----------

    static void Splash() => new GameObject("splash").AddComponent<gotonextscene>().waiting = 2;

    /// <summary>
    /// The fields Gamemanager reads are filled in by reflection, as a scene file would fill them.
    /// The panels stay visible while they are built and are hidden at the end.
    /// </summary>
    static void Quiz()
    {
        var manager = new GameObject("Gamemanager");
        var game = manager.AddComponent<Gamemanager>();

        var menu = new GameObject("level3");
        Set(game, "level3", menu);
        // Each menu button carries the name of the Gamemanager method it calls, so typing the
        // method's name taps it.
        foreach (var method in new[] { "startgame", "OpenYoutubeChannel", "OpenFacebookPageOne", "evnolor", "zentedex", "donate", "ShowPopup" })
            Tap(method, menu, game, method);
        var sound = Label("sound", menu, "sound on");
        var changer = sound.gameObject.AddComponent<ToggleTextChanger>();
        changer.onText = "sound on";
        changer.offText = "sound off";
        // on lives in the closure and flips before the call, so the first tap passes false and the
        // second passes true.
        var on = true;
        sound.gameObject.AddComponent<Button>().onClick.AddListener(() => changer.ToggleText(on = !on));

        var level1 = new GameObject("level1");
        Set(game, "level1", level1);
        Set(game, "questtext", Label("questtext", level1));
        // Answer slot N is shown on the button that its handler UserSelectAnswerN paints.
        foreach (var (button, slot) in new[] { ("button1", 1), ("button2", 3), ("button3", 4), ("button4", 2) })
        {
            // For example, button2 calls UserSelectAnswer3, fills the button2 field and holds the
            // answer3 label as its child.
            var tap = Tap(button, level1, game, "UserSelectAnswer" + slot);
            Set(game, button, tap);
            Set(game, "answer" + slot, Label("answer" + slot, tap.gameObject));
        }
        Set(game, "Timer", Label("Timer", level1));
        Set(game, "Numberofqouest", Label("Numberofqouest", level1));
        // happy starts shown and sad starts hidden.
        Set(game, "happy", new GameObject("happy", level1));
        var sad = new GameObject("sad", level1);
        Set(game, "sad", sad);
        sad.SetActive(false);

        var level2 = new GameObject("level2");
        Set(game, "level2", level2);
        // This startgame shares its name with the menu's button. Find takes the menu's button
        // whenever level3 is active, because it was created first.
        foreach (var method in new[] { "startgame", "playagain", "end" })
            Tap(method, level2, game, method);
        var score = new GameObject("score", level2);
        score.AddComponent<TextMesh>();
        score.AddComponent<ScoreDisplay>().gamemanager = manager;

        game.modaee = new GameObject("modaee");
        Label("thanks", game.modaee, "Thank you for playing!");
        var modasay = new GameObject("modasay").AddComponent<AudioSource>();
        Set(game, "modasay", modasay);

        // The second argument is the 1-based slot of the true answer: "Jupiter" is third, so 3
        // sets only is3fact.
        game.questions = new[]
        {
            Question("Which planet is the largest?", 3, "Mars", "Venus", "Jupiter", "Earth"),
            Question("How many legs has a spider?", 4, "Six", "Four", "Ten", "Eight"),
            Question("What is water made of?", 1, "Hydrogen and oxygen", "Salt", "Carbon", "Helium"),
            Question("Which is a mammal?", 2, "Shark", "Whale", "Trout", "Frog"),
        };
        // Clip names use a 1-based index, so i = 0 gives praise1 at 1.5 s. The longest praise clip
        // lasts 1.8 s and the longest wrong clip 1.6 s.
        Set(game, "godans", new[] { 1.5f, 1.2f, 1.8f }.Select((length, i) => new godans { nice = Clip("praise" + (i + 1), length) }).ToArray());
        Set(game, "badans", new[] { 1.4f, 1.6f, 1.1f }.Select((length, i) => new badans { WrongAnswerClip = Clip("wrong" + (i + 1), length) }).ToArray());
        Set(game, "timer2", 40f);
        Set(game, "delaytimer", 1f);

        // These are hidden last, after every component has been added, so only the menu shows when
        // the first frame runs. SetActive(false) also drops any coroutine whose object is now
        // hidden.
        level1.SetActive(false);
        level2.SetActive(false);
        game.modaee.SetActive(false);
    }

    /// <summary>
    /// Builds three question objects chained through nextgameobject. Each has its own script, four
    /// answer buttons and a timer of 10.
    /// </summary>
    static void Questions()
    {
        qusetmanager last = null;
        foreach (var (number, wording) in new[] { (1, "Which is the longest river?"), (2, "Which metal is liquid?"), (3, "Which gas do plants take in?") })
        {
            var question = new GameObject("question" + number);
            var script = question.AddComponent<qusetmanager>();
            script.timer = 10;
            script.nowgameobject = question;
            Label("question", question, wording);
            // In every question no4 is the one wired to ShowCorrectAnswer.
            script.no1 = Tap("no1", question, script, "ShowWrongAnswer");
            script.no2 = Tap("no2", question, script, "ShowWrongAnswer");
            script.no3 = Tap("no3", question, script, "ShowWrongAnswer");
            script.no4 = Tap("no4", question, script, "ShowCorrectAnswer");
            // The labels read "answer 1" to "answer 4" in button order, each a child of its
            // button.
            script.ans = new[] { script.no1, script.no2, script.no3, script.no4 }.Select((b, i) => Label("ans", b.gameObject, "answer " + (i + 1))).ToArray();
            script.timertext = Label("timertext", question);
            script.Numberofqouest = Label("Numberofqouest", question);
            script.sad = new GameObject("sad", question);
            script.happy = new GameObject("happy", question);
            script.sad.SetActive(false);
            script.happy.SetActive(false);
            // last carries the previous script across iterations. Every question except the first
            // becomes the previous one's next and starts hidden, so Frame holds back its Start
            // until it is shown.
            if (last != null)
            {
                last.nextgameobject = question;
                question.SetActive(false);
            }
            last = script;
        }
        // The last question hands on to a hidden "end" object holding a closing label.
        last.nextgameobject = new GameObject("end");
        Label("thanks", last.nextgameobject, "That was the last question.");
        last.nextgameobject.SetActive(false);
    }

    // ---------- what a scene file holds ----------

    /// <summary>Sets a serialized field, private ones too, as Unity's serializer does.</summary>
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);

    /// <summary>
    /// The label is a child of parent and has empty text unless text is given.
    /// </summary>
    static Text Label(string name, GameObject parent, string text = "")
    {
        var label = new GameObject(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>A button whose click calls the script's method by name, as a scene's persistent listener does.</summary>
    static Button Tap(string name, GameObject parent, MonoBehaviour script, string method)
    {
        // The named method must be an instance method of the script with no parameters and a void
        // return to fit UnityAction, or CreateDelegate throws while the scene is being built.
        var button = new GameObject(name, parent).AddComponent<Button>();
        button.onClick.AddListener((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), script, method));
        return button;
    }

    static AudioClip Clip(string name, float length) => new AudioClip { name = name, length = length };

    /// <summary>
    /// A truth outside 1 to 4 sets no flag at all.
    /// </summary>
    static questions Question(string question, int truth, string answer1, string answer2, string answer3, string answer4) => new questions
    {
        question = question,
        answer1 = answer1, answer2 = answer2, answer3 = answer3, answer4 = answer4,
        is1fact = truth == 1, is2fact = truth == 2, is3fact = truth == 3, is4fact = truth == 4,
    };
}
