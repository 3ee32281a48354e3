/*
 * Fades the AudioSource by 0.01 per frame, 100 frames from full volume, then destroys its
 * GameObject.
 */
using UnityEngine;

public class SoundFadeOutFX : MonoBehaviour {

    public float v;

    void Start()
    {
        v = 1.0f;
    }

    void Update () {

        v = GetComponent<AudioSource>().volume - 0.01f;
        GetComponent<AudioSource>().volume = v;

        if (v <= 0)
        {
            Destroy(gameObject);
        }


    }
}
