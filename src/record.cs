/*
 * Colours this text yellow and shows the saved best score for whichever of three modes is loaded,
 * using the keys written on escape.
 */
using System;
using UnityEngine;

[Serializable]
public class @record : MonoBehaviour
{
	public virtual void Start()
	{
		this.renderer.material.color = Color.yellow;
		// Unsaved keys show 0; in any other scene the text is left unchanged.
		if (Application.loadedLevelName == "Infinite Flush") {
			((TextMesh) this.GetComponent(typeof(TextMesh))).text = "record: " + PlayerPrefs.GetInt("HScore_INF");
		}
		if (Application.loadedLevelName == "Frenzy Flush") {
			((TextMesh) this.GetComponent(typeof(TextMesh))).text = "record: " + PlayerPrefs.GetInt("HScore_FRZ");
		}
		if (Application.loadedLevelName == "Crazy Flush") {
			((TextMesh) this.GetComponent(typeof(TextMesh))).text = "record: " + PlayerPrefs.GetInt("HScore_CRZ");
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}

}
