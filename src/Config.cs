using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds the shared static control state and shows or hides the pause menu.
/// </summary>
public class Config : MonoBehaviour {

    public static bool fenetre;
    public static int ScreenW;
    public static int ScreenH;
    /// <summary>
    /// Here -1 means player input is blocked and 0 means it is allowed; the event scripts set it
    /// directly too.
    /// </summary>
    public static int controls;
    public static bool lauch;
    public GameObject menuSt;
    public GameObject menuP;
    public GameObject main;
    private GameObject player;
    public AudioSource sonUI;
    public AudioClip sonPopMenu;
    public AudioClip sonClicBtn;
    private bool pauseBloque; // true quand c'est le menu en pause qui a bloque les actions


    private void Awake() {
    }

    // Use this for initialization
    void Start () {
        fenetre = false;
        // Reset in Start because static fields keep their value when the scene is reloaded.
        controls = -1;
        main = GameObject.Find("Main");
        player = GameObject.Find("Player");
	}
    
	// Update is called once per frame
	void Update () {
	    // detecte quand la touche "Echap" est enfoncée
        if (main.GetComponent<Main>().gameState != 0 && Input.GetKey("escape")) {
            // Checking activeSelf stops a held Escape from reopening the menu and replaying its
            // sound every frame.
            if (!menuP.activeSelf) { // si le menu en pause n'est pas active 
                afficherMenuPause(); // afficher le menu en pause
            }
        }
    }

    // fonction qui afiche le menu en pause
    public void afficherMenuPause() {
        player.GetComponent<Player>().ForceStop(); //le player est forcé a l'arret

        menuP.SetActive(true); // affiche le menu en pause
        // The pop sound plays only when controls were enabled, so no sound plays while a cutscene
        // has already locked input.
        if (controls != -1) {
            sonUI.PlayOneShot(sonPopMenu, 1.0f);
            pauseBloque = true;
        }
        controls = -1;
    }

    // fonction qui cache le menu en pause
    public void cacherMenuPause() {
        menuP.SetActive(false); // cache le menu en pause
        // Closing the menu re-enables input only if the menu disabled it, not an event.
        if (pauseBloque) {
            controls = 0; // on actvive les actions liberees par le joueur
        }
        pauseBloque = false;
    }

    public void ExitGame() {
        Application.Quit();
    }

    public void ResetGame() {
        // Reloading the scene resets the level, and Start then clears the static fields.
        SceneManager.LoadScene("Main");
    }

    public void enableControls() {
        controls = 0;
    }

    public void disableControls() {
        controls = -1;
    }

    public void sonClickUI() {
        sonUI.PlayOneShot(sonClicBtn, 1.0f);
    }

}
