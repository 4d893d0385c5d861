/*
 * Clicking this object sends the psme message to the object named GUILayer.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PauseClick : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        GameObject.Find("GUILayer").gameObject.SendMessage("psme");
    }
}
