/*
 * Passes newLevelCurr to Main.setLevelNum each time the Player enters; the Main component is
 * looked up once in Start.
 */
using UnityEngine;

public class TriggerLevel : MonoBehaviour
{
    Main refMain;
    public int newLevelCurr;

    // Use this for initialization
    void Start()
    {
        refMain = GameObject.Find("Main").GetComponent<Main>();
    }


    void OnTriggerEnter2D(Collider2D hit)
    {

        if (hit.gameObject.tag == "Player")
        {
            refMain.setLevelNum(newLevelCurr);
        }
    }
}
