/*
 * Holds three inspector-set groups, numbered 1 to 3, each with a skybox material, a reflection
 * cubemap, fog and ambient colours, and two floats x and y.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class LevelManager : MonoBehaviour
{
    public Material Sky1;
    public Cubemap Reflect1;
    public Color Fog1;
    public Color Ambiante1;
	public float x1;
	public float y1;
    public Material Sky2;
    public Cubemap Reflect2;
    public Color Fog2;
    public Color Ambiante2;
	public float x2;
	public float y2;
    public Material Sky3;
    public Cubemap Reflect3;
    public Color Fog3;
    public Color Ambiante3;
	public float x3;
	public float y3;


    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}
