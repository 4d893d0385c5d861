/*
 * Clicking this object sends the MoveUp message to the object named UpgradeGui.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MoveUp : MonoBehaviour
{
    float x;


    public virtual void OnMouseDown()
    {
        GameObject.Find("UpgradeGui").SendMessage("MoveUp");
    }
}
