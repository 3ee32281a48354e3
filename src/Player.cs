using UnityEngine;

/// <summary>
/// Walks along x toward MouseCursor while controls are allowed, climbs ladders in state 2 and is
/// teleported by the triggers.
/// </summary>
public class Player : MonoBehaviour {

    public int state;         // 0 a pied, 2 echelle, 3 bateau, 4 teleportation, 6 emeu
    public int default_state; // etat repris en haut de l'echelle
    public AudioClip sonMarche;
    public Animator anim;
    public float speed;
    public float[] speeds = new float[] { 5f, 8f, 10f }; // a pied, bateau, emeu

    private GameObject cursor;
    private GameObject halo;
    private AudioSource source;
    private Vector2 finEchelle; // bout de l'echelle a atteindre

    void Start () {
        anim = GetComponent<Animator>();
        source = GetComponent<AudioSource>();
        cursor = GameObject.Find("MouseCursor");
        halo = GameObject.Find("halo-player-interact");
        setSpeed(0);
    }

    void Update () {
        if (state == 2) {
            // Ne depend pas du curseur
            anim.SetInteger("state", state);
            transform.position = Vector2.MoveTowards(transform.position, finEchelle, speed * Time.deltaTime);
            if (Vector2.Distance(transform.position, finEchelle) == 0) {
                cursor.transform.position = finEchelle;
                state = default_state;
                anim.SetInteger("state", state);
            }
        } else if (Config.controls != -1) {
            Vector2 but = new Vector2(cursor.transform.position.x, transform.position.y);
            if (Vector2.Distance(transform.position, but) > 0) {
                transform.position = Vector2.MoveTowards(transform.position, but, speed * Time.deltaTime);
                if (sonMarche != null && !source.isPlaying) {
                    source.clip = sonMarche;
                    source.Play();
                }
            } else {
                source.Stop();
            }
        }
    }

    // 0 a pied, 1 bateau, 2 emeu
    public void setSpeed(int i) {
        speed = speeds[i];
    }

    public void ForceStop() {
        cursor.transform.position = transform.position;
        source.Stop();
    }

    public void Interact(bool b) {
        halo.GetComponent<SpriteRenderer>().enabled = b;
    }

    // pos : x puis y ; le curseur suit pour que le joueur ne reparte pas
    public void Teleport(float[] pos) {
        transform.position = new Vector2(pos[0], pos[1]);
        cursor.transform.position = transform.position;
    }

    public void ForceTeleport(float[] pos) {
        ForceStop();
        Teleport(pos);
    }

    // Envoye par Echelle : le joueur grimpe vers le bout le plus loin de lui
    void echelle(Vector2[] bouts) {
        finEchelle = Vector2.Distance(transform.position, bouts[0]) > Vector2.Distance(transform.position, bouts[1]) ? bouts[0] : bouts[1];
    }
}
