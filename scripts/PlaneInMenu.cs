/*
 * Holds one hangar plane's inspector-set stats, price and id. When HangarMenu.Planer turns it on
 * and sends MS, it packs them as spd, mvt, arm, dmg, fiyat, id and sends that array to
 * HangarMenu.RV, which reads the values by position.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PlaneInMenu : MonoBehaviour
{
    public float id;
    public float spd;
    public float mvt;
    public float arm;
    public float dmg;
    public float fiyat;
    float[] arr;


    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void MS()
    {
        arr = new float[6];
        arr[0] = spd;
        arr[1] = mvt;
        arr[2] = arm;
        arr[3] = dmg;
        arr[4] = fiyat;
        arr[5] = id;
        print(arr[0]);
        GameObject.Find("HangarMenu").gameObject.SendMessage("RV", arr);
    }
}
