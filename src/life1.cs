using UnityEngine;

public class life1 : MonoBehaviour
{
	public static bool Active;
	public static bool inv;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		if (Application.loadedLevelName == "Live Flush")
			Destroy (gameObject);
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// The icon is removed once its life is spent, or when inv is set.
		if (Active == false || inv == true)
			Destroy (gameObject);
	}
	
	public virtual void  Main ()
	{
		Active = true;
		inv = false;
	}
}
