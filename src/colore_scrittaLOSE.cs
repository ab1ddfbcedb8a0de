/*
 * Hides this object's white text at start, then reloads the current scene when tasto.press is set.
 */
using System;
using UnityEngine;

[Serializable]
public class colore_scrittaLOSE : MonoBehaviour
{
	public virtual void Start()
	{
		this.transform.renderer.enabled = false;
		this.renderer.material.color = Color.white;
	}

	public virtual void Update()
	{
		if (tasto.press) {
			// Cleared here so one press triggers one reload.
			tasto.press = false;
			this.transform.renderer.enabled = false;
			Application.LoadLevel(Application.loadedLevel);
		}
		
		
	}

	public virtual void Main()
	{
	}

}
