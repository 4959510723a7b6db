// Stand-in for Unity's UI (UnityEngine.UI: Text, Image, Button); not Unity's own code. Nothing is
// drawn: the host reads the texts and sprites to print what the screen shows.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Button : Behaviour
    {
        /// <summary>The button's own Image.</summary>
        public Image image => GetComponent<Image>();
    }
}
