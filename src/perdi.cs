using UnityEngine;

public class perdi : MonoBehaviour
{
	public static bool finish;
	public Transform prefab;
	public object flagdata;
	public object secretKey;
	public object addScoreUrl;
	public object highscoreUrl;
	public object multiUrl;
	public object highscore_url;
	public string hash;
	public object returnMPURL;
	public string return_opps;
	// Use this for initialization
	public virtual void  Start ()
	{
		finish = false;
		secretKey = "SECRET_KEY_PLACEHOLDER";
		addScoreUrl = "http://scores.example/Unity/addscore.php?";
		highscoreUrl = "http://scores.example/Unity/display.php";
		multiUrl = "http://scores.example/Unity/addscoremp.php?";
		returnMPURL = "http://scores.example/Unity/return.php?";
		flagdata = true;
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// End of round: shows the finish sign and pauses. perd is cleared so this runs once per
		// loss.
		if (colore_sfera.perd == true) {
			if (Application.loadedLevelName != "Live Flush")
				Instantiate(prefab, transform.Find ("spawn_point_tasto").transform.position, Quaternion.identity);
			
			transform.Find ("finish").renderer.enabled = true;
			finish = true;
			colore_sfera.perd = false;
			Time.timeScale = 0;
		}
		
		// Checked every frame, so time runs again whenever Pausa is not paused and the round is
		// not over.
		if (Pausa.paused == false && finish == false)
			Time.timeScale = 1;
	}
	
	public virtual void  Main ()
	{
	}
}
