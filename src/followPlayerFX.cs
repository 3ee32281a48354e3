using UnityEngine;

/// <summary>
/// Eases the object towards the player on X while the player is between the margins, and otherwise
/// towards mediane.
/// </summary>
public class followPlayerFX : MonoBehaviour {

	private GameObject player; 		// Reference to the player
	private float targetX;		// Where the camera wants to go
	public float marginMin;
	public float marginMax;
	public float mediane;

	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
	}
	
	// Update is called once per frame
	void Update () {
		
		if (player.transform.position.x < marginMax && player.transform.position.x > marginMin) {
			// Once the object passes a margin it stops following and stays put until the player
			// leaves the margins.
			if(transform.position.x < marginMax)
			{
				if(transform.position.x > marginMin){
					// Moves a fraction of the gap equal to deltaTime: at 60 fps, about 1/60 of the
					// gap each frame.
					targetX = Mathf.Lerp (transform.position.x,player.transform.position.x,Time.deltaTime);
					transform.position = new Vector3( targetX, transform.position.y, transform.position.z );
				}
			}
		}
		else {
			targetX = Mathf.Lerp (transform.position.x,mediane,Time.deltaTime);
			transform.position = new Vector3( targetX, transform.position.y, transform.position.z );
		}

		
	}
	

}
