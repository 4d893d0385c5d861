/*
 * Clicking this object sends the ArmorUp message to the object named UpgradeGui.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class ArmorUp : MonoBehaviour
{
    float x;


    public virtual void OnMouseDown()
    {
        GameObject.Find("UpgradeGui").SendMessage("ArmorUp");
    }
}
