using System;
using UnityEngine;

[Serializable]
public class exit_recordsave : MonoBehaviour
{
	public virtual void Start()
	{
		
	}

	public virtual void Update()
	{
		// GetKey stays true every frame the key is held, so this may save repeatedly.
		if (Input.GetKey("escape")) {
			// Each mode keeps its own key and stores Points plus 20, only when larger. A missing key
			// reads as 0.
			if (Application.loadedLevelName == "Infinite Flush" && (PlayerPrefs.GetInt("HScore_INF") < colore_sfera.Points + 20)) {
				PlayerPrefs.SetInt("HScore_INF", colore_sfera.Points + 20);
			}
			if (Application.loadedLevelName == "Frenzy Flush" && (PlayerPrefs.GetInt("HScore_FRZ") < colore_sfera.Points + 20)) {
				PlayerPrefs.SetInt("HScore_FRZ", colore_sfera.Points + 20);
			}
			if (Application.loadedLevelName == "Crazy Flush" && (PlayerPrefs.GetInt("HScore_CRZ") < colore_sfera.Points + 20)) {
				PlayerPrefs.SetInt("HScore_CRZ", colore_sfera.Points + 20);
			}
		}
	}

	public virtual void Main()
	{
	}

}
