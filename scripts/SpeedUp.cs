/*
 * Clicking this object sends the SpeedUp message to the object named UpgradeGui.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SpeedUp : MonoBehaviour
{
    float x;

    public virtual void OnMouseDown()
    {
        GameObject.Find("UpgradeGui").SendMessage("SpeedUp");
    }
}
