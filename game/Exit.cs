/*
 * On click, plays the click sound, blocks 370 ms, then quits the application.
 */
using UnityEngine;

public class Exit : MonoBehaviour {
	private Audio_Manager am;

		void OnClick () {
		am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();
		am.SendMessage ("Click");
		System.Threading.Thread.Sleep (370);
		Application.Quit ();
	}
}
