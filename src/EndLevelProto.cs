using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades blanc to fully opaque once the player enters.
/// </summary>
public class EndLevelProto : MonoBehaviour {

    public GameObject blanc;
    public float alpha;

    public bool go;

    // Use this for initialization
    void Start() {
        alpha = blanc.GetComponent<Image>().color.a;
        go = false;
    }

    // Update is called once per frame
    void Update() {
        alpha = blanc.GetComponent<Image>().color.a;

        if (go)
        {
            // Started once, to alpha 1 over one second: restarted every frame it would not last.
            blanc.GetComponent<Image>().CrossFadeAlpha(1, 1, false);
            go = false;
        }
    }

    void OnTriggerEnter2D(Collider2D hit)
    {

        if (hit.gameObject.tag == "Player")
        {
            // Activated first, as a fade on an inactive image is not seen.
            blanc.SetActive(true);
            go = true;



        }
    }
}
