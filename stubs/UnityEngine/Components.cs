// Stand-in for the Unity engine's built-in components (Camera, SpriteRenderer, Sprite, AudioSource,
// Animator, Collider2D, Collision2D); not Unity's own code. Nothing is drawn or heard: sounds are
// said in Engine.said, and the camera maps screen pixels to the world for an orthographic view.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5f;

        /// <summary>The first active camera tagged MainCamera.</summary>
        public static Camera main => Engine.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = 2f * orthographicSize / Screen.height;
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x - Screen.width / 2f) * unit, c.y + (p.y - Screen.height / 2f) * unit, c.z + p.z);
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color { get; set; }
    }

    /// <summary>Blank art.</summary>
    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void Play()
        {
            Debug.Log("sound " + gameObject.name);
        }

        public void Stop()
        {
            Debug.Log("sound " + gameObject.name + " stopped");
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            ints[name] = value;
        }

        public int GetInteger(string name)
        {
            return ints.GetValueOrDefault(name);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Collision2D
    {
        public Collider2D collider;
    }
}
