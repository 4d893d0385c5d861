/*
 * Clicking this object sends the DamageUp message to the object named UpgradeGui.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class DamageUp : MonoBehaviour
{
    float x;

    public virtual void OnMouseDown()
    {
        GameObject.Find("UpgradeGui").SendMessage("DamageUp");
    }
}
