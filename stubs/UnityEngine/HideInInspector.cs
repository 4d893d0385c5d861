// Stand-in for Unity's HideInInspector: there is no editor here.
namespace UnityEngine
{
    public class HideInInspector : System.Attribute { }
}
