using System;
using UnityEngine;

[Serializable]
public class Rudder : MonoBehaviour
{
    /// <summary>
    /// The rudder stick's x, -1 to 1, set by Joystick id 1.
    /// </summary>
    [NonSerialized] public static float dl;
}
