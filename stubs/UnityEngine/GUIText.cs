// Stand-in for Unity's GUIText: a label on the screen.
namespace UnityEngine
{
    public class GUIText : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
    }
}
