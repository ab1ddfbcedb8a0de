/*
 * Turns a 3D object into a scene button selected by flagModes: a single tap on its collider or a
 * mouse click loads the scene for that value. Hovering tints it black for value 0 and cyan for any
 * other value, and leaving turns it white.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuControl_modes : MonoBehaviour
{
    public int flagModes;

    public virtual void Update()
    {
        if (Input.touchCount != 1)
        {
            return;
        }
        if (Input.GetTouch(0).phase != TouchPhase.Began)
        {
            return;
        }
        Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
        RaycastHit hitInfo;
        if (collider && collider.Raycast(ray, out hitInfo, 100f))
        {
            OnMouseUp();
        }
    }

    public virtual void OnMouseEnter()
    {
        if (flagModes == 0)
        {
            renderer.material.color = Color.black;
            return;
        }
        renderer.material.color = Color.cyan;
    }

    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
    }

    /// <summary>
    /// Values map 0 to scene 0, 2 to 1, 3 to 2, 4 to 3, 5 to 4 and 6 to 6; a value of 1 or any
    /// other value loads nothing.
    /// </summary>
    public virtual void OnMouseUp()
    {
        if (flagModes == 0)
        {
            Application.LoadLevel(0);
        }
        if (flagModes == 2)
        {
            Application.LoadLevel(1);
        }
        if (flagModes == 3)
        {
            Application.LoadLevel(2);
        }
        if (flagModes == 4)
        {
            Application.LoadLevel(3);
        }
        if (flagModes == 5)
        {
            Application.LoadLevel(4);
        }
        if (flagModes == 6)
        {
            Application.LoadLevel(6);
        }
    }

    public virtual void Main()
    {
    }

}
