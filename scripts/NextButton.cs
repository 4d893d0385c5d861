/*
 * Clicking adds reverse to HangarMenu.no, for example 1 to go forward or -1 to go back, and sends
 * Planer to HangarMenu, which wraps the index and shows that plane.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class NextButton : MonoBehaviour
{
    public float reverse;


    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseDown()
    {
        HangarMenu.no = (int) (HangarMenu.no + 1 * reverse);
        GameObject.Find("HangarMenu").SendMessage("Planer");
    }
}
