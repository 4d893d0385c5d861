// Stand-in for Unity's Material: a blank placeholder.
namespace UnityEngine
{
    public class Material : Object { }
}
