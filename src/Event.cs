/*
 * Runs scripted scene events by id. Launch receives an id and asks checkEvent whether the event
 * may still run. Each case then either starts a coroutine or calls a method directly. Most
 * coroutines set Config.controls to -1 while they play and back to 0 at the end. They hide and
 * show sprites, drive Animator flags, play sounds and teleport the Player. Two fields are shared
 * across events: done, set at the end of a dialogue, and sonEnd, which keeps a sound from being
 * started twice. Scene objects are looked up by name each time they are needed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Event : MonoBehaviour {
    public int id; // Id de l'event
    public bool repeatable;    // Rejouable ou non
    /// <summary>
    /// Within this class only Parler sets done, so for the other events checkEvent stays true
    /// unless done is set from outside.
    /// </summary>
    public bool done; // est ce que l'event a deja été joué ? Si c'est le cas' il ne se relancera pas tout seul
    private GameObject player;
    private Player pScript;
    private GameObject cursor;
    
    /// <summary>
    /// Shared sound guard: a sound plays only while this is false, and it is set true right after.
    /// Most coroutines set it back to false at their end, but Plantes sets it true and leaves it
    /// so.
    /// </summary>
    private bool sonEnd;

    /// <summary>
    /// Sets only id and repeatable; done and the lookups made in Start are not touched.
    /// </summary>
    public void setEvent(int i, bool rep) {
        id = i;
        repeatable = rep;
    }

    /// <summary>
    /// Launch and Parler use the objects found here, so they must not run before Start.
    /// GameObject.Find returns null when no active object has the name.
    /// </summary>
    void Start() {
        player = GameObject.Find("Player");
        pScript = player.GetComponent<Player>();
        cursor = GameObject.Find("MouseCursor");
    }

    /// <summary>
    /// The argument is not read. The result is true for a repeatable event, or for a one-shot event
    /// not yet done; for example, repeatable false and done true give false, so Launch skips that
    /// case.
    /// </summary>
    public bool checkEvent(int i) {
        return repeatable || !done;
    }

    /// <summary>
    /// Interact(false) is called before the switch, so it happens for every id, including one that
    /// checkEvent refuses or one with no case. Plantes and ogreCouleurs are called directly, not
    /// through StartCoroutine; they contain no yield, so their body runs at once and the returned
    /// null is dropped.
    /// </summary>
    public void Launch(int i) {
        player.GetComponent<Player>().Interact(false);
        switch (i) {
            case 0:
                if (checkEvent(i)) {

                    cursor.transform.position = player.transform.position;

                    GameObject trig0 = GameObject.Find("trigEvent" + i);
                    GameObject son0_0 = GameObject.Find("sonEvent0-0");
                    GameObject son0_1 = GameObject.Find("sonEvent0-1");
                    GameObject son0_2 = GameObject.Find("sonEvent0-2");
                    // Parler plays these in array order, one per step, so the array needs at least
                    // three items. The trigger's TriggerEvent supplies both portraits.
                    GameObject[] sound = new GameObject[] { son0_0, son0_1, son0_2 };
                    StartCoroutine(Parler(i, trig0.GetComponent<TriggerEvent>().playerHd, trig0.GetComponent<TriggerEvent>().pnjHd, sound, 3));

                    // Shows the boat sprite that BateauIn in event 1 hides again under the same
                    // name.
                    GameObject.Find("cleanboat").GetComponent<SpriteRenderer>().enabled = true;

                    // With i = 0 this builds "trigEvent1" and enables its Interactif component, so
                    // the next trigger becomes usable only after this event.
                    int next = i + 1;
                    GameObject.Find("trigEvent" + next).GetComponent<Interactif>().enabled = true;
                }
                break;
            case 1:
                // Var et fonction a reutiliser pour les boat events
                if (checkEvent(i)) {
                    // Index 0 is x and index 1 is y. After the jump animation, the player is
                    // teleported to posplay1 and the cursor is placed at posCurs1.
                    float[] posplay1 = new float[] { 12.6f, -10.6f };
                    float[] posCurs1 = new float[] { 15.0f, -10.8f };
                    // BateauIn takes the names of the jump animation, the boat sprite to hide and
                    // the sound object, so event 12 reuses it with other names.
                    StartCoroutine(BateauIn(posplay1, posCurs1, "Anim_Player_sautInBoat", "cleanboat", "sonEvent1-0"));
                }
                break;
            case 2:
                if (checkEvent(i)) {
                    float[] posplay2 = new float[] { 167.9f, -8.5f };
                    // BateauOut returns the player to state 0; event 13 reuses it with other
                    // object names.
                    StartCoroutine(BateauOut(posplay2, "Anim_Player_sautOutBoat", "cleanboat_level2", "sonEvent2-0"));
                }
                break;
            case 3:
                if (checkEvent(i)) {
                    // Runs synchronously; series 1 starts the go flag on fleur0 to fleur4.
                    Plantes(1);
                }
                break;
            case 4:
                if (checkEvent(i)) {
                    // After the bridge animation, false is applied to both the wall's collider and
                    // its sprite.
                    StartCoroutine(Levier(false));
                }
                break;
            case 5:
                if (checkEvent(i)) {

                    cursor.transform.position = player.transform.position;

                    GameObject trig5 = GameObject.Find("trigEvent" + i);
                    GameObject son5_0 = GameObject.Find("sonEvent5-0");
                    GameObject son5_1 = GameObject.Find("sonEvent5-1");
                    GameObject son5_2 = GameObject.Find("sonEvent5-2");
                    GameObject[] sound = new GameObject[] { son5_0, son5_1, son5_2 };
                    // Same dialogue sequence as event 0, but it shows no sprite and enables no
                    // further trigger.
                    StartCoroutine(Parler(i, trig5.GetComponent<TriggerEvent>().playerHd, trig5.GetComponent<TriggerEvent>().pnjHd, sound, 3));
                }


                break;
            case 6:
                if (checkEvent(i)) {
                    // Series 2 starts fleur5 to fleur10.
                    Plantes(2);
                }
                break;
            case 7:
                if (checkEvent(i)) {
                    // Var et fonction a reutiliser pour les boat events
                    float[] posplay7 = new float[] { 271.8f, -4.2f };
                    float[] posCurs7 = new float[] { 271.8f, -4.2f };
                    // EmeuIn follows the same steps as BateauIn with fixed object names and puts
                    // the player in state 6.
                    StartCoroutine(EmeuIn(posplay7, posCurs7));
                }
                break;
            case 8:
                if (checkEvent(i)) {
                    float[] posplay8 = new float[] { 382.7f, -3.1f }; 
                    // Ends the ride and puts the player back in state 0 at posplay8.
                    StartCoroutine(EmeuOut(posplay8));
                }
                break;
            case 9:
                if (checkEvent(i)) {
                    print("geant");
                    // GeantAnim only sets the giant's go flag; it leaves controls as they are.
                    StartCoroutine(GeantAnim());
                    
                }
                break;
            case 10:
                if (checkEvent(i)) {
                    float[] posplay10 = new float[] { 392.2f, 24.9f };
                    // Hides the player during the climbing animation, then teleports it to
                    // posplay10.
                    StartCoroutine(passeRocher(posplay10));
                }
                break;
            case 11:
                if (checkEvent(i)) {
                    // Called directly like Plantes, so the colour change and mist start within
                    // this call.
                    ogreCouleurs();
                }
                break;
            case 12:
                if (checkEvent(i)) {
                    float[] posplay12 = new float[] { 525.0f, 5.5f };
                    float[] posCurs12 = new float[] { 525.0f, 5.5f };
                    // Event 12 reuses BateauIn with the level 3 boat, its jump animation and its
                    // sound.
                    StartCoroutine(BateauIn(posplay12, posCurs12, "Anim_Player_sautInBoat2", "cleanboat_level3", "sonEvent12-0"));
                }
                break;
            case 13:
                if (checkEvent(i)) {
                    float[] posplay13 = new float[] { -20.7f, -10.8f };
                    // Event 13 reuses BateauOut with its own animation, boat sprite and sound
                    // names.
                    StartCoroutine(BateauOut(posplay13, "Anim_Player_sautOutBoat_2", "cleanboat_2", "sonEvent13-0"));
                }
                break;
            case 14:
                if (checkEvent(i)) {

                    cursor.transform.position = player.transform.position;

                    GameObject trig14 = GameObject.Find("trigEvent" + i);
                    GameObject son14_0 = GameObject.Find("sonEvent14-0");
                    GameObject son14_1 = GameObject.Find("sonEvent14-1");
                    GameObject son14_2 = GameObject.Find("sonEvent14-2");
                    GameObject[] sound = new GameObject[] { son14_0, son14_1, son14_2 };
                    // Same dialogue sequence as events 0 and 5, using the portraits of
                    // trigEvent14.
                    StartCoroutine(Parler(i, trig14.GetComponent<TriggerEvent>().playerHd, trig14.GetComponent<TriggerEvent>().pnjHd, sound, 3));
                }
                break;

            default:
                // Unknown ids only print, but Interact(false) has already run above.
                print("EVENT INTROUVABLE");
                break;
        }
    }

    //Affiche une bulle de dialogue
    IEnumerator Parler(int i, Sprite playerHd, Sprite pnjHd, GameObject[] sound, int time) {
        // Blocks input for the whole dialogue, and ForceStop halts the player. With time = 3:
        // sound 0 plays at 0 s, sound 1 at 3 s and sound 2 at 6 s; fading starts at 9 s, and the
        // images are hidden and controls restored at 12 s.
        Config.controls = -1;
        GameObject persoParle = GameObject.Find("PersoParle");
        GameObject pnjParle = GameObject.Find("PnjParle");
        GameObject bulleParle = GameObject.Find("BulleParle");
        GameObject bulleParleBg = GameObject.Find("BulleParle_bg");

        pScript.ForceStop();

        persoParle.GetComponent<Image>().enabled = true;
        persoParle.GetComponent<Image>().sprite = playerHd;

        pnjParle.GetComponent<Image>().enabled = true;
        // The NPC animator gets EventN and both bubble animators get eventN set to i. All of them
        // are set back to -1 once the dialogue ends.
        pnjParle.GetComponent<Animator>().SetInteger("EventN", i);

        bulleParle.GetComponent<Image>().enabled = true;
        bulleParle.GetComponent<Animator>().SetInteger("eventN", i);

        bulleParleBg.GetComponent<Image>().enabled = true;
        bulleParleBg.GetComponent<Animator>().SetInteger("eventN", i);


        //Play sound on t1
        sound[0].GetComponent<AudioSource>().Play();

        //Bulle disparait en fading a t2
        yield return new WaitForSeconds(time);
        sound[1].GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(time);
        sound[2].GetComponent<AudioSource>().Play();

        yield return new WaitForSeconds(time);
        // Portraits fade over time seconds. The bubble fades over time/time, an integer division
        // that gives 1 second for any nonzero time; time must not be 0 here, since integer
        // division by zero throws.
        persoParle.GetComponent<Image>().CrossFadeAlpha(0, time, false);
        pnjParle.GetComponent<Image>().CrossFadeAlpha(0, time, false);
        bulleParle.GetComponent<Image>().CrossFadeAlpha(0, time/time, false);
        bulleParle.GetComponent<Animator>().SetInteger("eventN", -1);
        bulleParleBg.GetComponent<Animator>().SetInteger("eventN", -1);

        //Desactiver la bulle à t3
        yield return new WaitForSeconds(time);
        // Once the fade has run, the Images are disabled so they stop rendering.
        persoParle.GetComponent<Image>().enabled = false;
        pnjParle.GetComponent<Image>().enabled = false;
        bulleParle.GetComponent<Image>().enabled = false;
        bulleParleBg.GetComponent<Image>().enabled = false;

        // Only a dialogue marks its Event done. For a non-repeatable event, checkEvent then
        // refuses any later launch.
        Config.controls = 0;
        done = true;

        // little hack
        GameObject trig = GameObject.Find("trigEvent" + i);
        // The trigger is found again by name. GameObject.Find only sees active objects, so
        // trigEvent i must still be active here.
        trig.GetComponent<Interactif>().cacherBulle();
        pnjParle.GetComponent<Animator>().SetInteger("EventN", -1);

        // A one-shot trigger is deactivated, which also hides it from any later GameObject.Find by
        // that name.
        if (!repeatable) {
            trig.SetActive(false);
        }
    }
    IEnumerator BateauIn(float[] playPos, float[] cursPos, string nomAnim, string nomBateauVide, string nomSonBoat) {
        // Order: block input; hide the halo, the empty boat and the player; play the sound once;
        // run the jump animation for one second. Then teleport, set state and default_state to 3,
        // show the player, stop the animation, set speed 1, place the cursor and restore input.
        Config.controls = -1;
        GameObject.Find("halo-player-interact").GetComponent<SpriteRenderer>().enabled = false;
        GameObject p = GameObject.Find("Player");
        GameObject boat = GameObject.Find(nomBateauVide);
        GameObject curseur = GameObject.Find("MouseCursor");
        GameObject sonBoat = GameObject.Find(nomSonBoat);
        GameObject animSautBoat = GameObject.Find(nomAnim);
        p.GetComponent<Player>().sonMarche = null;
        boat.GetComponent<SpriteRenderer>().enabled = false;
        p.GetComponent<SpriteRenderer>().enabled = false;

        // While sonEnd is true the sound is not started again; it is reset to false near the end
        // of this coroutine.
        if (!sonEnd) {
            sonBoat.GetComponent<AudioSource>().Play();
            sonEnd = true;
        }

        animSautBoat.GetComponent<SpriteRenderer>().enabled = true;
        animSautBoat.GetComponent<Animator>().SetBool("go", true);
        
        yield return new WaitForSeconds(1);
        p.GetComponent<Player>().Teleport(playPos);
        // state and default_state are both set, and the Animator's state integer is kept equal to
        // them.
        p.GetComponent<Player>().default_state = 3;
        p.GetComponent<Player>().state = 3;
        p.GetComponent<Animator>().SetInteger("state", 3);
        p.GetComponent<SpriteRenderer>().enabled = true;
        animSautBoat.GetComponent<Animator>().SetBool("go", false);
        animSautBoat.GetComponent<SpriteRenderer>().enabled = false;

        p.GetComponent<Player>().setSpeed(1);

        // cursPos[0] and cursPos[1] become the cursor's x and y.
        curseur.transform.position = new Vector2(cursPos[0], cursPos[1]);
        sonEnd = false;
        Config.controls = 0;
    }
    IEnumerator BateauOut(float[] playPos, string bateauAnim, string nomBateauVide, string nomSonBateau) {
        // Unlike BateauIn, the empty boat sprite is shown only after the one-second animation. The
        // sound also plays after the wait, together with the teleport.
        Config.controls = -1;
        GameObject p = GameObject.Find("Player");
        GameObject boat2 = GameObject.Find(nomBateauVide);
        GameObject curseur = GameObject.Find("MouseCursor");
        GameObject sonBoat = GameObject.Find(nomSonBateau);
        GameObject animSautBoat = GameObject.Find(bateauAnim);


        p.GetComponent<SpriteRenderer>().enabled = false;
        animSautBoat.GetComponent<SpriteRenderer>().enabled = true;
        animSautBoat.GetComponent<Animator>().SetBool("go", true);

        yield return new WaitForSeconds(1);

        animSautBoat.GetComponent<SpriteRenderer>().enabled = false;
        boat2.GetComponent<SpriteRenderer>().enabled = true;
        p.GetComponent<SpriteRenderer>().enabled = true;

        if (!sonEnd) {
            sonBoat.GetComponent<AudioSource>().Play();
            sonEnd = true;
        }

        p.GetComponent<Player>().Teleport(playPos);
        p.GetComponent<Player>().default_state = 0;
        p.GetComponent<Player>().state = 0;
        p.GetComponent<Animator>().SetInteger("state", 0);
        animSautBoat.GetComponent<Animator>().SetBool("go", false);

        // setSpeed(0) goes with state 0, as setSpeed(1) goes with boat state 3 and setSpeed(2)
        // with state 6 in EmeuIn.
        p.GetComponent<Player>().setSpeed(0);
        sonEnd = false;
        Config.controls = 0;
    }

    /// <summary>
    /// Has no yield, so a call runs the body at once and returns null. Series 1 animates five
    /// flowers and series 2 six; any other value only plays the sound.
    /// </summary>
    IEnumerator Plantes(int serie) {

        GameObject son3_0 = GameObject.Find("sonEvent3-0");
        // The sound plays only if sonEnd is still false from an earlier event.
        if (!sonEnd) {
            son3_0.GetComponent<AudioSource>().Play();
            sonEnd = true;
        }
        if (serie == 1) {
            GameObject fleur1 = GameObject.Find("fleur0");
            GameObject fleur2 = GameObject.Find("fleur1");
            GameObject fleur3 = GameObject.Find("fleur2");
            GameObject fleur4 = GameObject.Find("fleur3");
            GameObject fleur5 = GameObject.Find("fleur4");
            GameObject[] fleurs = new GameObject[] { fleur1, fleur2, fleur3, fleur4, fleur5 };
            for (int i = 0; i < fleurs.Length; i++) {
                fleurs[i].GetComponent<Animator>().SetBool("go", true);
            }
        }
        if (serie == 2) {
            GameObject fleur1 = GameObject.Find("fleur5");
            GameObject fleur2 = GameObject.Find("fleur6");
            GameObject fleur3 = GameObject.Find("fleur7");
            GameObject fleur4 = GameObject.Find("fleur8");
            GameObject fleur5 = GameObject.Find("fleur9");
            GameObject fleur6 = GameObject.Find("fleur10");
            GameObject[] fleurs = new GameObject[] { fleur1, fleur2, fleur3, fleur4, fleur5, fleur6 };
            for (int i = 0; i < fleurs.Length; i++) {
                fleurs[i].GetComponent<Animator>().SetBool("go", true);
            }
        }

        // Leaves sonEnd true. A later sound guarded by !sonEnd plays only after some other
        // coroutine has reset it.
        sonEnd = true;
        return null;
    }

    /// <summary>
    /// Blocks input, starts the bridge animation and waits two seconds. It then sets both the
    /// wall's collider and its sprite to etat; Launch passes false, which removes the wall.
    /// </summary>
    IEnumerator Levier(bool etat) {
        Config.controls = -1;
        GameObject pont = GameObject.Find("pont");
        GameObject mur = GameObject.Find("2 mur - pont levis");
        GameObject p = GameObject.Find("Player");
        GameObject curseur = GameObject.Find("MouseCursor");
        curseur.transform.position = p.transform.position;

        pont.GetComponent<Animator>().SetBool("go", true);
        yield return new WaitForSeconds(2);

        mur.GetComponent<BoxCollider2D>().enabled = etat;
        mur.GetComponent<SpriteRenderer>().enabled = etat;

        Config.controls = 0;
    }

    /// <summary>
    /// Same order as BateauIn with fixed names: the autruche sprite is hidden, state and
    /// default_state become 6, and speed becomes 2.
    /// </summary>
    IEnumerator EmeuIn(float[] playPos, float[] cursPos) {
        Config.controls = -1;
        GameObject.Find("halo-player-interact").GetComponent<SpriteRenderer>().enabled = false;
        GameObject p = GameObject.Find("Player");
        GameObject emeu = GameObject.Find("autruche");
        GameObject curseur = GameObject.Find("MouseCursor");
        GameObject sonEmeu = GameObject.Find("sonEvent7-0");
        GameObject animSautEmeu = GameObject.Find("Anim_Player_sautInEmeu");
        p.GetComponent<Player>().sonMarche = null;
        emeu.GetComponent<SpriteRenderer>().enabled = false;
        p.GetComponent<SpriteRenderer>().enabled = false;
        if (!sonEnd) {
            sonEmeu.GetComponent<AudioSource>().Play();
            sonEnd = true;
        }
        animSautEmeu.GetComponent<SpriteRenderer>().enabled = true;
        animSautEmeu.GetComponent<Animator>().SetBool("go", true);

        yield return new WaitForSeconds(1);
        p.GetComponent<Player>().Teleport(playPos);
        p.GetComponent<Player>().default_state = 6;
        p.GetComponent<Player>().state = 6;
        p.GetComponent<Animator>().SetInteger("state", 6);
        p.GetComponent<SpriteRenderer>().enabled = true;
        animSautEmeu.GetComponent<Animator>().SetBool("go", false);
        animSautEmeu.GetComponent<SpriteRenderer>().enabled = false;

        p.GetComponent<Player>().setSpeed(2);

        curseur.transform.position = new Vector2(cursPos[0], cursPos[1]);
        sonEnd = false;
        Config.controls = 0;
    }

    /// <summary>
    /// Here the sound plays before the wait, at the start of the dismount animation. After one
    /// second autruche2 is shown, and the player returns to state 0 and speed 0 at playPos.
    /// </summary>
    IEnumerator EmeuOut(float[] playPos) {

        Config.controls = -1;
        GameObject p = GameObject.Find("Player");
        GameObject emeu2 = GameObject.Find("autruche2");
        GameObject curseur = GameObject.Find("MouseCursor");
        GameObject sonEmeu = GameObject.Find("sonEvent7-0");
        GameObject animSautEmeu = GameObject.Find("Anim_Player_sautOutEmeu");

        p.GetComponent<SpriteRenderer>().enabled = false;
        animSautEmeu.GetComponent<SpriteRenderer>().enabled = true;
        animSautEmeu.GetComponent<Animator>().SetBool("go", true);
        
        if (!sonEnd) {
            sonEmeu.GetComponent<AudioSource>().Play();
            sonEnd = true;
        }
        yield return new WaitForSeconds(1);

        animSautEmeu.GetComponent<SpriteRenderer>().enabled = false;
        emeu2.GetComponent<SpriteRenderer>().enabled = true;
        p.GetComponent<Player>().default_state = 0;
        p.GetComponent<Player>().state = 0;
        p.GetComponent<Animator>().SetInteger("state", 0);
        p.GetComponent<Player>().setSpeed(0);
        p.GetComponent<Player>().Teleport(playPos);
        p.GetComponent<SpriteRenderer>().enabled = true;
        sonEnd = false;
        Config.controls = 0;

    }

    /// <summary>
    /// Sets the giant's go flag, then waits one second with nothing after, so the coroutine only
    /// delays its own end.
    /// </summary>
    IEnumerator GeantAnim() {
        GameObject geantgo = GameObject.Find("geant");
        geantgo.GetComponent<Animator>().SetBool("go", true);

        yield return new WaitForSeconds(1);
    }
    /// <summary>
    /// Only state is set to 0, not default_state. The player is hidden during the one-second
    /// animation and shown again just before the teleport.
    /// </summary>
    IEnumerator passeRocher(float[] playPos) {
        Config.controls = -1;

        GameObject p = GameObject.Find("Player");
        GameObject curseur = GameObject.Find("MouseCursor");
        GameObject anim = GameObject.Find("anim_passe_rocher_UP");

        p.GetComponent<SpriteRenderer>().enabled = false;
        anim.GetComponent<SpriteRenderer>().enabled = true;
        anim.GetComponent<Animator>().SetBool("go", true);

        yield return new WaitForSeconds(1);

        anim.GetComponent<Animator>().SetBool("go", false);
        anim.GetComponent<SpriteRenderer>().enabled = false;
        
        p.GetComponent<SpriteRenderer>().enabled = true;
        p.GetComponent<Player>().Teleport(playPos);
        p.GetComponent<Player>().state = 0;
        p.GetComponent<Animator>().SetInteger("state", 0);
        Config.controls = 0;
    }

    /// <summary>
    /// Has no yield, so it runs at once when called and returns null. It sets go on the
    /// changeColorFX of six ogres and on the Animators of four mist objects; each named object must
    /// be active in the scene, or GetComponent is called on null.
    /// </summary>
    IEnumerator ogreCouleurs() {

        GameObject ogre1 = GameObject.Find("ogre1");
        GameObject ogre2 = GameObject.Find("ogre2");
        GameObject ogre3 = GameObject.Find("ogre3");
        GameObject ogre4 = GameObject.Find("ogre4");
        GameObject ogre5 = GameObject.Find("ogre5");
        GameObject ogre6 = GameObject.Find("ogre6");

        GameObject brume1 = GameObject.Find("brume1");
        GameObject brume2 = GameObject.Find("brume2");
        GameObject brume3 = GameObject.Find("brume3");
        GameObject brume4 = GameObject.Find("brume4");

        float soleilHauteur = GameObject.Find("Soleil").transform.position.y;
        // Fade des ogres du noir vers les couleurs
        ogre1.GetComponent<changeColorFX>().go = true;
        ogre2.GetComponent<changeColorFX>().go = true;
        ogre3.GetComponent<changeColorFX>().go = true;
        ogre4.GetComponent<changeColorFX>().go = true;
        ogre5.GetComponent<changeColorFX>().go = true;
        ogre6.GetComponent<changeColorFX>().go = true;

        // faire apparaitre les brumes
        brume1.GetComponent<Animator>().SetBool("go", true);
        brume2.GetComponent<Animator>().SetBool("go", true);
        brume3.GetComponent<Animator>().SetBool("go", true);
        brume4.GetComponent<Animator>().SetBool("go", true);
        
        return null;
    }
    /// <summary>
    /// Yields one two-second wait and then ends.
    /// </summary>
    IEnumerator Attente() {
        yield return new WaitForSeconds(2);
    }

    /// <summary>
    /// For example, id 3, not repeatable and not done gives "Event 3 : rep = False &amp; done =
    /// False".
    /// </summary>
    public override string ToString() {
        return "Event " + id + " : rep = " + repeatable + " & done = " + done;
    }
}
