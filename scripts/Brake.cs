using System;
using UnityEngine;

[Serializable]
public class Brake : MonoBehaviour
{
    /// <summary>
    /// While set, FlyScript flies at 60 and MainCamera shakes.
    /// </summary>
    [NonSerialized] public static bool dk;

    public virtual void OnMouseDown()
    {
        // Each click sets or releases the brake.
        dk = !dk;
    }
}
