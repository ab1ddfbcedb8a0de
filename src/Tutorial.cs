using UnityEngine;

/// <summary>
/// Tutorial window driven by the shared flag: 0 and 2 show a page and pause time, 1 resumes it, and
/// 3 or more reloads scene 0.
/// </summary>
public class Tutorial : MonoBehaviour
{
	
	public Texture2D Frase1;
	public Texture2D Frase2;
	public static int flag;
	public Rect windowsRect;
	public Rect windowsnull;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		windowsnull = new Rect(0,0,0,0);
		windowsRect=new Rect(Screen.width/18, Screen.height/5, Screen.width, Screen.height/1.5f);
		guiText.material.color = Color.white;
		flag=0;
	}
	
	public virtual void  windowFunc (int id)
	{
		switch(flag) { 
		case 0 : 
			Time.timeScale = 0;
			break;
		case 1 : 
			Time.timeScale = 1;
			break;
		case 2:
			Time.timeScale = 0;
			break;
		}
	}
	
	public virtual void  OnGUI ()
	{
		if (flag == 0)
			windowsRect =  GUI.Window(0,windowsRect, windowFunc, Frase1, string.Empty);		
		if (flag == 2)
			windowsRect =  GUI.Window(0,windowsRect, windowFunc, Frase2, string.Empty);	
		// A zero-size window keeps windowFunc running, so flag 1 still restores the time scale.
		if (flag == 1) 
			GUI.Window (0, windowsnull, windowFunc, string.Empty);
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		if (flag >= 3)
			Application.LoadLevel(0);
		// A single-finger tap on this object's collider counts as a click.
		RaycastHit hit;
		if (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Began && collider && collider.Raycast(Camera.main.ScreenPointToRay(Input.GetTouch(0).position), out hit, 100))
			OnMouseUp();
	}
	
	// Each tap or click moves the tutorial on by one page.
	public virtual void  OnMouseUp ()
	{
		flag++;
	}
	
	public virtual void  Main ()
	{
	}
}
