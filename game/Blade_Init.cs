/*
 * At start, tints the trail material from the saved CA preference; the colour is set on the
 * material itself, so every renderer using that material shows it.
 */
using UnityEngine;

public class Blade_Init : MonoBehaviour {


	public GameObject player;
	public Material trailRenderer1;



	// Use this for initialization
	void Start () {

		// CA values 0 to 4 map to white, green, blue, red and yellow; a missing key or any value
		// outside 0 to 6 leaves the colour unchanged.
		if (PlayerPrefs.HasKey ("CA") && PlayerPrefs.GetInt ("CA") == 0) {
				trailRenderer1.SetColor ("_Color", Color.white);
		}
		if (PlayerPrefs.HasKey ("CA") && PlayerPrefs.GetInt ("CA") == 1) {
				trailRenderer1.SetColor ("_Color", Color.green);
		}
		if (PlayerPrefs.HasKey ("CA") && PlayerPrefs.GetInt ("CA") == 2) {
				trailRenderer1.SetColor ("_Color", Color.blue);
		}
		if (PlayerPrefs.HasKey ("CA") && PlayerPrefs.GetInt ("CA") == 3) {
				trailRenderer1.SetColor ("_Color", Color.red);
		}
		if (PlayerPrefs.HasKey ("CA") && PlayerPrefs.GetInt ("CA") == 4) {
				trailRenderer1.SetColor ("_Color", Color.yellow);
		}
		if (PlayerPrefs.HasKey ("CA") && PlayerPrefs.GetInt ("CA") == 5) {
		
				// Components are fractions of 255, so this is red 226, green 0, blue 214 out of
				// 255.
				trailRenderer1.SetColor ("_Color", new Color (226f / 255f, 0f, 214f / 255f));
		}
		if (PlayerPrefs.HasKey ("CA") && PlayerPrefs.GetInt ("CA") == 6) {
		
				// Full red, green at about 30 of 255 (0.117 × 255 ≈ 29.8), no blue.
				trailRenderer1.SetColor ("_Color", new Color (1f, 0.117f, 0f));
		}
		

		
		
	}
}
