/*
 * On click, plays the click sound, blocks 370 ms, then loads the Choose Score scene.
 */
using UnityEngine;

public class Best_Score : MonoBehaviour {
	private Audio_Manager am;
		void OnClick () {

		am = GameObject.Find("AudioEffects").GetComponent<Audio_Manager>();
		am.SendMessage ("Click");		System.Threading.Thread.Sleep (370);
		Application.LoadLevel ("Choose Score");
		}
}
