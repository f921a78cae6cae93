/*
 * Every frame, sets the main texture of the target object's material from the saved CB preference,
 * so a change to CB shows on the next frame.
 */
using UnityEngine;

public class Background_Init : MonoBehaviour {
	

	public GameObject renderer;
	private Material material1;
	public Texture texture1, texture2, texture3, texture4, texture5, texture6;



	void Update () {
		Renderer rend = renderer.GetComponent<Renderer>();
		// Reading rend.material gives this renderer its own material instance, so the texture
		// change does not alter the shared material asset.
		material1 = rend.material;
	
		// CB values 0 to 5 pick texture1 to texture6, e.g. CB = 3 sets texture4; a missing key or
		// any other value leaves the current texture as it is.
		if (PlayerPrefs.HasKey ("CB") && PlayerPrefs.GetInt ("CB") == 0) {
			material1.SetTexture("_MainTex", texture1);		}

		if (PlayerPrefs.HasKey ("CB") && PlayerPrefs.GetInt ("CB") == 1) {
			material1.SetTexture("_MainTex", texture2);
		}

		if (PlayerPrefs.HasKey ("CB") && PlayerPrefs.GetInt ("CB") == 2) {
			material1.SetTexture("_MainTex", texture3);
		}
		
		if (PlayerPrefs.HasKey ("CB") && PlayerPrefs.GetInt ("CB") == 3) {
			material1.SetTexture("_MainTex", texture4);
		}
		
		if (PlayerPrefs.HasKey ("CB") && PlayerPrefs.GetInt ("CB") == 4) {
			material1.SetTexture("_MainTex", texture5);
		}
		
		if (PlayerPrefs.HasKey ("CB") && PlayerPrefs.GetInt ("CB") == 5) {
			material1.SetTexture("_MainTex", texture6);
		}
		
		rend.material=material1;





	}
}
