/*
 * Pushes the Sfera rigidbody along this object's forward axis by Speed, which defaults to -10 and
 * so points backward, when the mouse enters this object while the sphere is no more than half a
 * unit below Water.
 */
using System;
using UnityEngine;

[Serializable]
public class Sphere_Force : MonoBehaviour
{
    public float Speed;
    public Transform Sfera;
    public Transform Water;
    public bool Air;

    public Sphere_Force()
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
