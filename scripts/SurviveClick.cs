/*
 * Clicking stores Survive under the PlayerPrefs key LV and loads the Loading scene.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SurviveClick : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        PlayerPrefs.SetString("LV", "Survive");
        Application.LoadLevel("Loading");
    }
}
