/*
 * At start, enables this object's GrayscaleEffect only when the CC1 preference is 1, and disables
 * it otherwise.
 */
using UnityEngine;

public class Grayscale_All_Effects : MonoBehaviour {
	GrayscaleEffect ge;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("CC1") && PlayerPrefs.GetInt ("CC1") == 1) {
						ge=GetComponent<GrayscaleEffect>();
						ge.enabled=true;
				} else {

		ge=GetComponent<GrayscaleEffect>();
		ge.enabled=false;

				}
	}
}
