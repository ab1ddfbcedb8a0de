using UnityEngine;

public class life3 : MonoBehaviour
{
	public static bool Active;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		if (Application.loadedLevelName == "Live Flush")
			Destroy (gameObject);
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{	
		// Cleared by colore_sfera on the first bomb or by the round clock.
		if (Active == false)
			Destroy (gameObject);
	}
	
	public virtual void  Main ()
	{
		Active = true;
	}
}
