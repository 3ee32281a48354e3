/*
 * Gives the Animator a random playback speed between 0.5 and 1.5 at start.
 */
using UnityEngine;

public class AnimSpeedFX : MonoBehaviour {

    public float speed;

    // Use this for initialization
    void Start () {
        speed = Random.Range (0.5f, 1.5f);
        this.GetComponent<Animator>().speed = speed;
	}
}
