/*
 * Picks the target colour word that spheres must match, showing it as text in its own colour, and
 * picks again each time countdown_scritta reaches zero. It also hides itself and stops time once
 * the round is won or lost. In Live Flush it picks nothing.
 */
using UnityEngine;

public class scritta_colore : MonoBehaviour {
	
	/// <summary>
	/// Read by colore_sfera to decide which spheres are targets.
	/// </summary>
	public static string colore;
	/// <summary>
	/// Read by countdown_scritta to colour its countdown text.
	/// </summary>
	public static Color colore_col;
	public int diff;
	public Color target;
	public int num;
	public object Sendtarget;
	public object SendColor;
	public object SendColore;
	public object SendText;
	
	// Use this for initialization
	public virtual void  Start (){
		if (Application.loadedLevelName != "Live Flush") {
			diff = 7;
			// Random.Range with ints excludes its maximum, so diff 7 gives 0 to 6: black is never
			// the target word, and a new pick may repeat the last one.
			num = (int)Mathf.Round(Random.Range(0,diff));
			switch (num)
			{
			case 0 :
				target = Color.white;
				colore_col = Color.white;
				colore = "white";
				(GetComponent (typeof(TextMesh)) as TextMesh).text = "white";
				break;
			case 1 : 
				target = new Color(1, 0, 0);
				colore_col = new Color(1, 0, 0); 
				colore = "red";
				(GetComponent (typeof(TextMesh)) as TextMesh).text = "red";
				break;
			case 2:
				target = Color.yellow;
				colore_col = Color.yellow;
				colore = "yellow";
				(GetComponent (typeof(TextMesh)) as TextMesh).text = "yellow";
				break;
			case 3:
				target = Color.blue;
				colore_col = Color.blue;
				colore = "blue";
				(GetComponent (typeof(TextMesh)) as TextMesh).text = "blue";
				break;
			case 4 :
				target = Color.green;
				colore_col = Color.green;
				colore = "green";
				(GetComponent (typeof(TextMesh)) as TextMesh).text = "green";
				break;
			case 5 : 
				target = new Color(1, 0, 1); 
				colore_col = new Color(1, 0, 1); 
				colore = "magenta";
				(GetComponent (typeof(TextMesh)) as TextMesh).text = "magenta";
				break;
			case 6:
				target = new Color(0, 1, 1);
				colore_col = new Color(0, 1, 1);
				colore = "cyan";
				(GetComponent (typeof(TextMesh)) as TextMesh).text = "cyan";
				break;
			}
			// The material colour keeps the word drawn in the colour it names.
			renderer.material.color = colore_col; 
		}
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{	
		// Runs in every mode, Live Flush included, and sets timeScale to 0 each frame from then
		// on.
		if (colore_sfera.perd2 == true || colore_sfera.vitt == true) {
			transform.renderer.enabled = false;
			Time.timeScale = 0;
		}
		if (Application.loadedLevelName != "Live Flush") {	
			// Fires when the countdown has expired; countdown_scritta restarts itself at that
			// point, so a new word comes every ten seconds.
			if (countdown_scritta.ellapsed <= 0) {
				diff = 7;
				num = (int)Mathf.Round(Random.Range(0,diff));
				switch (num)
				{
				case 0 :
					target = Color.white;
					colore_col = Color.white;
					colore = "white";
					(GetComponent (typeof(TextMesh)) as TextMesh).text = "white";
					break;
				case 1 : 
					target = new Color(1, 0, 0);
					colore_col = new Color(1, 0, 0);
					colore = "red";
					(GetComponent (typeof(TextMesh)) as TextMesh).text = "red";
					break;
				case 2:
					target = Color.yellow;
					colore_col = Color.yellow;
					colore = "yellow";
					(GetComponent (typeof(TextMesh)) as TextMesh).text = "yellow";
					break;
				case 3:
					target = Color.blue;
					colore_col = Color.blue;
					colore = "blue";
					(GetComponent (typeof(TextMesh)) as TextMesh).text = "blue";
					break;
				case 4 :
					target = Color.green;
					colore_col = Color.green;
					colore = "green";
					(GetComponent (typeof(TextMesh)) as TextMesh).text = "green";
					break;
				case 5 : 
					target = new Color(1, 0, 1); 
					colore_col = new Color(1, 0, 1); 
					colore = "magenta";
					(GetComponent (typeof(TextMesh)) as TextMesh).text = "magenta";
					break;
				case 6:
					target = new Color(0, 1, 1);
					colore_col = new Color(0, 1, 1);
					colore = "cyan";
					(GetComponent (typeof(TextMesh)) as TextMesh).text = "cyan";
					break;
				}
				renderer.material.color = colore_col; 
			}
		}
	}
	
	public virtual void  Main ()
	{
	}
}
