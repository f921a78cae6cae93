/*
 * On click, sends Click to the AudioEffects object, pauses 370 ms, then loads Settings.
 */
using UnityEngine;

public class Settings : MonoBehaviour
{
	private Audio_Manager am;

	void OnClick()
	{
		am = GameObject.Find ("AudioEffects").GetComponent <Audio_Manager>();
		
		am.SendMessage("Click");
		
		System.Threading.Thread.Sleep (370);
		
		Application.LoadLevel ("Settings");
	}
}
