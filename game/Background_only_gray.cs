/*
 * At start, gives this object material2 when the CC2 preference is 2, and material1 otherwise,
 * including when the key is missing.
 */
using UnityEngine;

public class Background_only_gray : MonoBehaviour {
	public Material material1;
	public Material material2;


	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("CC2") && PlayerPrefs.GetInt ("CC2") == 2) {
			renderer.material = material2;
		} else {
			renderer.material = material1;

		}
	}
}
