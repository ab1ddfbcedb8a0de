using System;
using UnityEngine;

[Serializable]
public class Generazione_Palline : MonoBehaviour
{
    public Transform[] Oggetto;
    [NonSerialized]
    public static int i;

    public virtual void Start()
    {
        // The saved BallSkin index picks the prefab. It is 0 when never saved and must stay below
        // Oggetto's length.
        Transform transform = (Transform) UnityEngine.Object.Instantiate(Oggetto[PlayerPrefs.GetInt("BallSkin")], ((Component) this).transform.position, Quaternion.identity);
        // The static i is shared by every spawner, giving each instance a distinct numeric name.
        transform.name = String.Empty + i++;
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

}
