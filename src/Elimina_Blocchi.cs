/*
 * Destroys its own game object tempo seconds after Awake; a tempo of 0 removes it at the end of
 * that frame.
 */
using System;
using UnityEngine;

[Serializable]
public class Elimina_Blocchi : MonoBehaviour
{
    public float tempo;

    public virtual void Awake()
    {
        UnityEngine.Object.Destroy(gameObject, tempo);
    }

    public virtual void Main()
    {
    }

}
