// Builds the scene "Main" in code, as the engine would load it: the objects that the scripts find by
// name or take in a public field, in an order that lets each Awake find what it looks up, with plain
// values and blank placeholders for clips and sprites.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scene {

    // Registers the builder, loads the scene and runs its first step, where the scripts start;
    // Config.ResetGame loads it again.
    public static void Load() {
        // The builder is registered before loading because LoadScene looks it up by name;
        // LoadScene also destroys every object first, so each load starts from nothing.
        SceneManager.Register("Main", Build);
        SceneManager.LoadScene("Main");
        // Every Awake already ran inside Build as components were added, but Start only runs in
        // this first step, when the whole scene exists.
        Engine.Step();
    }

    /// <summary>
    /// Components are added in the order given and each one's Awake runs as it is added, so a
    /// script's Awake finds only the components listed before it.
    /// </summary>
    static GameObject Make(string name, float x, float y, params Type[] components) {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        foreach (Type t in components) {
            go.AddComponent(t);
        }
        return go;
    }

    static GameObject Make(string name, params Type[] components) => Make(name, 0, 0, components);

    static AudioClip Clip(string name) => new AudioClip { name = name };

    static Sprite Art(string name) => new Sprite { name = name };

    /// <summary>
    /// Deactivated after Make, so its components have already had Awake; GameObject.Find no longer
    /// sees it, so the scripts reach it through a field.
    /// </summary>
    static GameObject Hidden(GameObject go) {
        go.SetActive(false);
        return go;
    }

    static void Build() {
        // The cursor and the player start at the same point, (0, -10), so the player stays still
        // until the cursor moves.
        Make("MouseCursor", 0, -10);
        Make("halo-player-interact", 0, -10, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = false;
        // The tag is set after the components are added; Interactif compares it with "Player" on
        // each contact.
        GameObject player = Make("Player", 0, -10, typeof(SpriteRenderer), typeof(Animator), typeof(AudioSource), typeof(BoxCollider2D), typeof(Player));
        player.tag = "Player";
        player.GetComponent<Player>().sonMarche = Clip("pas_herbe");
        Make("CameraParallax", typeof(Camera)).GetComponent<Camera>().fieldOfView = 110;
        Make("Main Camera", typeof(Camera), typeof(CameraFollow)).GetComponent<Camera>().orthographicSize = 15;
        // Main's Awake adds its fifteen Event and three SunState components to this object while
        // it is built.
        Make("Main", typeof(Main));
        Make("SoundManager", typeof(SoundManager));
        Make("Soleil", 0, 10, typeof(SpriteRenderer));

        // The AudioSource comes first so that GetComponent below finds it; the fields are set
        // after Config's Awake has run, so only its later methods see them.
        Config config = Make("Config", typeof(AudioSource), typeof(Config)).GetComponent<Config>();
        config.menuSt = Make("MenuStart");
        config.menuP = Hidden(Make("MenuPause"));
        config.sonUI = config.GetComponent<AudioSource>();
        config.sonPopMenu = Clip("pop_menu");
        config.sonClicBtn = Clip("clic_bouton");

        foreach (string n in new[] { "PersoParle", "PnjParle", "BulleParle", "BulleParle_bg" }) {
            Make(n, typeof(Image), typeof(Animator)).GetComponent<Image>().enabled = false;
        }
        IconController icon = Make("IconeControle", typeof(Image), typeof(IconController)).GetComponent<IconController>();
        icon.souris = Art("icone_souris");
        icon.clavier = Art("icone_clavier");
        GameObject blanc = Make("blanc", typeof(Image));
        // Fully transparent white, then hidden; EndLevelProto gets it through its blanc field.
        blanc.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        Hidden(blanc);

        // What Event.cs finds by name
        foreach (string n in new[] { "0-0", "0-1", "0-2", "5-0", "5-1", "5-2", "14-0", "14-1", "14-2", "1-0", "2-0", "3-0", "7-0", "12-0", "13-0" }) {
            // Each sound object holds a placeholder clip of its own name, e.g. sonEvent5-1.
            Make("sonEvent" + n, typeof(AudioSource)).GetComponent<AudioSource>().clip = Clip("sonEvent" + n);
        }
        foreach (string n in new[] { "cleanboat", "cleanboat_level2", "cleanboat_level3", "cleanboat_2", "autruche", "autruche2" }) {
            // Of these six, only cleanboat_level3 and autruche start visible.
            Make(n, typeof(SpriteRenderer)).GetComponent<SpriteRenderer>().enabled = n == "cleanboat_level3" || n == "autruche";
        }
        foreach (string n in new[] { "Anim_Player_sautInBoat", "Anim_Player_sautOutBoat", "Anim_Player_sautInBoat2", "Anim_Player_sautOutBoat_2", "Anim_Player_sautInEmeu", "Anim_Player_sautOutEmeu", "anim_passe_rocher_UP" }) {
            Make(n, typeof(SpriteRenderer), typeof(Animator)).GetComponent<SpriteRenderer>().enabled = false;
        }
        for (int i = 0; i <= 10; i++) {
            Make("fleur" + i, typeof(Animator));
        }
        for (int i = 1; i <= 4; i++) {
            Make("brume" + i, typeof(Animator));
        }
        for (int i = 1; i <= 6; i++) {
            // The colour is set before the first step, where changeColorFX's Start stores it and
            // turns the sprite black, so it eases back to this green once go is set.
            Make("ogre" + i, typeof(SpriteRenderer), typeof(changeColorFX)).GetComponent<SpriteRenderer>().color = new Color(0.4f, 0.6f, 0.3f);
        }
        Make("pont", typeof(Animator));
        Make("2 mur - pont levis", typeof(BoxCollider2D), typeof(SpriteRenderer));
        Make("geant", 40, 0, typeof(Animator));

        // Fifteen triggers, eventN 0 to 14, the same range as the event slots in Main; each bubble
        // sprite starts hidden until Interactif shows it on contact.
        for (int i = 0; i <= 14; i++) {
            GameObject t = Make("trigEvent" + i, 0, -10, typeof(BoxCollider2D), typeof(SpriteRenderer), typeof(TriggerEvent), typeof(Interactif));
            t.GetComponent<SpriteRenderer>().enabled = false;
            TriggerEvent e = t.GetComponent<TriggerEvent>();
            e.eventN = i;
            e.isAuto = i == 3 || i == 6 || i == 9 || i == 11;
            e.playerHd = Art("portrait_joueur");
            e.pnjHd = Art("portrait_pnj" + i);
        }
        // trigEvent1 stays active, but with its Interactif disabled it ignores the player's
        // contacts and clicks.
        GameObject.Find("trigEvent1").GetComponent<Interactif>().enabled = false;

        // One object for each other script that the scene places
        TP tp = Make("TP", 60, -10, typeof(BoxCollider2D), typeof(TP)).GetComponent<TP>();
        tp.posX = 80;
        tp.posY = -10;
        tp.seconds = 2;
        tp.state = 4;
        TriggerTP ttp = Make("TriggerTP", 100, -10, typeof(BoxCollider2D), typeof(SpriteRenderer), typeof(AudioSource), typeof(TriggerTP), typeof(Interactif)).GetComponent<TriggerTP>();
        // Hidden like the trigEvent bubbles until the player touches it.
        ttp.GetComponent<SpriteRenderer>().enabled = false;
        ttp.tpX = 120;
        ttp.tpY = 5;
        ttp.duration = 1.5f;
        ttp.son = Clip("son_teleport");
        ttp.sourceSon = ttp.GetComponent<AudioSource>();
        Make("TriggerCam", typeof(BoxCollider2D), typeof(TriggerCam));
        Make("TriggerLevel", typeof(BoxCollider2D), typeof(TriggerLevel)).GetComponent<TriggerLevel>().newLevelCurr = 2;
        Make("TriggerSun", typeof(BoxCollider2D), typeof(TriggerSun)).GetComponent<TriggerSun>().iSun = 1;
        // TriggerSon0 to TriggerSon3, each id matching its number.
        for (int i = 0; i < 4; i++) {
            Make("TriggerSon" + i, typeof(BoxCollider2D), typeof(TriggerSon)).GetComponent<TriggerSon>().id = i;
        }
        Make("ZoneSon", typeof(BoxCollider2D), typeof(ZoneSon)).GetComponent<ZoneSon>().son = Clip("pas_bois");
        // With the player at (0, -10), the bottom end is 0 away and the top 10, so Player.echelle
        // picks the farther one and the player climbs to (0, 0).
        Echelle echelle = Make("Echelle", 0, -5, typeof(BoxCollider2D), typeof(Echelle)).GetComponent<Echelle>();
        echelle.a = Make("EchelleBas", 0, -10).transform;
        echelle.b = Make("EchelleHaut", 0, 0).transform;
        Make("FinNiveau", typeof(BoxCollider2D), typeof(EndLevelProto)).GetComponent<EndLevelProto>().blanc = blanc;
        followPlayerFX follow = Make("followPlayerFX", 10, 0, typeof(followPlayerFX)).GetComponent<followPlayerFX>();
        follow.marginMin = -20;
        follow.marginMax = 50;
        follow.mediane = 30;
        Make("AnimSpeedFX", typeof(Animator), typeof(AnimSpeedFX));
        PNJ pnj = Make("PNJ", typeof(BoxCollider2D), typeof(PNJ)).GetComponent<PNJ>();
        pnj.imageUI = Art("pnj");
        // Both panels are hidden before being stored, so these fields are the scripts' way to
        // them.
        pnj.playerUI = Hidden(Make("PanneauJoueur"));
        pnj.pnjUI = Hidden(Make("PanneauPnj"));
        Make("Parallax", typeof(Parallax));
    }
}
