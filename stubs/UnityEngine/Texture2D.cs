// Stand-in for Unity's Texture2D: a blank placeholder.
namespace UnityEngine
{
    public class Texture2D : Texture { }
}
