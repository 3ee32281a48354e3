/*
 * On Player entry, passes iSun to Main.setISun and logs it; Start overwrites the public main and
 * sun fields with objects found by name.
 */
using UnityEngine;

public class TriggerSun : MonoBehaviour {

    public GameObject main, sun;
    public int iSun;

    // Use this for initialization
    void Start () {
        main = GameObject.Find("Main");
        sun = GameObject.Find("Soleil");
    }

    void OnTriggerEnter2D(Collider2D hit)
    {

        if (hit.gameObject.tag == "Player")
        {
            
            main.GetComponent<Main>().setISun(iSun);
            print("CHANGE SUN - " + iSun);

        }
    }
}
