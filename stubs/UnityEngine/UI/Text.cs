// Stand-in for the Unity engine's UI Text: it holds the text the game's scripts set; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; }
    }
}
