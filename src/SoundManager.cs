/*
 * Plays one looping music track at a time, each on its own child object under the object named
 * SoundManager. Start fills musics so that an int id indexes the Musique enum, then creates the
 * footstep sound object and track 0. load(id) creates the requested track when id differs from
 * currMusique. unload then finds every other track by name and attaches SoundFadeOutFX, which
 * fades and destroys it. Tracks are linked only by the name "music_" plus the enum member name, so
 * the creating and searching code must build that name the same way.
 */
using UnityEngine;
using System.Collections.Generic;

public class SoundManager : MonoBehaviour {

    public bool musiqueActive, SonsActifs;
    public int currTriggerId;

    public List<Son> currListSons;
    /// <summary>
    /// Starts at 0, which matches the musique_ilot track that Start creates, so a first load(0)
    /// creates no duplicate.
    /// </summary>
    public int currMusique;
    public List<List<Son>> listSons;
    public List<Musique> musics;

    // Use this for initialization
    void Start () {

        // The list order must match the Musique declaration order, because trigger ids index this
        // list and unload compares them with list positions.
        musics = new List<Musique> { Musique.musique_ilot, Musique.musique_bato, Musique.musique_village, Musique.musique_autruche };

        // Initialisation son
        loadFromRessources(Son.step_grass1);

        // Initialisation musique
        loadFromRessources(Musique.musique_ilot);


    }

    //Charge de nouvelle données si nécessaire
    public void load(int id)
    {

        // si nouvel id, changement de musique
        if (currMusique != id)
        {
            // Only a changed id creates a track; a call with the current id skips this and goes
            // straight to unload.
            loadMusique(id);


        }

        // On DETRUIT LES OLD
        unload(id);



    }

    private void loadSons(int i)
    {
    }

    private void loadMusique(int i)
    {
        // An id outside 0..3 makes the list indexer throw ArgumentOutOfRangeException before
        // currMusique changes.
        loadFromRessources(musics[i]);
        currMusique = i;
    }

    /// <summary>
    /// exceptId is a list position, and the track at that position keeps playing.
    /// </summary>
    private void unload(int exceptId)
    {

        GameObject go = null;
        List<GameObject> GoDelete = new List<GameObject>();
        // Recuperation des GODelete
        for (int i = 0; i < musics.Count; i++)
        {
            // For index 2 this looks for "music_musique_village", the name loadFromRessources gave
            // that track.
            go = GameObject.Find("music_" + musics[i]);

            if (i != exceptId && go != null)
            {
                GoDelete.Add(go);
            }
        }

        // SUPPRESSION  
        foreach (GameObject o in GoDelete)
        {
            // A track that is still fading when unload runs again gets a second SoundFadeOutFX,
            // and each one subtracts 0.01 per frame.
            o.AddComponent<SoundFadeOutFX>();
        }

    }

    // Charge et instancie le son en fonction de l'enum
    void loadFromRessources(Musique m)
    {

        AudioClip clip;
        GameObject s;

        // The cases differ only in clip path and object name, and the name must stay "music_" plus
        // the member name so unload can find it.
        switch (m)
        {
            case Musique.musique_ilot:

                // Resources.Load returns null for a missing path and the as cast keeps that null,
                // so the source then has no clip to play.
                clip = Resources.Load("Sounds/Reditumtab1") as AudioClip;
                s = new GameObject("music_" + Musique.musique_ilot);
                s.transform.parent = GameObject.Find("SoundManager").transform;
                s.AddComponent<AudioSource>();
                s.GetComponent<AudioSource>().clip = clip;
                s.GetComponent<AudioSource>().loop = true;
                s.GetComponent<AudioSource>().Play();
                break;

            case Musique.musique_bato:

                clip = Resources.Load("Sounds/Reditumboat") as AudioClip;
                s = new GameObject("music_" + Musique.musique_bato);
                s.transform.parent = GameObject.Find("SoundManager").transform;
                s.AddComponent<AudioSource>();
                s.GetComponent<AudioSource>().clip = clip;
                s.GetComponent<AudioSource>().loop = true;
                s.GetComponent<AudioSource>().Play();
                break;

            case Musique.musique_village:

                clip = Resources.Load("Sounds/Reditumtab2b") as AudioClip;
                s = new GameObject("music_" + Musique.musique_village);
                s.transform.parent = GameObject.Find("SoundManager").transform;
                s.AddComponent<AudioSource>();
                s.GetComponent<AudioSource>().clip = clip;
                s.GetComponent<AudioSource>().loop = true;
                s.GetComponent<AudioSource>().Play();
                break;

            case Musique.musique_autruche:

                clip = Resources.Load("Sounds/ReditumAutru1") as AudioClip;
                s = new GameObject("music_" + Musique.musique_autruche);
                s.transform.parent = GameObject.Find("SoundManager").transform;
                s.AddComponent<AudioSource>();
                s.GetComponent<AudioSource>().clip = clip;
                s.GetComponent<AudioSource>().loop = true;
                s.GetComponent<AudioSource>().Play();
                break;


            default:
                print("Le son ne peut pas être chargé !");

                clip = null;
                s = null;
                break;
        }
    }

    // Charge et instancie le son en fonction de l'enum
    void loadFromRessources(Son son)
    {

        AudioClip clip;
        GameObject s;

        // Only step_grass1 creates an object here, named "son_step_grass1", with its clip assigned
        // but neither played nor looped.
        switch (son)
        {
            case Son.step_grass1:

                clip = Resources.Load("Sounds/0 - All/Ch_FootstepsGrass_1") as AudioClip;
                s = new GameObject("son_" + Son.step_grass1);
                s.transform.parent = GameObject.Find("SoundManager").transform;
                s.AddComponent<AudioSource>();
                s.GetComponent<AudioSource>().clip = clip;
                break;

            case Son.step_grass2:

                break;

            case Son.step_grass3:

                break;
            case Son.step_wood1:

                break;
            case Son.stairs:

                break;
            case Son.animal1:

                break;
            case Son.animal2:

                break;
            case Son.animal3:

                break;
            case Son.birds1:

                break;
            case Son.birds2:

                break;
            case Son.birds3:

                break;
            case Son.boat:

                break;
            case Son.water_shore:

                break;
            case Son.ascete1:

                break;
            case Son.ascete2:
                break;

            case Son.ascete3:
                break;
            case Son.sun:
                break;
            default:
                print("Le son ne peut pas être chargé !");

                clip = null;
                s = null;
                break;
        }
    }

}

// A chaque musique son gameObject associé
public enum Musique
{
    /// <summary>
    /// Member order is the id order used by load, musics and unload, so musique_ilot is 0 and
    /// musique_autruche is 3.
    /// </summary>
    musique_ilot, musique_bato, musique_village, musique_autruche
}

public enum Son
{
    step_grass1, step_grass2, step_grass3, step_wood1, step_wood2, step_wood3, stairs, animal1, animal2, animal3, birds1, birds2, birds3, boat, ile_bg, water_shore, ascete1, ascete2, ascete3, sun
}
