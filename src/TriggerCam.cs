using UnityEngine;

/// <summary>
/// On contact, sets whether the camera stops following the player on Y.
/// </summary>
public class TriggerCam : MonoBehaviour {
    public bool stopY;
    GameObject cam;

	// Use this for initialization
	void Start () {
        cam = GameObject.Find("Main Camera");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D hit)
    {

        if (hit.gameObject.tag == "Player")
        {
            // Requires a CameraFollow on the object named Main Camera.
            cam.GetComponent<CameraFollow>().stopY = stopY;
        }
    }
}
