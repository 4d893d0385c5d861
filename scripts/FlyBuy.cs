/*
 * One button with two jobs, chosen by its label, which HangarMenu.Update rewrites each frame: Fly
 * loads the Loading scene, and anything else asks HangarMenu to Buy.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class FlyBuy : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        if (guiText.text == "Fly")
            Application.LoadLevel("Loading");
        else
            GameObject.Find("HangarMenu").gameObject.SendMessage("Buy");
    }
}
