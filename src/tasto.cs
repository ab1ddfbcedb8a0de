using System;
using UnityEngine;

/// <summary>
/// The retry button that perdi spawns when a round is lost. A tap or click sets press, which
/// colore_scrittaLOSE and colore_scrittaWIN read to reload the scene.
/// </summary>
[Serializable]
public class tasto : MonoBehaviour
{
    public static bool press;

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
        // A single-finger tap that hits this collider is handled the same as a click.
        if (collider && collider.Raycast(ray, out hitInfo, 100f))
        {
            OnMouseUp();
        }
    }

    public virtual void OnMouseUp()
    {
        tastoP();
        press = true;
    }

    /// <summary>
    /// Clears the loss that colore_sfera keeps, which nothing else clears, so the next round does
    /// not start lost: perd and perd2, and the lives lost that set them again each frame in Frenzy,
    /// Crazy and Live Flush. Pausa calls it too before Retry and Menu.
    /// </summary>
    public static void tastoP()
    {
        colore_sfera.perd = false;
        colore_sfera.perd2 = false;
        colore_sfera.lifelost = 0;
    }

    public virtual void Main()
    {
    }

}
