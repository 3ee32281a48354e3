/*
 * Teleports the Player when it enters this trigger and sends posX and posY as a two-element array
 * through SendMessage. forceTp sends ForceTeleport. Otherwise Teleport is sent at once, or, when
 * isAnim is set, from WaitAnim.
 */
using UnityEngine;
using System.Collections;


public class TP : MonoBehaviour {

	public float posX;
	public float posY;
	public bool forceTp;

    public bool isAnim;
    public float seconds;
    public int state;

    public Animator anim;

    // Use this for initialization
    void Start () {
        // An object named Player with an Animator must exist when Start runs.
        anim = GameObject.Find("Player").GetComponent<Animator>();
	}

	void OnTriggerEnter2D (Collider2D hit) {

        if (hit.gameObject.tag == "Player")
        {
            float[] tabPos = { posX, posY };

            if (!forceTp) // si l'on doit proposer le choix au joueur
            {
                if (!isAnim)
                {
                    hit.transform.gameObject.SendMessage("Teleport", tabPos, SendMessageOptions.DontRequireReceiver);
                }
                else
                {
                    StartCoroutine(WaitAnim(hit, tabPos, seconds));
                }
            }

            else // Force le tp au contact
            {
                hit.transform.gameObject.SendMessage("ForceTeleport", tabPos, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
    IEnumerator WaitAnim(Collider2D hit, float[] pos, float sec)
    {
        // IconController hides its icon for -1. The teleport message goes out before the wait, and
        // controls become 0 afterwards whatever they were before.
        Config.controls = -1;
        print(state);
        anim.SetInteger("state", state);
        hit.transform.gameObject.SendMessage("Teleport", pos, SendMessageOptions.DontRequireReceiver);
        yield return new WaitForSeconds(sec);
        print("wait for " + sec+"s");
        Config.controls = 0;
    }


}
