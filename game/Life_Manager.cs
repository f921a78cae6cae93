/*
 * Each frame, shows the life bar sprite that matches the Life preference, starting from the full
 * bar.
 */
using UnityEngine;

public class Life_Manager : MonoBehaviour {

	public UISprite LifeTexture;
		public Texture t3;
		public Texture t2;
		public Texture t1;
		public Texture t0;
	// Use this for initialization
	void Start () {

		
		LifeTexture.spriteName="full_lifebar";
	}
	void Update(){
		// Life 3 to 0 pick the full, two, one and empty sprites; a missing key reads as 0 and
		// shows the empty bar, and other values keep the last sprite.
		if (PlayerPrefs.GetInt ("Life") == 3) {
			
			LifeTexture.spriteName="full_lifebar";
			
		} else if (PlayerPrefs.GetInt ("Life") == 2) {
			LifeTexture.spriteName="2_lifebar";
		} else if (PlayerPrefs.GetInt ("Life") == 1) {
			LifeTexture.spriteName="1_lifebar";
		} else if (PlayerPrefs.GetInt ("Life") == 0) {
			LifeTexture.spriteName="empty_lifebar";
		}
	}
	
}
