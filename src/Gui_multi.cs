/*
 * Draws a borderless window with two multiplayer mode buttons and a Menu button; the mode buttons
 * load scenes 6 and 5, and Menu loads scene 0.
 */
using System;
using UnityEngine;

[Serializable]
public class Gui_multi : MonoBehaviour
{
    /// <summary>
    /// The two mode buttons show only while flag is 0.
    /// </summary>
    public int flag;
    public Rect windowsRect;
    public virtual void Start()
    {
        flag = 0;
        // The window begins a fifth of the way down the screen and spans the full width and two
        // thirds of the height.
        windowsRect = new Rect(0f, Screen.height / 5, Screen.width, Screen.height / 1.5f);
    }

    public virtual void OnGUI()
    {
        windowsRect = GUI.Window(0, windowsRect, new GUI.WindowFunction(windowFunc), String.Empty, GUIStyle.none);
    }

    public virtual void windowFunc(int id)
    {
        if (flag == 0)
        {
            // Screen.width / 100 is integer division, so the 20 percent offset is approximate; a
            // width of 1366 gives 13 * 20 = 260.
            if (GUI.Button(new Rect(Screen.width / 100 * 20, Screen.height / 100 * 30, 150f, 50f), "MultiPlayer Live"))
            {
                flag = 1;
                Application.LoadLevel(6);
            }
            if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 100 * 10, Screen.height / 100 * 30, 150f, 50f), "MultiPlayer Challange \n Coming Soon"))
            {
                flag = 2;
                Application.LoadLevel(5);
            }
        }
        if (GUI.Button(new Rect(Screen.width / 100 * 6, Screen.height / 100, 100f, 30f), "Menu"))
        {
            Application.LoadLevel(0);
        }
    }

    public virtual void Main()
    {
    }

}
