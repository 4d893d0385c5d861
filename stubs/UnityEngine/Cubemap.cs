// Stand-in for Unity's Cubemap: a blank placeholder.
namespace UnityEngine
{
    public class Cubemap : Texture { }
}
