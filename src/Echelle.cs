/*
 * Lets the player use a ladder: trigger enter and exit with objects tagged Player track whether it
 * is in range. A click on this object while in range sends both end points to Player and sets its
 * state to 2. Leaving the trigger sets state back to 0.
 */
using UnityEngine;

public class Echelle : MonoBehaviour {

    public Transform a;
    public Transform b;
    public bool playerIn;

	// Use this for initialization
	void Start () {
    }
	
	// Update is called once per frame
	void Update () {

	}

    private void OnMouseDown() {
        // Ne depend pas du curseur
        if (playerIn) {
            // The Vector3 positions of a and b become Vector2, so z is dropped.
            Vector2[] pos = new Vector2[] {a.position, b.position};
            GameObject.Find("Player").SendMessage("echelle", pos, SendMessageOptions.DontRequireReceiver);
            GameObject.Find("Player").GetComponent<Player>().state = 2;
        }

    }

    private void OnTriggerEnter2D(Collider2D hit) {
        if (hit.gameObject.tag == "Player") {
            playerIn = true;

        }
    }

    private void OnTriggerExit2D(Collider2D hit) {

        if (hit.gameObject.tag == "Player") {
            playerIn = false;
            GameObject.Find("Player").GetComponent<Player>().state = 0;
        }
    }
}
