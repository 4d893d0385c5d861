/*
 * Clicking this object's collider loads the scene named Loading.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadTuto : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        Application.LoadLevel("Loading");
    }

    public virtual void Main()
    {
    }
}
