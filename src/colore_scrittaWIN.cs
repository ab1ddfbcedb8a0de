/*
 * Starts with its white text hidden and restarts the current scene once tasto.press turns true.
 */
using System;
using UnityEngine;

[Serializable]
public class colore_scrittaWIN : MonoBehaviour
{
	public virtual void Start()
	{
		this.transform.renderer.enabled = false;
		this.renderer.material.color = Color.white;
	}

	public virtual void Update()
	{
		if (tasto.press) {
			// The flag is consumed before reloading the scene.
			tasto.press = false;
			this.transform.renderer.enabled = false;
			Application.LoadLevel(Application.loadedLevel);
		}
		
		
	}

	public virtual void Main()
	{
	}

}
