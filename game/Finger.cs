/*
 * On a trigger hit, slices a Fruit-tagged object and adds one to the Player's score, saving it as
 * ScoreTemp, or sets off an Enemy-tagged bomb.
 */
using UnityEngine;

public class Finger : MonoBehaviour
{
	
	private Player p;

	
	
	void OnTriggerEnter(Collider other) {
			p = GameObject.Find("Player").GetComponent<Player>();

		if (other.tag == "Fruit") {

				
			other.GetComponent<Fruit>().Hit();
			p.score++;

				PlayerPrefs.SetInt("ScoreTemp", p.score);
			
		}
		else if (other.tag == "Enemy") {

			
			other.GetComponent<Bomb>().Hit();
		}
	}
	
}
