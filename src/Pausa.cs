/*
 * Toggles a global pause when this object is tapped or clicked. Update sets Time.timeScale to 0
 * while the static paused flag is set and to 1 otherwise, and OnGUI shows Resume, Retry and Menu
 * buttons during the pause. In the scene named Live Flush the object is hidden and no pause window
 * is drawn, though taps on its collider still toggle paused.
 */
using System;
using UnityEngine;

[Serializable]
public class Pausa : MonoBehaviour
{
    public GUISkin mySkin;
    public Rect windowsRect;
    public static bool paused;
    /// <summary>
    /// Debounce flag, cleared on each toggle and set again by waiting.
    /// </summary>
    public bool waited;
    public Texture2D Retry;
    public Texture2D Resume;
    public Texture2D Menu;

    public Pausa()
    {
        waited = true;
    }

    public virtual void Start()
    {
        if (Application.loadedLevelName == "Live Flush")
        {
            transform.renderer.enabled = false;
        }
        windowsRect = new Rect(0f, Screen.height / 5, Screen.width, Screen.height / 1.5f);
    }

    public virtual void OnMouseUp()
    {
        if (waited)
        {
            if (paused)
            {
                paused = false;
            }
            else
            {
                paused = true;
            }
            waited = false;
            // Toggles arriving before waiting runs 0.3 seconds later are ignored, so one press
            // cannot pause and unpause at once.
            Invoke("waiting", 0.3f);
        }
    }

    public virtual void Update()
    {
        if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hitInfo;
                if (collider && collider.Raycast(ray, out hitInfo, 100f))
                {
                    OnMouseUp();
                }
            }
        }
        // Applied every frame, so each button below only needs to clear paused.
        if (paused)
        {
            Time.timeScale = 0f;
        }
        else
        {
            Time.timeScale = 1f;
        }
    }

    public virtual void OnGUI()
    {
        if (Application.loadedLevelName != "Live Flush")
        {
            if (paused)
            {
                windowsRect = GUI.Window(0, windowsRect, new GUI.WindowFunction(windowFunc), String.Empty, GUIStyle.none);
            }
        }
    }

    public virtual void windowFunc(int id)
    {
        if (Application.loadedLevelName != "Live Flush")
        {
            // Integer division places Resume at about 20 percent of the width, Menu at about 45
            // percent and Retry at about 70 percent, each a quarter of the width wide.
            if (GUI.Button(new Rect(Screen.width / 100 * 20, Screen.height / 4, Screen.width / 4, Screen.height / 3), Resume, GUIStyle.none))
            {
                paused = false;
            }
            if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 100 * 20, Screen.height / 4, Screen.width / 4, Screen.height / 3), Retry, GUIStyle.none))
            {
                // paused is cleared before loading because a static field carries into the next
                // scene and would keep timeScale at 0.
                tasto.tastoP();
                paused = false;
                Application.LoadLevel(Application.loadedLevel);
            }
            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 100 * 20, Screen.height / 4, Screen.width / 4, Screen.height / 3), Menu, GUIStyle.none))
            {
                tasto.tastoP();
                paused = false;
                Application.LoadLevel(0);
            }
        }
    }

    public virtual void waiting()
    {
        waited = true;
    }

    public virtual void Main()
    {
    }

}
