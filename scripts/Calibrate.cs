/*
 * Clicking stores the current accelerometer z reading in FlyScript.Calibre as a baseline, then
 * turns the :Resync label gray and sets its text to Calibrated.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Calibrate : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        FlyScript.Calibre = Input.acceleration.z;
        GameObject.Find(":Resync").guiText.color = Color.gray;
        GameObject.Find(":Resync").guiText.text = "Calibrated";
    }
}
