// Stand-in for the Blur image effect of Unity's Standard Assets: the renderer is not rebuilt, so it has nothing of its own.
using UnityEngine;

public class Blur : MonoBehaviour { }
