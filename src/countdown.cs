/*
 * Counts down a round shown as "time: m:ss", starting from 1:30, and ends it when time runs out by
 * clearing every life indicator and setting colore_sfera.lifelost to 3.
 */
using UnityEngine;

public class countdown : MonoBehaviour
{

	public float t;
	public static float ellapsed;
	public float secondi;
	public float minuti;

	public countdown()
	{
		secondi = 30f;
		minuti = 1f;
	}

	// Use this for initialization
	public virtual void  Start ()
	{
		t = Time.time;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// Whole seconds left in the current minute, rounded up: 12.4 s left shows as 13.
		ellapsed = Mathf.Ceil(secondi - (Time.time - t));
		
		if (ellapsed <= 0 && minuti > 0) {
			minuti -= 1;
			secondi += 60;
		}
		
		// Ends only at -1, so 0:00 is still shown for a second first.
		if (ellapsed <= -1 && minuti == 0) {
			ellapsed = 0;
			life1.Active = false;
			life2.Active = false;
			life3.Active = false;
			colore_sfera.lifelost = 3;
		}
		
		if (colore_sfera.perd2 == false) {
			if (colore_sfera.vitt == false) {
				(GetComponent (typeof(TextMesh)) as TextMesh).text = "time: " + minuti;
				if (ellapsed < 10) 
					(GetComponent (typeof(TextMesh)) as TextMesh).text += ":0" + ellapsed;
				else
					(GetComponent (typeof(TextMesh)) as TextMesh).text += ":" + ellapsed;
			}
		} else
			renderer.material.color = Color.yellow;
			
	}
	
	public virtual void  Main ()
	{
	}
}
