using UnityEngine;

public class life2 : MonoBehaviour
{
	public static bool Active;
	
	// Use this for initialization
	public virtual void  Start ()
	{	
		// Live Flush has no life icons, so this one is removed at start.
		if (Application.loadedLevelName == "Live Flush")
			Destroy (gameObject);
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{	
		if (Active == false)
			Destroy (gameObject);
	}
	
	public virtual void  Main ()
	{
		Active = true;
	}
}
