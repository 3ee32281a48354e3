using UnityEngine;

/// <summary>
/// Holds the game state, the current level and the sun states, and launches the events by id.
/// </summary>
public class Main : MonoBehaviour {

    public int gameState; // 0 tant que le menu de depart est affiche, 1 en jeu
    public int levelNum;
    public int iSun;
    private Event[] events;
    private SunState[] suns;

    void Awake () {
        // Un Event par id, sur l'objet Main
        events = new Event[15];
        for (int i = 0; i < events.Length; i++) {
            events[i] = gameObject.AddComponent<Event>();
            events[i].setEvent(i, false);
        }

        // Etats du soleil : matin, midi, soir
        suns = new SunState[] { gameObject.AddComponent<SunState>(), gameObject.AddComponent<SunState>(), gameObject.AddComponent<SunState>() };
        suns[0].setSunState(0, new float[] { 255, 236, 180 }, new float[] { 255, 214, 150 }, new float[] { 250, 190, 120 }, 10f, 1f);
        suns[1].setSunState(1, new float[] { 255, 255, 235 }, new float[] { 255, 245, 200 }, new float[] { 255, 230, 170 }, 16f, 0.8f);
        suns[2].setSunState(2, new float[] { 255, 140, 60 }, new float[] { 240, 100, 50 }, new float[] { 200, 70, 60 }, 4f, 1.4f);
    }

    void Update () {
        // Le bouton jouer du menu de depart libere les controles
        if (gameState == 0 && Config.controls != -1) {
            gameState = 1;
        }
    }

    public void LaunchEvent(int n) {
        events[n].Launch(n);
    }

    public void setLevelNum(int n) {
        levelNum = n;
    }

    // Le soleil prend la hauteur, la taille et la premiere couleur de l'etat i
    public void setISun(int i) {
        iSun = i;
        GameObject soleil = GameObject.Find("Soleil");
        float[] rgb = suns[i].getRGB()[0];
        soleil.transform.position = new Vector3(soleil.transform.position.x, suns[i].getPosY(), soleil.transform.position.z);
        soleil.transform.localScale = new Vector3(suns[i].getScale(), suns[i].getScale(), 1);
        soleil.GetComponent<SpriteRenderer>().color = new Color(rgb[0] / 255, rgb[1] / 255, rgb[2] / 255);
    }
}
