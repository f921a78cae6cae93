/*
 * Spins a bomb each frame and removes it after it has fallen off the screen; slicing it through
 * Hit plays the explosion and sets the Player's lives to zero.
 */
using UnityEngine;

public class Bomb : MonoBehaviour
{

	bool canBeDead;


	
	private Vector3 screen;
	private GameObject player;
	private Audio_Manager am;
	
	
	void Start() {
		player = GameObject.Find ("Player");
		am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();

		
	}
	void Update () {
		screen = Camera.main.WorldToScreenPoint (this.transform.position);
		
		// canBeDead becomes true only once screen y rises above -10, so a bomb spawned below the
		// screen survives until it comes up; afterwards y below -20 destroys it.
		if (canBeDead && screen.y < -20) {
			Object.Destroy (this.gameObject);
		}
		else if (!canBeDead && screen.y > -10) {
			canBeDead = true;
		}
		transform.Rotate (new Vector3 (0, 0, 50) * Time.deltaTime);
	}
	
	public void Hit() {
		am.SendMessage("Explode");
		player.GetComponent<Player>().lives=0;
		
		Object.Destroy (this.gameObject);



	}
}
