using System;
using UnityEngine;

[Serializable]
public class OpenUpg : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        // Sets the static UpgradeMenu.Menu flag to true, which shows the upgrade panel.
        UpgradeMenu.Menu = true;
    }
}
