// Stand-in for Unity's AudioClip: a blank placeholder.
namespace UnityEngine
{
    public class AudioClip : Object { }
}
