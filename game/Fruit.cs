using UnityEngine;

public class Fruit : MonoBehaviour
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
		
		// As with a bomb, a heart is only lost below -20 after it has risen above -10. A lost heart
		// takes one life in Classic (GameType 0).
		if (canBeDead && screen.y < -20) {
			am.SendMessage("Fall");
			if (PlayerPrefs.GetInt ("GameType") == 0) {
				player.GetComponent<Player>().lives--;
			}
			Object.Destroy (this.gameObject);
		}
		else if (!canBeDead && screen.y > -10) {
			canBeDead = true;
		}
	}
	
	public void Hit() {
		// The ice heart has a slice sound of its own.
		if (gameObject.name.StartsWith ("IceHeart")) {
			am.SendMessage("HeartIceSlice");
		} else {
			am.SendMessage("HeartSlice");
		}
		
		Object.Destroy (this.gameObject);
	}
}
