using System;
using UnityEngine;

[Serializable]
public class Mermi : MonoBehaviour
{
    /// <summary>
    /// MachineGun.Shoot sends the push that sends the bullet along its forward axis.
    /// </summary>
    public virtual void Fire(int force)
    {
        rigidbody.AddForce(transform.forward * force);
    }
}
