/*
 * Slides this object's x toward 1.5 once clicked or after ten seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MusicGuı : MonoBehaviour
{
    private bool go;

    public virtual IEnumerator Start()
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
            Vector3 position = transform.position;
            // Each frame moves x a deltaTime fraction of the remaining gap; at 60 fps, x=0 becomes
            // 0.025.
            position.x = Mathf.Lerp(transform.position.x, 1.5f, Time.deltaTime);
            transform.position = position;
        }
    }

    public virtual void Main()
    {
    }
}
