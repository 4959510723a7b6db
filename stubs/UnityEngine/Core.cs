// Stand-in for the Unity engine's value types and services (Vector2, Vector3, Quaternion, Color,
// ColorUtility, Time, Random, Input, Screen, PlayerPrefs, Application, Debug); not Unity's own code.
// PlayerPrefs are kept in memory; Debug, Application.Quit and OpenURL say what they did in Engine.said.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class ColorUtility
    {
        /// <summary>Reads "#RRGGBBAA".</summary>
        public static bool TryParseHtmlString(string htmlString, out Color color)
        {
            color = new Color();
            // Only the nine-character #RRGGBBAA form parses here; Unity also accepts #RGB,
            // #RRGGBB, #RGBA and colour names such as red.
            if (htmlString == null || htmlString.Length != 9 || htmlString[0] != '#' || !uint.TryParse(htmlString.Substring(1), NumberStyles.HexNumber, null, out uint v))
            {
                return false;
            }
            color = new Color((v >> 24) / 255f, (v >> 16 & 255) / 255f, (v >> 8 & 255) / 255f, (v & 255) / 255f);
            return true;
        }
    }

    /// <summary>
    /// Time.time moves on a fixed 1/64 s for each frame run, unlike Unity, where it follows elapsed
    /// time.
    /// </summary>
    public static class Time
    {
        /// <summary>Game time in seconds: Engine.step for each frame run.</summary>
        public static float time => (float)(Engine.frames * (double)Engine.step);
    }

    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        /// <summary>An integer from min up to, but not including, max.</summary>
        public static int Range(int min, int max)
        {
            return rng.Next(min, max);
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition => Engine.mouse;

        public static bool GetMouseButtonDown(int button)
        {
            // Only button 0 ever reports a press in this stub; Unity also reports buttons 1 and 2.
            return button == 0 && Engine.mouseDown;
        }

        public static bool GetKeyDown(string name)
        {
            return Engine.key == name;
        }
    }

    public static class Screen
    {
        public static int width { get; set; }
        public static int height { get; set; }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue)
        {
            return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static string GetString(string key, string defaultValue)
        {
            return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Debug.Log("quit");
            Engine.quit = true;
        }

        public static void OpenURL(string url)
        {
            Debug.Log("open " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // A null message throws here, while Unity logs it as Null.
            Engine.said.Add(message.ToString());
        }

        public static void LogError(object message)
        {
            Engine.said.Add("error: " + message);
        }
    }
}
