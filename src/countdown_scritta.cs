/*
 * Counts down the ten seconds until the target word changes, drawing the time in the target
 * colour, and restarts itself by calling Start whenever the count reaches zero.
 */
using UnityEngine;

public class countdown_scritta : MonoBehaviour
{
	public float t;
	/// <summary>
	/// Starts at 1 so scritta_colore does not reroll the word before the first Update here.
	/// </summary>
	public static float ellapsed = 1;
	public static int secondi = 10;
	public int minuti;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		if (Application.loadedLevelName == "Live Flush") 
			transform.renderer.enabled = false;
		t = Time.time;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		if (Application.loadedLevelName == "Crazy Flush") 
			renderer.material.color = scritta_colore_crazy.colore_col;
		else
			renderer.material.color = scritta_colore.colore_col;
		ellapsed = Mathf.Ceil(secondi - (Time.time - t));
		
		if (ellapsed <= 0 && minuti > 0) {
			minuti --;
			secondi += 60;
		}
		
		// Start resets t, so on the next frame the count is back at 10; ellapsed stays at or below
		// zero only until then, the cue scritta_colore uses to pick a new word.
		if (ellapsed <= 0 && minuti == 0) {
			Start ();
		}
		
		if (colore_sfera.perd2 == false) {
			if (colore_sfera.vitt == false) {
				(GetComponent (typeof(TextMesh)) as TextMesh).text = minuti.ToString();
				if (ellapsed < 10) 
					(GetComponent (typeof(TextMesh)) as TextMesh).text += ":0" + ellapsed;
				else
					(GetComponent (typeof(TextMesh)) as TextMesh).text += ":" + ellapsed;
			}
		} else
			transform.renderer.enabled = false;
	}
	
	public virtual void  Main ()
	{
	}
}
