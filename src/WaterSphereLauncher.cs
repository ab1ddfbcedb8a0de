/*
 * When the mouse enters this object, adds a force of Speed, which defaults to -10, along its
 * forward axis to Sfera, but only while the sphere is at most half a unit below the Water
 * transform.
 */
using System;
using UnityEngine;

[Serializable]
public class WaterSphereLauncher : MonoBehaviour
{
    public float Speed;
    public Transform Sfera;
    public Transform Water;
    public bool Air;

    public WaterSphereLauncher()
    {
        Speed = -10f;
        Air = true;
    }

    public virtual void Update()
    {
        if (!(Sfera.position.y >= Water.position.y - 0.5f))
        {
            Air = false;
        }
        else
        {
            Air = true;
        }
    }

    public virtual void OnMouseEnter()
    {
        if (Air)
        {
            Sfera.rigidbody.AddForce(transform.forward * Speed);
        }
    }

    public virtual void Main()
    {
    }

}
