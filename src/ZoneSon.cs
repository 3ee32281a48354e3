using UnityEngine;

/// <summary>
/// Replaces the player's footstep sound on contact; it stays until another zone changes it.
/// </summary>
public class ZoneSon : MonoBehaviour {

    public AudioClip son;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D hit)
    {

        if (hit.gameObject.tag == "Player")
        {
            hit.gameObject.GetComponent<Player>().sonMarche = son;
        }
    }
}
