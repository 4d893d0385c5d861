/*
 * Clicking sets the static flag UpgradeMenu.Menu to false.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CloseUpg : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        UpgradeMenu.Menu = false;
    }
}
