/*
 * Each frame, shows the mouse or keyboard sprite on this object's Image according to
 * Config.controls, and hides the Image for any other value.
 */
using UnityEngine;
using UnityEngine.UI;

public class IconController : MonoBehaviour {

    public Sprite clavier;
    public Sprite souris;
    public Sprite im;

    

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

        // souris
        if(Config.controls == 0)
        {
            GetComponent<Image>().enabled =true;
            im = souris;
        }
        // Clavier
        else if(Config.controls == 1)
        {
            GetComponent<Image>().enabled = true;
            im = clavier;
        }
        // rien
        else
        {
            // The sprite assignment below still runs and reuses whichever icon was chosen last.
            GetComponent<Image>().enabled = false;
        }
        GetComponent<Image>().sprite = im;
        

    
	
	}
}
