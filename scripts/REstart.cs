/*
 * Clicking reloads the current scene by its build index.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class REstart : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
}
