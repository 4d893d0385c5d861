/*
 * Sets the GUIText font size in proportion to screen height, so a ratio of 0.05 on a 720-pixel
 * screen gives 36.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Text : MonoBehaviour
{
    public float yukseklikOran;


    public virtual void Start()
    {
        guiText.fontSize = (int) (Screen.height * yukseklikOran);
    }

    public virtual void Update()
    {
    }
}
