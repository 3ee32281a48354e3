/*
 * When the Player enters and isAuto is set, passes eventN to Main.LaunchEvent; Interaction is
 * public so the same event can start without entering the trigger.
 */
using UnityEngine;

public class TriggerEvent : MonoBehaviour
{
    public bool isAuto;
    GameObject main;
    public Sprite playerHd, pnjHd;
    public Animation animPnjHd, animBulleParle;
    public int eventN;

    // Use this for initialization
    void Start()
    {
        main = GameObject.Find("Main");
    }


    public void Interaction()
    {
        main.GetComponent<Main>().LaunchEvent(eventN);
    }

    void OnTriggerEnter2D(Collider2D hit)
    {

        if (hit.gameObject.tag == "Player")
        {
            if (isAuto)
            {
                Interaction();
            }

        }
    }


}
