/*
 * Raises the shared difficulty level, up to 6, as colore_sfera.Points reaches growing thresholds,
 * and shortens countdown_scritta.secondi at odd levels.
 */
using System;
using UnityEngine;

[Serializable]
public class DifficultyChange : MonoBehaviour
{
    public static int difficolta;
    public int limit;

    public virtual void Start()
    {
        limit = 150;
        difficolta = 0;
    }

    public virtual void Update()
    {
        // limit grows by 150 per step, so 150 points gives level 1 with limit 300, and 300 points
        // gives level 2.
        if (colore_sfera.Points % limit == 0 && difficolta < 6 && colore_sfera.Points != 0)
        {
            difficolta++;
            limit += 150;
            Debug.Log("Difficolta Aumentata a : " + difficolta);
        }
        // Only levels 1, 3 and 5 set secondi, to 5, 3 and 2; even levels keep the earlier value.
        switch (difficolta)
        {
            case 1:
                countdown_scritta.secondi = 5;
                break;
            case 3:
                countdown_scritta.secondi = 3;
                break;
            case 5:
                countdown_scritta.secondi = 2;
                break;
        }
    }

    public virtual void Main()
    {
    }

}
