using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the game: builds the menu (scene 0) and levels 1 to 104 in code from
/// the game's own scripts, runs frames, turns typed player actions into taps, keys and contacts, and
/// prints what the screen shows.
/// </summary>
public class Host
{
    public const string Usage = "usage: tap METHOD | click X Y | key escape | wait SECONDS | enter A B | hit A B\n";

    /// <summary>
    /// Panels made by Panel for the scene last built, hidden or not; Report lists only the active
    /// ones.
    /// </summary>
    readonly List<GameObject> panels = new List<GameObject>();
    /// <summary>
    /// Set by Menu and compared by reference in Report; it keeps the menu's sprite while a level is
    /// loaded, but Report uses it only in scene 0.
    /// </summary>
    Sprite disabled;

    public Host(int width = 800, int height = 1280)
    {
        Engine.Reset();
        Screen.width = width;
        Screen.height = height;
        Engine.sceneCount = 105;
        // Engine.Frame calls build after clearing the objects of a newly loaded scene, so it has
        // to be set before the first frame runs.
        Engine.build = Build;
        SceneManager.LoadScene(0);
        Engine.Frame();
    }

    /// <summary>Plays one action, runs its frames, and tells what it caused and what the screen shows.</summary>
    public string Do(string line)
    {
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        float x = 0f, y = 0f;
        // The verb and the word count pick the case, so "click 10 20" becomes "click3"; a wrong
        // count or an empty line falls through to Usage.
        switch (w.Length == 0 ? "" : w[0] + w.Length)
        {
            case "tap2":
                // The first script on an active object, in creation order, with a public
                // parameterless method of that name, inherited ones included.
                MonoBehaviour target = Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).FirstOrDefault(b => b.GetType().GetMethod(w[1], Type.EmptyTypes) != null);
                if (target == null)
                {
                    return "no button calls " + w[1] + " here\n";
                }
                // A throwing handler is logged into the report, as Engine.Call does for Start and
                // Update, and the frames still run.
                try
                {
                    target.GetType().GetMethod(w[1], Type.EmptyTypes).Invoke(target, null);
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogError(e.InnerException);
                }
                break;
            // If either number fails to parse, the case is skipped and default gives Usage.
            case "click3" when Number(w[1], out x) && Number(w[2], out y):
                Engine.Click(x, y);
                break;
            case "key2":
                Engine.Key(w[1]);
                break;
            case "wait2" when Number(w[1], out x):
                // At 1/64 s a step, wait 1 runs 64 frames, while wait 0 or any wait under half a
                // step still runs one.
                frames = Math.Max(1, (int)Math.Round(x / Engine.step));
                break;
            case "enter3":
            case "hit3":
                // Find sees only active scene objects, so a ball prefab such as redball can't be
                // named here, only a clone such as redball(Clone).
                GameObject a = GameObject.Find(w[1]), b = GameObject.Find(w[2]);
                if (a == null || b == null)
                {
                    return "no object named " + (a == null ? w[1] : w[2]) + "\n";
                }
                Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
                if (w[0] == "enter")
                {
                    // Each object receives the other's collider, b first; hit wraps it in a
                    // Collision2D.
                    Engine.Send(b, "OnTriggerEnter2D", ca);
                    Engine.Send(a, "OnTriggerEnter2D", cb);
                }
                else
                {
                    Engine.Send(b, "OnCollisionEnter2D", new Collision2D { collider = ca });
                    Engine.Send(a, "OnCollisionEnter2D", new Collision2D { collider = cb });
                }
                break;
            default:
                return Usage;
        }
        // A frame that loads a scene is followed by the new scene's first frame.
        for (int i = 0; i < frames && !Engine.quit; i++)
        {
            // The loop also ends early once the game has quit, skipping the frames left.
            if (Engine.Frame())
            {
                i--;
            }
        }
        return Report();
    }

    static bool Number(string s, out float value)
    {
        return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }

    string Report()
    {
        StringBuilder s = new StringBuilder();
        // The said lines are cleared after printing, so each report holds only what happened since
        // the last one.
        foreach (string said in Engine.said)
        {
            s.Append("> ").AppendLine(said);
        }
        Engine.said.Clear();
        int scene = SceneManager.GetActiveScene().buildIndex;
        Color c = GameObject.Find("background").GetComponent<SpriteRenderer>().color;
        // Channels become two hex digits each in RGBA order: (1, 0.5, 0, 1) gives FF8000FF, since
        // 0.5 × 255 = 127.5 rounds to 128.
        string colour = string.Concat(new[] { c.r, c.g, c.b, c.a }.Select(v => ((int)Math.Round(v * 255)).ToString("X2")));
        s.AppendLine(FormattableString.Invariant($"scene {scene}, camera size {Camera.main.orthographicSize}, background #{colour}"));
        s.AppendLine("panels shown: " + string.Join(", ", panels.Where(p => p.activeInHierarchy).Select(p => p.name)));
        // Level-tagged grid cells are left out here and summed up as ranges below instead.
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && !o.tag.StartsWith("Level")))
        {
            Text t = o.GetComponent<Text>();
            if (t != null && t.enabled)
            {
                s.AppendLine(o.name + ": " + t.text.Replace("\n", " / "));
            }
        }
        if (scene == 0)
        {
            s.AppendLine("disabled level buttons: " + Ranges(o => o.GetComponent<Button>()?.image.sprite == disabled));
            s.AppendLine("open levels: " + Ranges(o => o.tag == "LevelOpen") + "; locked: " + Ranges(o => o.tag == "LevelLocked"));
        }
        return s.ToString();
    }

    /// <summary>The level numbers of the buttons or grid cells that fit, as ranges such as "5-60".</summary>
    static string Ranges(Func<GameObject, bool> fits)
    {
        // Each fitting object's name must be a number once lvlbtn is removed, or int.Parse throws.
        List<int> n = Engine.objects.Where(fits).Select(o => int.Parse(o.name.Replace("lvlbtn", ""))).OrderBy(i => i).ToList();
        List<string> ranges = new List<string>();
        // Runs of consecutive numbers collapse: 1, 2, 3, 5, 7, 8 gives "1-3, 5, 7-8", and a repeat
        // breaks a run, so 3, 3, 4 gives "3, 3-4".
        for (int i = 0; i < n.Count; i++)
        {
            int first = n[i];
            while (i + 1 < n.Count && n[i + 1] == n[i] + 1)
            {
                i++;
            }
            ranges.Add(first == n[i] ? first.ToString() : first + "-" + n[i]);
        }
        return ranges.Count == 0 ? "none" : string.Join(", ", ranges);
    }

    void Build(int index)
    {
        // Engine.Frame has already cleared the scene's objects; the panel list is cleared to
        // match.
        panels.Clear();
        GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
        cam.transform.position = new Vector3(0f, 0f, -10f);
        cam.AddComponent<Camera>();
        cam.AddComponent<ScalableCamera>();
        GameObject back = new GameObject("background");
        back.AddComponent<SpriteRenderer>();
        back.AddComponent<RndBckColor>();
        if (index == 0)
        {
            Menu();
        }
        else
        {
            Level();
        }
    }

    void Menu()
    {
        disabled = new Sprite { name = "disabled" };
        Sprite open = new Sprite { name = "open" };
        LevelClick click = new GameObject("LevelClick").AddComponent<LevelClick>();
        click.imagedisb = disabled;
        click.hlppnl = Panel("helppanel", null);
        // All 104 buttons start with the open sprite, so one reported as disabled was changed by
        // the game's scripts.
        for (int i = 1; i <= 104; i++)
        {
            GameObject button = new GameObject("lvlbtn" + i);
            button.AddComponent<Image>().sprite = open;
            button.AddComponent<Button>();
        }
        PopulateGrid grid = new GameObject("grid").AddComponent<PopulateGrid>();
        // Both prefabs are named cell and differ only by tag, which Report uses to tell open
        // levels from locked ones.
        grid.prelvlopnd = Prefab("cell", "LevelOpen");
        grid.prelvllckd = Prefab("cell", "LevelLocked");
        grid.prelvlopnd.AddComponent<Text>();
        grid.prelvllckd.AddComponent<Text>();
        grid.nooflevls = 104;
        new GameObject("ads").AddComponent<GoogleMobileAdsDemoScript>();
    }

    void Level()
    {
        GameObject start = Panel("extndTime", null);
        GameObject promo = Panel("extpromoted", null);
        GameObject over = Panel("gameoverobj", null);
        GameObject pause = Panel("gmePused", null);
        // These two are children of gameoverobj, so they count as shown only while that panel is
        // active too.
        Panel("ObjimgGamOvr", over);
        Panel("ObjimgLvlCmplt", over);
        Label("txtScore", null);
        Label("txtLevel", null);
        Label("txtHighScore", null);
        Label("txtBalls", null);
        Label("txtAttempt", start);
        Label("txtRetry", start);
        Label("txtAttemptPromot", promo);
        Label("txtRetryPromot", promo);
        Label("txtNxtStep", over);
        new GameObject("AudioListBckGrnd").AddComponent<AudioSource>();

        GameObject clck = new GameObject("clckMain");
        clck.AddComponent<AudioSource>();
        clck.AddComponent<ClickManage>().explosion = Prefab("explosion", "Untagged");
        // Its Start must find the retry texts before ScoreScrpt.Start hides their panels.
        MenuCntrlScrpt menu = new GameObject("MenuCntrl").AddComponent<MenuCntrlScrpt>();
        menu.mscgmepase = pause;
        menu.clckMain = clck;

        // Each ball is a prefab out of the scene, named and tagged by its colour and carrying a
        // SelfDestruc.
        GameObject[] balls = { Ball("redball"), Ball("blueball"), Ball("yellowball"), Ball("greenball"), Ball("orangeball"), Ball("pinkball") };
        // Created after MenuCntrl, and Engine.Frame runs Start in creation order, so this Start
        // runs second.
        ScoreScrpt score = new GameObject("GameScor").AddComponent<ScoreScrpt>();
        Hold(score, balls);
        score.clckMain = clck;
        foreach (GameObject ball in balls)
        {
            // Each ball's own script gets all six prefabs, itself included.
            Hold(ball.GetComponent<SelfDestruc>(), balls);
        }

        GameObject noBall = new GameObject("noballsnd");
        noBall.AddComponent<AudioSource>();
        string[] colours = { "red", "blue", "pink", "orange", "green", "yellow" };
        GameObject inBasket = Prefab("inbasket", "Untagged"), notInBasket = Prefab("nobasket", "Untagged");
        GameObject score10 = Prefab("score10", "Untagged"), score20 = Prefab("score20", "Untagged"), score30 = Prefab("score30", "Untagged");
        for (int i = 0; i < colours.Length; i++)
        {
            GameObject basket = Body(colours[i] + "basket", "Basket");
            basket.AddComponent<AudioSource>();
            basket.AddComponent<Animator>();
            enterbaske e = basket.AddComponent<enterbaske>();
            // mstat follows the colours array, not the balls array: red 1, blue 2, pink 3, orange
            // 4, green 5, yellow 6.
            e.mstat = i + 1;
            e.inbaskanim = inBasket;
            e.nobaskanim = notInBasket;
            e.mscore10 = score10;
            e.mscore20 = score20;
            e.mscore30 = score30;
            e.noBallSnd = noBall;
        }

        SelfDestruc prop = Body("basketprop", "BasketProp").AddComponent<SelfDestruc>();
        prop.bnspoints = 20;
        prop.destry_aft_tms = 2;
        prop.chngebskColAll = true;
        Hold(prop, balls);
        GameObject bonus = Body("bonus", "Untagged");
        bonus.AddComponent<AudioSource>();
        bonus.AddComponent<objctScoring>().destaftpnts = 15;
        Body("wall", "Untagged").AddComponent<wallbang>().walbang = Prefab("wallbang", "Untagged");
    }

    GameObject Panel(string name, GameObject parent)
    {
        GameObject panel = new GameObject(name);
        // A null parent leaves the panel at the root of the scene.
        panel.transform.parent = parent?.transform;
        panels.Add(panel);
        return panel;
    }

    static void Label(string name, GameObject parent)
    {
        GameObject label = new GameObject(name);
        label.transform.parent = parent?.transform;
        label.AddComponent<Text>();
    }

    static GameObject Prefab(string name, string tag)
    {
        // The object joins the scene when made and Engine.Prefab takes it out again, so its
        // scripts never run; only copies made by Instantiate enter the scene.
        return Engine.Prefab(new GameObject(name) { tag = tag });
    }

    static GameObject Body(string name, string tag)
    {
        GameObject body = new GameObject(name) { tag = tag };
        // This Collider2D is what the enter and hit commands hand to the other object.
        body.AddComponent<Collider2D>();
        return body;
    }

    static GameObject Ball(string colour)
    {
        GameObject ball = Engine.Prefab(Body(colour, colour));
        ball.AddComponent<SelfDestruc>();
        return ball;
    }

    /// <summary>Sets the script's ball prefab fields, mredball to mpinkball, as the inspector did.</summary>
    static void Hold(MonoBehaviour script, GameObject[] balls)
    {
        foreach (GameObject ball in balls)
        {
            // For redball the field is mredball; GetField finds public fields only, and a missing
            // one gives null, so SetValue throws.
            script.GetType().GetField("m" + ball.name).SetValue(script, ball);
        }
    }
}
