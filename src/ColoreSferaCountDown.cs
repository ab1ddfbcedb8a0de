/*
 * Pulses the static Change flag for one frame each time a difficulty-dependent number of whole
 * seconds has passed, for other scripts to poll.
 */
using System;
using UnityEngine;

[Serializable]
public class ColoreSferaCountDown : MonoBehaviour
{
    public static bool Change;
    public float tempoAttuale;
    public float tempoPassato;
    public float tempoCambio;

    public virtual void Start()
    {
        tempoAttuale = Time.time;
        Change = false;
    }

    public virtual void Update()
    {
        tempoPassato = Mathf.Floor(Time.time - tempoAttuale);
        // Levels 0, 2 and 4 set the interval to 3, 2 and 1 seconds, and odd levels keep the last
        // interval.
        switch (DifficultyChange.difficolta)
        {
            case 0:
                tempoCambio = 3f;
                break;
            case 2:
                tempoCambio = 2f;
                break;
            case 4:
                tempoCambio = 1f;
                break;
        }
        // Resetting tempoAttuale on the matching frame restarts the count, so Change is true for
        // one frame per interval, such as at elapsed 3.0 on level 0.
        if (tempoCambio == tempoPassato)
        {
            tempoAttuale = Time.time;
            Change = true;
            return;
        }
        Change = false;
    }

    public virtual void Main()
    {
    }

}
