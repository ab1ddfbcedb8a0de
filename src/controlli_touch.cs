/*
 * Draws a labelled box whose single button loads the scene at build index 1.
 */
using System;
using UnityEngine;

[Serializable]
public class controlli_touch : MonoBehaviour
{
	public virtual void OnGUI()
	{
		GUI.Box(new Rect(10f, 10f, 100f, 90f), "Loader Menu");
		if (GUI.Button(new Rect(20f, 40f, 80f, 20f), "Level 1")) {
			Application.LoadLevel(1);
		}
	}

	public virtual void Main()
	{
	}

}
