/*
 * On click, plays the click sound, blocks 370 ms, clears the Pause, Dead and Retry flags, sets
 * Menu to 1 and loads the Choose Game scene.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	private Audio_Manager am;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void  OnClick() {
		
					am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();
		am.SendMessage ("Click");
		System.Threading.Thread.Sleep (370);
					PlayerPrefs.SetInt ("Pause", 0);
					PlayerPrefs.SetInt ("Dead", 0);		PlayerPrefs.SetInt("Retry",0);
		PlayerPrefs.SetInt("Menu",1);
					Application.LoadLevel ("Choose Game");
			}
}
