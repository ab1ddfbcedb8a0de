/*
 * Draws the main menu as a full-screen borderless window with two pages chosen by id. Page 0 holds
 * image buttons that load game scenes, open options or quit. Page 1 cycles graphics quality, ball
 * skin and water skin, and saves each choice to PlayerPrefs. Start restores the saved choices and
 * applies the saved quality level, and the saved BallSkin is the value Generazione_Palline reads
 * to pick its prefab.
 */
using System;
using UnityEngine;

[Serializable]
public class Menu : MonoBehaviour
{
    public Texture2D Infinite;
    public Texture2D Crazy;
    public Texture2D Frenzy;
    public Texture2D Tutorial;
    public Texture2D Options;
    public Texture2D Multiplayer;
    public Texture2D Quit;
    public Texture2D back;
    /// <summary>
    /// Indexed by qualityOn, so it needs one texture for each entry in QualitySettings.names.
    /// </summary>
    public Texture2D[] GraphicsQuality;
    /// <summary>
    /// Indexed by ballSkinOn, while cycling is bounded by ballSkinName.Length, so both arrays need
    /// the same length.
    /// </summary>
    public Texture2D[] BallButton;
    /// <summary>
    /// Indexed by waterSkinOn and bounded by waterSkinName.Length, so the two need the same length.
    /// </summary>
    public Texture2D[] WaterButton;
    public Rect windowRect;
    /// <summary>
    /// Selects the page windowFunc draws: 0 for the main buttons, 1 for options.
    /// </summary>
    public int id;
    public int ballSkinOn;
    public string[] ballSkinName;
    public int waterSkinOn;
    public string[] waterSkinName;
    public int qualityOn;
    public string[] qualityName;

    public virtual void Start()
    {
        // qualityName comes from the project's quality levels, and the two skin name arrays are
        // not filled here.
        qualityName = QualitySettings.names;
        ballSkinOn = PlayerPrefs.GetInt("BallSkin");
        waterSkinOn = PlayerPrefs.GetInt("WaterSkin");
        qualityOn = PlayerPrefs.GetInt("Quality");
        // With no saved key GetInt returns 0, so a first run uses the first quality level.
        QualitySettings.SetQualityLevel(qualityOn);
        id = 0;
        windowRect = new Rect(0f, 0f, Screen.width, Screen.height);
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
        if (collider && collider.Raycast(ray, out hitInfo, 100f))
        {
        }
    }

    public virtual void OnGUI()
    {
        // The lambda drops the window id because windowFunc picks its page from the id field.
        windowRect = GUI.Window(0, windowRect, windowId => windowFunc(), String.Empty, GUIStyle.none);
    }

    /// <summary>
    /// Runs inside GUI.Window on each GUI event, and every button rectangle scales with windowRect,
    /// which Start sizes to the screen.
    /// </summary>
    public virtual void windowFunc()
    {
        switch (id)
        {
            // Buttons sit in two columns, at one tenth and six tenths of the width, on rows at
            // 2/9, 4/9 and 6/9 of the height; each is a third wide and a seventh high.
            case 0:
                // Infinite loads scene 2, Crazy loads 4, Frenzy loads 3, Multiplayer loads 5 and Tutorial
                // loads 1.
                if (GUI.Button(new Rect(windowRect.width / 10f, windowRect.height / 9f * 2f, windowRect.width / 3f, windowRect.height / 7f), Infinite, GUIStyle.none))
                {
                    Application.LoadLevel(2);
                }
                if (GUI.Button(new Rect(windowRect.width / 10f * 6f, windowRect.height / 9f * 2f, windowRect.width / 3f, windowRect.height / 7f), Crazy, GUIStyle.none))
                {
                    Application.LoadLevel(4);
                }
                if (GUI.Button(new Rect(windowRect.width / 10f, windowRect.height / 9f * 4f, windowRect.width / 3f, windowRect.height / 7f), Frenzy, GUIStyle.none))
                {
                    Application.LoadLevel(3);
                }
                if (GUI.Button(new Rect(windowRect.width / 10f * 6f, windowRect.height / 9f * 4f, windowRect.width / 3f, windowRect.height / 7f), Multiplayer, GUIStyle.none))
                {
                    Application.LoadLevel(5);
                }
                if (GUI.Button(new Rect(windowRect.width / 10f, windowRect.height / 9f * 6f, windowRect.width / 3f, windowRect.height / 7f), Options, GUIStyle.none))
                {
                    // Calling windowFunc again after switching id draws the options page in this
                    // same GUI pass.
                    id = 1;
                    windowFunc();
                    Debug.Log("id : " + id);
                }
                if (GUI.Button(new Rect(windowRect.width / 10f * 6f, windowRect.height / 9f * 6f, windowRect.width / 3f, windowRect.height / 7f), Tutorial, GUIStyle.none))
                {
                    Application.LoadLevel(1);
                }
                // The Quit button is drawn only on Android and Windows Phone 8 players.
                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WP8Player)
                {
                    if (GUI.Button(new Rect(windowRect.width / 10f * 3.5f, windowRect.height / 9f * 7.5f, windowRect.width / 3f, windowRect.height / 8f), Quit, GUIStyle.none))
                    {
                        Application.Quit();
                    }
                }
                break;
            case 1:
                if (GUI.Button(new Rect(windowRect.width / 4f, windowRect.height / 6f, windowRect.width / 2f, windowRect.height / 6f), GraphicsQuality[qualityOn], GUIStyle.none))
                {
                    // Wraps at the last level: with four levels the index goes 0, 1, 2, 3 and back
                    // to 0.
                    if (qualityOn >= qualityName.Length - 1)
                    {
                        qualityOn = 0;
                    }
                    else
                    {
                        qualityOn = qualityOn + 1;
                    }
                    // Applied and saved at once, so Start restores it the next time the menu
                    // loads.
                    QualitySettings.SetQualityLevel(qualityOn);
                    PlayerPrefs.SetInt("Quality", qualityOn);
                }
                if (GUI.Button(new Rect(windowRect.width / 4f, windowRect.height / 6f * 2f + 10f, windowRect.width / 2f, windowRect.height / 6f), BallButton[ballSkinOn], GUIStyle.none))
                {
                    // Wraps the same way as quality; only the index is saved, and the spawner
                    // reads it when it creates a ball.
                    if (ballSkinOn >= ballSkinName.Length - 1)
                    {
                        ballSkinOn = 0;
                    }
                    else
                    {
                        ballSkinOn = ballSkinOn + 1;
                    }
                    PlayerPrefs.SetInt("BallSkin", ballSkinOn);
                }
                if (GUI.Button(new Rect(windowRect.width / 4f, windowRect.height / 6f * 3f + 20f, windowRect.width / 2f, windowRect.height / 6f), WaterButton[waterSkinOn], GUIStyle.none))
                {
                    // Wraps the same way, and the index is only saved here, not applied.
                    if (waterSkinOn >= waterSkinName.Length - 1)
                    {
                        waterSkinOn = 0;
                    }
                    else
                    {
                        waterSkinOn = waterSkinOn + 1;
                    }
                    PlayerPrefs.SetInt("WaterSkin", waterSkinOn);
                }
                if (GUI.Button(new Rect(windowRect.width / 4f, windowRect.height / 6f * 4f + 30f, windowRect.width / 2f, windowRect.height / 6f), back, GUIStyle.none))
                {
                    // Back returns to page 0 and draws it in the same pass.
                    id = 0;
                    windowFunc();
                }
                break;
        }
    }

    public virtual void Main()
    {
    }

}
