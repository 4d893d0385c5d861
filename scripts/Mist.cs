/*
 * Removes its own game object ten seconds after it starts.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class Mist : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        // Start runs as a coroutine, so this wait doesn't block other scripts.
        yield return new WaitForSeconds(10);
        Object.Destroy(gameObject);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
