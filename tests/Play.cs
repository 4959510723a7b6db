using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as a player does and reads what the scene holds.</summary>
static class Play
{
    /// <summary>The menu after its first frame, with saved progress set before it starts.</summary>
    public static Host Menu(int levelOver = 0, int attempts = 0)
    {
        Host host = new Host();
        PlayerPrefs.SetInt("LevelOver", levelOver);
        PlayerPrefs.SetInt("CrntAtmpt", attempts);
        host.Do("wait 0");
        return host;
    }

    /// <summary>Level n chosen from the menu, its start panel up.</summary>
    public static Host Level(int n = 1, int levelOver = 0, int attempts = 0)
    {
        Host host = Menu(levelOver, attempts);
        host.Do("tap loadlvl" + n);
        return host;
    }

    public static string Text(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    public static bool Shown(string name)
    {
        return GameObject.Find(name) != null;
    }

    public static ScoreScrpt Score()
    {
        return GameObject.Find("GameScor").GetComponent<ScoreScrpt>();
    }

    public static int Scene()
    {
        return UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex;
    }
}
