/*
 * Shows the shared score while the round runs, and once colore_sfera.perd2 is set saves it as the
 * high score of the current mode.
 */
using UnityEngine;

public class score : MonoBehaviour
{
	// Update is called once per frame
	public virtual void  Update ()
	{
		if (colore_sfera.perd2 == false) 
			(GetComponent (typeof(TextMesh)) as TextMesh).text = "score: " + colore_sfera.Points;
		
		else {
			// The saved value is Points plus 20: a final 50 stores 70 if the stored best is below
			// 70.
			if ( Application.loadedLevelName == "Infinite Flush"  && PlayerPrefs.GetInt("HScore_INF") < (colore_sfera.Points + 20))
				PlayerPrefs.SetInt("HScore_INF", colore_sfera.Points + 20);
			if (Application.loadedLevelName == "Frenzy Flush"  && PlayerPrefs.GetInt("HScore_FRZ") < (colore_sfera.Points + 20))
				PlayerPrefs.SetInt("HScore_FRZ", colore_sfera.Points + 20);
			if (Application.loadedLevelName == "Crazy Flush" && PlayerPrefs.GetInt("HScore_CRZ") < (colore_sfera.Points + 20))
				PlayerPrefs.SetInt("HScore_CRZ", colore_sfera.Points + 20);
		}
	}
	
	public virtual void  Main ()
	{
	}
}
