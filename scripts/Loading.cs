/*
 * Reached from FlyBuy and SurviveClick, and on Start it loads the Survive scene at once.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Loading : MonoBehaviour
{
    public virtual void Start()
    {
        Application.LoadLevel("Survive");
    }
}
