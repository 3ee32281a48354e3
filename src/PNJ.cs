using UnityEngine;

/// <summary>
/// Parle shows the dialogue panels for the player and this character.
/// </summary>
public class PNJ : MonoBehaviour {

    public Sprite imageUI;
    public GameObject playerUI,pnjUI;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void Parle()
    {
        playerUI.SetActive(true);
        pnjUI.SetActive(true);
        
    }
}
