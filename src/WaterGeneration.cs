using UnityEngine;

public class WaterGeneration : MonoBehaviour
{

	public Transform[] Oggetto;

	// Use this for initialization
	public virtual void  Start ()
	{
		// A missing WaterSkin key reads as 0, so the first prefab is the default. The stored value
		// must index Oggetto.
		Instantiate(Oggetto[PlayerPrefs.GetInt("WaterSkin")], transform.position, Quaternion.identity);
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
	
	}
	
	public virtual void  Main ()
	{
	}
}
