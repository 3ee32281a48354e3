using UnityEngine;

/// <summary>
/// On contact, asks SoundManager to switch to music id, a Musique index from 0 to 3.
/// </summary>
public class TriggerSon : MonoBehaviour
{
    public int id;
    public int transition;
    GameObject soundmanager;


    // Use this for initialization
    void Start()
    {
        soundmanager = GameObject.Find("SoundManager");
    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnTriggerEnter2D(Collider2D hit)
    {

        if (hit.gameObject.tag == "Player")
        {
            // Reentering the same zone keeps the track and fades any other.
            soundmanager.GetComponent<SoundManager>().load(id);

        }


    }
}
