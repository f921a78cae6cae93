/*
 * Loads the scene named by Level on a click or an Escape press, each time playing the click sound
 * and then blocking the main thread for 370 ms first.
 */
using UnityEngine;

public class Back : MonoBehaviour {

	public string Level;
	private Audio_Manager am;
	void OnClick () {
		am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();
		am.SendMessage ("Click");		System.Threading.Thread.Sleep (370);
		Application.LoadLevel(Level);
		}
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			am = GameObject.Find ("AudioEffects").GetComponent<Audio_Manager> ();
			am.SendMessage ("Click");
			System.Threading.Thread.Sleep (370);
				Application.LoadLevel (Level);
			}
		}
}
