using UnityEngine;

/// <summary>
/// Shows the sprite black from Start; once go is set, its colour eases back to its own.
/// </summary>
public class changeColorFX : MonoBehaviour {

    public bool go;
    private Color couleur;

    void Start () {
        couleur = GetComponent<SpriteRenderer>().color;
        GetComponent<SpriteRenderer>().color = Color.black;
    }

    void Update () {
        if (go) {
            GetComponent<SpriteRenderer>().color = Color.Lerp(GetComponent<SpriteRenderer>().color, couleur, Time.deltaTime);
        }
    }
}
