/*
 * Spawns one ball at this object's position at start, using the prefab in Oggetto chosen by the
 * saved BallSkin preference.
 */
using System;
using UnityEngine;

[Serializable]
public class Generazione_Palline : MonoBehaviour
{
    public Transform[] Oggetto;
    public static int i;

    public virtual void Start()
    {
        Transform pallina = (Transform) UnityEngine.Object.Instantiate(Oggetto[PlayerPrefs.GetInt("BallSkin")], transform.position, Quaternion.identity);
        // The static counter is shared by every spawner, so names run 0, 1, 2 across all of them.
        pallina.name = String.Empty + i++;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

}
