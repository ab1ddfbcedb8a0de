/*
 * Shows a color word on a TextMesh and tints it, publishing the word in the static colore and the
 * tint in colore_col for other scripts. Start picks one of seven colors and uses it for both the
 * word and the tint. In Update, whenever countdown_scritta.ellapsed is at or below zero, the word
 * and the tint are drawn separately, so they match only one time in seven. A win or loss flagged
 * on colore_sfera hides the text and stops time.
 */
using System;
using UnityEngine;

[Serializable]
public class scritta_colore_crazy : MonoBehaviour
{
    /// <summary>
    /// Name of the color word currently shown.
    /// </summary>
    public static string colore;
    /// <summary>
    /// The tint now on the material; after Start it can differ from the word.
    /// </summary>
    public static Color colore_col;
    public int diff;
    /// <summary>
    /// Holds the Color that matches the word, not the tint.
    /// </summary>
    public Color target;
    public int num;

    public virtual void Start()
    {
        diff = 7;
        // Random.Range with int bounds excludes the maximum, so num is 0 to 6 and each case is
        // covered; Round leaves the whole number as it is.
        num = (int) Mathf.Round(UnityEngine.Random.Range(0, diff));
        switch (num)
        {
            case 0:
                target = Color.white;
                colore_col = Color.white;
                colore = "white";
                ((TextMesh) GetComponent(typeof(TextMesh))).text = "white";
                break;
            case 1:
                target = Color.red;
                colore_col = Color.red;
                colore = "red";
                ((TextMesh) GetComponent(typeof(TextMesh))).text = "red";
                break;
            case 2:
                target = Color.yellow;
                colore_col = Color.yellow;
                colore = "yellow";
                ((TextMesh) GetComponent(typeof(TextMesh))).text = "yellow";
                break;
            case 3:
                target = Color.blue;
                colore_col = Color.blue;
                colore = "blue";
                ((TextMesh) GetComponent(typeof(TextMesh))).text = "blue";
                break;
            case 4:
                target = Color.green;
                colore_col = Color.green;
                colore = "green";
                ((TextMesh) GetComponent(typeof(TextMesh))).text = "green";
                break;
            case 5:
                target = Color.magenta;
                colore_col = Color.magenta;
                colore = "magenta";
                ((TextMesh) GetComponent(typeof(TextMesh))).text = "magenta";
                break;
            case 6:
                target = Color.cyan;
                colore_col = Color.cyan;
                colore = "cyan";
                ((TextMesh) GetComponent(typeof(TextMesh))).text = "cyan";
                break;
        }
        // In Start the tint matches the word's color.
        renderer.material.color = colore_col;
    }

    public virtual void Update()
    {
        // Checked every frame, so once either flag is set the text stays hidden and timeScale is
        // forced back to 0 each frame.
        if (colore_sfera.perd2 == true || colore_sfera.vitt == true)
        {
            transform.renderer.enabled = false;
            Time.timeScale = 0f;
        }
        // Holds on every frame while ellapsed stays at or below zero, so a new word and tint are
        // drawn each such frame until ellapsed rises above zero.
        if (countdown_scritta.ellapsed <= 0)
        {
            diff = 7;
            num = (int) Mathf.Round(UnityEngine.Random.Range(0, diff));
            switch (num)
            {
                case 0:
                    target = Color.white;
                    colore = "white";
                    ((TextMesh) GetComponent(typeof(TextMesh))).text = "white";
                    break;
                case 1:
                    target = Color.red;
                    colore = "red";
                    ((TextMesh) GetComponent(typeof(TextMesh))).text = "red";
                    break;
                case 2:
                    target = Color.yellow;
                    colore = "yellow";
                    ((TextMesh) GetComponent(typeof(TextMesh))).text = "yellow";
                    break;
                case 3:
                    target = Color.blue;
                    colore = "blue";
                    ((TextMesh) GetComponent(typeof(TextMesh))).text = "blue";
                    break;
                case 4:
                    target = Color.green;
                    colore = "green";
                    ((TextMesh) GetComponent(typeof(TextMesh))).text = "green";
                    break;
                case 5:
                    target = Color.magenta;
                    colore = "magenta";
                    ((TextMesh) GetComponent(typeof(TextMesh))).text = "magenta";
                    break;
                case 6:
                    target = Color.cyan;
                    colore = "cyan";
                    ((TextMesh) GetComponent(typeof(TextMesh))).text = "cyan";
                    break;
            }
            // A second, independent draw picks the tint: draws of 1 and then 4 show the word red
            // in green.
            num = (int) Mathf.Round(UnityEngine.Random.Range(0, diff));
            switch (num)
            {
                case 0:
                    colore_col = Color.white;
                    break;
                case 1:
                    colore_col = Color.red;
                    break;
                case 2:
                    colore_col = Color.yellow;
                    break;
                case 3:
                    colore_col = Color.blue;
                    break;
                case 4:
                    colore_col = Color.green;
                    break;
                case 5:
                    colore_col = Color.magenta;
                    break;
                case 6:
                    colore_col = Color.cyan;
                    break;
            }
            // Only the tint goes on the material, while the TextMesh text set above carries the
            // word.
            renderer.material.color = colore_col;
        }
    }

    public virtual void Main()
    {
    }

}
