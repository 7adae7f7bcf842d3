// A plain stand-in for the Unity engine's UI, not the engine: a label and an image, as the
// game's scripts use them.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}
