/*
 * Sets the main camera's field of view to 67 at start, but only when the screen's current
 * resolution has the ratio constant:constant2, which the constructor sets to 4:3.
 */
using System;
using UnityEngine;

[Serializable]
public class AspectRatioCamera : MonoBehaviour
{
    public double altezza;
    public double larghezza;
    public float constant;
    public float constant2;

    public AspectRatioCamera()
    {
        constant = 4f;
        constant2 = 3f;
    }

    public virtual void Start()
    {
        altezza = Screen.currentResolution.height;
        larghezza = Screen.currentResolution.width;
        // Exact comparison of doubles: 1024x768 gives 1.333..., equal to 4.0/3.0, so it matches,
        // while 1280x720 does not.
        if (larghezza / altezza == (double) constant / constant2)
        {
            Camera.main.fieldOfView = 67f;
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

}
