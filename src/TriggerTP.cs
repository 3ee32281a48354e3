/*
 * On Interaction, locks controls, sets the Player animator to state 4, plays an optional sound and
 * waits duration seconds. It then moves the cursor and teleports the Player to tpX, tpY. go lets
 * only one teleport happen among overlapping waits.
 */
using UnityEngine;
using System.Collections;

public class TriggerTP : MonoBehaviour
{

    float[] tabPos;
    GameObject player;
    GameObject curseur;

    public float tpX;
    public float tpY;
    public bool ForceTP;
    public float duration;
    public bool go;
    public AudioClip son;
    public AudioSource sourceSon;

    void Start()
    {
        player = GameObject.Find("Player");
        curseur = GameObject.Find("MouseCursor");
        // Captured once here, so later changes to tpX or tpY move the cursor but not the teleport
        // target.
        tabPos = new float[] { tpX, tpY };
    }


    public void Interaction()
    {
        StartCoroutine(Attente(duration));
        // Two calls within duration both clear go; the first wait to finish teleports and sets go,
        // so the second skips the teleport but still restores controls.
        go = false;
    }

    IEnumerator Attente(float timer)
    {
        Config.controls = -1;

        player.GetComponent<Player>().anim.SetInteger("state", 4);

        // The sound is skipped while sourceSon is already playing, so repeated calls don't stack
        // it.
        if (son != null && sourceSon != null)
        {
            if (!sourceSon.isPlaying)
            {
                sourceSon.PlayOneShot(son, 1f);
            }
            
        }


        yield return new WaitForSeconds(timer);

        player.GetComponent<Player>().anim.SetInteger("state", 0);
        curseur.transform.position = new Vector2(tpX,tpY);

        if (!go)
        {
            if (ForceTP)
            {
                player.transform.gameObject.SendMessage("ForceTeleport", tabPos, SendMessageOptions.DontRequireReceiver);
                print("FORCETP : " + tpX + "," + tpY);
            }
            else
            {
                player.transform.gameObject.SendMessage("Teleport", tabPos, SendMessageOptions.DontRequireReceiver);
                print("TP : " + tpX + "," + tpY);
            }
            go = true;
        }

        


        Config.controls = 0;
    }


    void OnTriggerExit2D(Collider2D hit)
    {
        print("PLAYER IN : " + name);
    }
}
