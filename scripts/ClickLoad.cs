/*
 * Clicking loads the scene whose build index is set in i.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class ClickLoad : MonoBehaviour
{
    public int i;


    public virtual void OnMouseDown()
    {
        Application.LoadLevel(i);
    }
}
