using System;using System.Collections.Generic;using UnityEngine;

[Serializable]
public class MusicGuı : MonoBehaviour
{
    /// <summary>
    /// Never cleared once set.
    /// </summary>
    private bool go;

    public virtual global::System.Collections.IEnumerator Start()
    {
        yield return new WaitForSeconds(10);
        go = true;
    }

    public virtual void OnMouseDown()
    {
        go = true;
    }

    public virtual void Update()
    {
        if (go)
        {
            // Closes a deltaTime share of the remaining gap each frame, easing toward x 1.5
            // without quite reaching it.
            var x = Mathf.Lerp(transform.position.x, 1.5f, Time.deltaTime);
            float t1;
            Vector3 t0 = transform.position;
            t0.x = t1 = x;
            transform.position = t0;
        }
    }

    public virtual void Main()
    {
    }
}
