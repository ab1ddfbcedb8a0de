/*
 * Drives one coloured sphere: it picks a random colour, marks its Galleggiamento component as the
 * target when that colour matches the current word from scritta_colore (scritta_colore_crazy in
 * Crazy Flush), and scores taps on it. Outside Live Flush the colour is rerolled whenever the
 * animator is idle and ColoreSferaCountDown.Change is set, or forced to black while
 * Casuality.allblack is set. Score, lives lost and the loss flags are static, so all spheres feed
 * one shared total that the HUD scripts read directly.
 */
using UnityEngine;

public class colore_sfera : MonoBehaviour
{
	public static bool vitt;
	public static bool perd;
	
	public Color initialColor;
	public int num;
	public int diff;
	public string colore;
	/// <summary>
	/// Shared by all spheres; it can go negative, since a wrong tap subtracts 20 with no floor.
	/// </summary>
	public static int Points;
	public static bool perd2;
	public bool touch;
	public int SendColorPrefab;
	public string SendColor;
	public bool bombflag;
	public string SendName;
	public int Index;
	public float initialpos;
	public float initialpos2;
	/// <summary>
	/// Count of black spheres tapped, shared by all spheres; 3 means the round is lost, and
	/// countdown also sets it to 3 when time runs out.
	/// </summary>
	public static int lifelost;
	/// <summary>
	/// Time of the last accepted tap, so OnMouseUp can ignore taps less than half a second apart.
	/// </summary>
	public float tempoprecedente;
	public int idleStateInfo;
	public Animator Anim;
	public AudioSource SoundFX;
	
	// Use this for initialization
	public virtual void  Start ()
	{	
		SoundFX = (AudioSource) gameObject.GetComponent (typeof(AudioSource));
		Anim = gameObject.GetComponent("Animator")	as Animator;
		idleStateInfo = Animator.StringToHash("BaseLayer.idle");
		tempoprecedente = Time.time;
		// Each sphere's Start resets these shared statics, so they start over whenever any sphere
		// starts.
		lifelost = 0;
		Index = 0;
		vitt = false;
		Points = 0;
		touch = true;
		
		if (Application.loadedLevelName != "Live Flush") {
			initialpos = gameObject.transform.position.y + 0.5f;
			initialpos2 = gameObject.transform.position.y - 0.5f;
			diff = 8;
			// The int overload of Random.Range excludes its maximum, so diff 8 gives 0 to 7, one
			// case per colour including black.
			num = (int)Mathf.Round (Random.Range (0, diff));
			switch (num) {
			case 0 :
				colore = "white";
				renderer.material.color = Color.white;
				break;
			case 1 : 
				colore = "red";
				renderer.material.color = Color.red;
				break;
			case 2:
				colore = "yellow";
				renderer.material.color = Color.yellow;
				break;
			case 3:
				colore = "blue";
				renderer.material.color = Color.blue;
				break;
			case 4 :
				colore = "green";
				renderer.material.color = Color.green;
				break;
			case 5 : 
				colore = "magenta";
				renderer.material.color = Color.magenta;
				break;
			case 6:
				colore = "cyan";
				renderer.material.color = Color.cyan;
				break;
			case 7:
				colore = "black";
				renderer.material.color = Color.black;
				break;
			}
			
			// The target word comes from a different script in Crazy Flush; the same test runs
			// again each FixedUpdate because the word can change.
			if (Application.loadedLevelName == "Crazy Flush") {
				if (colore.Equals (scritta_colore_crazy.colore))
					(GetComponent (typeof(Galleggiamento)) as Galleggiamento).IsTarget = true;
				else
					(GetComponent (typeof(Galleggiamento)) as Galleggiamento).IsTarget = false;
			} else {
				if (colore.Equals (scritta_colore.colore))
					(GetComponent (typeof(Galleggiamento)) as Galleggiamento).IsTarget = true;
				else
					(GetComponent (typeof(Galleggiamento)) as Galleggiamento).IsTarget = false;
			}
			
		} else {
			if (Application.loadedLevelName == "Live Flush") {
				diff = 3;
				num = (int)Mathf.Round (Random.Range (0, diff));
				switch (num) {
				case 0:
					colore = "blue";
					renderer.material.color = Color.blue;
					break;
				case 1 : 
					colore = "red";
					renderer.material.color = Color.red;
					break;
				case 2:
					colore = "black";
					renderer.material.color = Color.black;
					break;
				}
			}
			
		}
		
		// The else pairs with the colour check, not the skin check, so with any other skin the
		// bomb parts are left as they are.
		if (PlayerPrefs.GetInt("BallSkin")==0)
			if (renderer.material.color == Color.black) {
				transform.Find ("BombTop").renderer.enabled = true;
				transform.Find ("BombWick").renderer.enabled = true;
			}
				
			else {
				transform.Find ("BombTop").renderer.enabled = false;
				transform.Find ("BombWick").renderer.enabled = false;
			}
				 
	}
	
	public virtual void  FixedUpdate ()
	{	
		Ray ray;
		RaycastHit hit;
		
		if (touch == true) {
			if (Input.touchCount == 1) {
				if (Input.GetTouch (0).phase == TouchPhase.Began) {
					ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
					hit = new RaycastHit ();
					if (collider && collider.Raycast (ray, out hit, 100))
						OnMouseUp ();
				}
			}
		}
		
		initialColor = renderer.material.color;
		
		if (Application.loadedLevelName != "Live Flush") {
			// Rerolls only while the animator sits in the idle state and the shared Change flag is
			// on, so a sphere keeps its colour while animating.
			if (Anim.GetCurrentAnimatorStateInfo (0).nameHash == idleStateInfo && ColoreSferaCountDown.Change == true) {
				Casuality.allblack = false;
				num = (int)Mathf.Round (Random.Range (0, diff));
				switch (num) {
				case 0 :
					colore = "white";
					renderer.material.color = Color.white;
					break;
				case 1 : 
					colore = "red";
					renderer.material.color = Color.red;
					break;
				case 2:
					colore = "yellow";
					renderer.material.color = Color.yellow;
					break;
				case 3:
					colore = "blue";
					renderer.material.color = Color.blue;
					break;
				case 4 :
					colore = "green";
					renderer.material.color = Color.green;
					break;
				case 5 : 
					colore = "magenta";
					renderer.material.color = Color.magenta;
					break;
				case 6:
					colore = "cyan";
					renderer.material.color = Color.cyan;
					break;
				case 7:
					colore = "black";
					renderer.material.color = Color.black;
					break;
				}
			}
			// allblack is cleared just above whenever a reroll happens, so this forces black only
			// on steps with no reroll.
			if (Casuality.allblack == true) {
				colore = "black";
				renderer.material.color = Color.black;
			}
			
			if (Application.loadedLevelName == "Crazy Flush") {
				if (colore.Equals (scritta_colore_crazy.colore))
					(GetComponent (typeof(Galleggiamento)) as Galleggiamento).IsTarget = true;
				else
					(GetComponent (typeof(Galleggiamento)) as Galleggiamento).IsTarget = false;
			} else {
				if (colore.Equals (scritta_colore.colore))
					(GetComponent (typeof(Galleggiamento)) as Galleggiamento).IsTarget = true;
				else
					(GetComponent (typeof(Galleggiamento)) as Galleggiamento).IsTarget = false;
			}
		}
		
		if (PlayerPrefs.GetInt("BallSkin")==0)
			if (renderer.material.color == Color.black) {
				transform.Find ("BombTop").renderer.enabled = true;
				transform.Find ("BombWick").renderer.enabled = true;
			}
				
			else {
				transform.Find ("BombTop").renderer.enabled = false;
				transform.Find ("BombWick").renderer.enabled = false;
			}
				 
	}
	
	public virtual void  Update ()
	{	
		if (Application.loadedLevelName == "Live Flush") {
			if (colore.Equals (scritta_colore.colore))
				(GetComponent (typeof(Galleggiamento)) as Galleggiamento).IsTarget = true;
			else
				(GetComponent (typeof(Galleggiamento)) as Galleggiamento).IsTarget = false;
			
			if (lifelost == 3) {
				touch = true;
				perd = true;
				perd2 = true;
			}
		}
		
		// Infinite Flush is not listed, so there a third lost life does not set the loss flags
		// here; OnMouseUp still sets them when life1 is active.
		if (Application.loadedLevelName == "Frenzy Flush" || Application.loadedLevelName == "Crazy Flush")
			if (lifelost == 3) {
				touch = true;
				perd = true;
				perd2 = true;
			}
	}
			
	public virtual void  OnMouseUp ()
	{
		// Accepts a tap only when the local height is at least -0.16 and half a second has passed
		// since the last accepted one: a tap 0.3 s later is ignored, 0.6 s later counts.
		if (transform.localPosition.y >= -0.16f && Time.time - tempoprecedente >= 0.5f) {
			tempoprecedente = Time.time;
			SoundFX.PlayOneShot(SoundFX.clip);
			// A matching colour adds 10; any other colour subtracts 20, except that a black sphere
			// in Live Flush resets the score to 0.
			if ((GetComponent (typeof(Galleggiamento)) as Galleggiamento).IsTarget)
				Points += 10;
			else {
				if (Application.loadedLevelName == "Live Flush"  && colore.Equals ("black"))
					Points = 0;
				else 
					Points -= 20;
			}
			
			if (Application.loadedLevelName != "Live Flush") {
				if (colore.Equals ("black")) {
					lifelost ++;
					// Each life indicator is cleared only at its own count, 1 to 3 in order; touch
					// comes back only if that indicator was still active, otherwise the sphere
					// stops reacting to touches.
					touch = false;	
					if (life3.Active == true && lifelost == 1) {
						life3.Active = false;
						touch = true;
					}
					if (life2.Active == true && lifelost == 2) {
						life2.Active = false;
						touch = true;
					}
					if (life1.Active == true && lifelost == 3) {
						life1.Active = false;
						touch = true;
						perd = true;
						perd2 = true;
					}
				}
			}
			
		}
		
	}
	
	public virtual void  Main ()
	{
	}
}	
