/*
 * On click, plays the click sound, blocks 370 ms, stores GameType 0 and loads the Game scene.
 */
using UnityEngine;

public class Classic : MonoBehaviour {
	private Audio_Manager am;
	
	void OnClick () {
		am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();
		am.SendMessage ("Click");
		System.Threading.Thread.Sleep (370);
		PlayerPrefs.SetInt ("GameType",0);
		Application.LoadLevel ("Game");
		}
}
