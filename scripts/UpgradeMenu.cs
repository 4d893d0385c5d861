using System;
using UnityEngine;

[Serializable]
public class UpgradeMenu : MonoBehaviour
{
    /// <summary>
    /// Id of the owned plane that the buttons upgrade; HangarMenu sets it.
    /// </summary>
    [NonSerialized] public static float Pid;
    [NonSerialized] public static bool Menu;

    public virtual void Start()
    {
        // Static fields keep their value across scene loads, so the panel starts closed here.
        Menu = false;
    }

    public virtual void Update()
    {
        // The panel's buttons show only while Menu is set.
        for (int i = 0; i < transform.childCount; i++)
            transform.GetChild(i).gameObject.SetActive(Menu);
    }

    // The saved value 1.ABCD holds the speed, move, armour and damage levels.
    public virtual void SpeedUp() { Up(1000); }
    public virtual void MoveUp() { Up(100); }
    public virtual void ArmorUp() { Up(10); }
    public virtual void DamageUp() { Up(1); }

    public virtual void Up(float digit)
    {
        // Read as FlyScript does; rounding removes float error. A digit at 9 stays 9.
        float stored = Mathf.Round(PlayerPrefs.GetFloat(Pid.ToString()) * 10000 - 10000);
        if (stored % (digit * 10) < digit * 9) stored += digit;
        PlayerPrefs.SetFloat(Pid.ToString(), 1 + stored / 10000);
        // The hangar reads the shown plane again, so its bars show the new level.
        GameObject.Find("HangarMenu").SendMessage("Planer");
    }
}
