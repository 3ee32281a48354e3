using UnityEngine;

/// <summary>
/// While enabled, shows its bubble and the player's halo with the player inside; a click then sends
/// Interaction to this object.
/// </summary>
public class Interactif : MonoBehaviour {

    public bool playerIn;

    void OnTriggerEnter2D(Collider2D hit) {
        if (enabled && hit.gameObject.tag == "Player") {
            playerIn = true;
            GetComponent<SpriteRenderer>().enabled = true;
            hit.gameObject.GetComponent<Player>().Interact(true);
        }
    }

    void OnTriggerExit2D(Collider2D hit) {
        if (enabled && hit.gameObject.tag == "Player") {
            playerIn = false;
            cacherBulle();
            hit.gameObject.GetComponent<Player>().Interact(false);
        }
    }

    void OnMouseDown() {
        // Lance TriggerEvent.Interaction ou TriggerTP.Interaction
        if (enabled && playerIn) {
            gameObject.SendMessage("Interaction", null, SendMessageOptions.DontRequireReceiver);
        }
    }

    public void cacherBulle() {
        GetComponent<SpriteRenderer>().enabled = false;
    }
}
