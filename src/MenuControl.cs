/*
 * Makes a 3D object act as a menu button: a single tap ray-cast onto its collider, or a mouse
 * click, loads scene 1, or quits the application when flagUscita is set. Hovering tints it yellow,
 * or black for the quit button, and leaving turns it white.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuControl : MonoBehaviour
{
    public bool flagUscita;

    public virtual void Start()
    {
    }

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
        // Only this object's own collider within 100 units is tested, so taps elsewhere do
        // nothing.
        if (collider && collider.Raycast(ray, out hitInfo, 100f))
        {
            OnMouseUp();
        }
    }

    public virtual void OnMouseEnter()
    {
        if (flagUscita)
        {
            renderer.material.color = Color.black;
            return;
        }
        renderer.material.color = Color.yellow;
    }

    public virtual void OnMouseExit()
    {
        renderer.material.color = Color.white;
    }

    public virtual void OnMouseUp()
    {
        if (flagUscita)
        {
            Application.Quit();
            return;
        }
        Application.LoadLevel(1);
    }

    public virtual void Main()
    {
    }

}
