using System;
using UnityEngine;

[Serializable]
public class Casuality : MonoBehaviour
{
    public float passedtime;
    public int NOD;
    public static bool allblack;
    public float tempo;
    public float random;
    public bool flag;

    public virtual void Start()
    {
        flag = true;
        NOD = 3;
        tempo = Time.time;
        allblack = false;
    }

    public virtual void Update()
    {
        // Ceil makes passedtime a whole number, so each check below holds for every frame of a
        // full second, such as elapsed times in (7, 8]. The first Update gives 0, which is no window.
        passedtime = Mathf.Ceil(Time.time - tempo);
        if (passedtime > 0 && passedtime % 8 == 0)
        {
            // One value is drawn per window. With NOD at 3, Range(1, NOD) yields 1 or 2: 1 flips
            // landscape orientation once, as random is then cleared, 2 sets allblack.
            if (flag)
            {
                random = Mathf.Round(UnityEngine.Random.Range(1, NOD));
                flag = false;
            }
            if (random == 1)
            {
                if (Screen.orientation == ScreenOrientation.LandscapeLeft)
                {
                    Screen.orientation = ScreenOrientation.LandscapeRight;
                }
                else
                {
                    Screen.orientation = ScreenOrientation.LandscapeLeft;
                }
                random = 0;
            }
            else if (random == 2)
            {
                allblack = true;
            }
        }
        // flag rearms once a window is over, so after the draw at 8 the next draw comes at 16.
        if (passedtime % 8 != 0)
        {
            flag = true;
        }
    }

    public virtual void Main()
    {
    }

}
