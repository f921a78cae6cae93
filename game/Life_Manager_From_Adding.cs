using UnityEngine;

public class Life_Manager_From_Adding : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// BL is a one-shot request: it clears Pause and Dead, then resets itself.
		if (PlayerPrefs.HasKey ("BL") && PlayerPrefs.GetInt ("BL") == 1) {		
			PlayerPrefs.SetInt ("Pause", 0);
			PlayerPrefs.SetInt ("Dead", 0);
			PlayerPrefs.SetInt("BL",0);
		}
	}
}
