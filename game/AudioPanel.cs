/*
 * Handles clicks on an audio settings panel's buttons. Each click finds the Audio_Manager on the
 * object named AudioEffects, sends it a Click message, blocks for 370 ms, then updates sprites.
 * One class shows the fourth panel and hides the other three. The other two toggle the PlayerPrefs
 * keys Sound and Music between 1 and 0, and redraw their button from that key every frame.
 */
using UnityEngine;

public class AudioPanel_Click : MonoBehaviour 
{
	private Audio_Manager am;

	public UIButton button1;
	public UIButton button2;
	public UIButton button3;
	public UIButton button4;

	public GameObject panel1;
	public GameObject panel2;
	public GameObject panel3;
	public GameObject panel4;

	void OnClick() 
	{
		am = GameObject.Find ("AudioEffects").GetComponent<Audio_Manager> ();
		am.SendMessage ("Click");

		// Thread.Sleep blocks Unity's main thread, so the whole frame stalls for 370 ms before the
		// sprite and panel changes run.
		System.Threading.Thread.Sleep (370);

		// Only button4 gets an "on" sprite, which matches panel4 being the only panel left active.
		button1.normalSprite = "blades button";
		button2.normalSprite = "backgrounds button";
		button3.normalSprite = "effects button";
		button4.normalSprite = "audio-button-on";

		panel1.SetActive (false);
		panel2.SetActive (false);
		panel3.SetActive (false);
		panel4.SetActive (true);
	}
}

public class AudioPanel_Effects : MonoBehaviour 
{
	private Audio_Manager am;
	public UIButton EffectsButton;

	void Update()
	{
		// Reapplies the sprite every frame from the stored value; a missing key, or a value other
		// than 0 or 1, leaves the sprite unchanged.
		if (PlayerPrefs.HasKey ("Sound")) 
		{
			if (PlayerPrefs.GetInt ("Sound") == 0) 
			{
				EffectsButton.normalSprite = "effects off";
				EffectsButton.hoverSprite = "effects off";
			}
			else if (PlayerPrefs.GetInt ("Sound") == 1) 
			{
				EffectsButton.normalSprite = "effects on";
				EffectsButton.hoverSprite = "effects on";
			}
		}
	}

	void OnClick() 
	{
		am = GameObject.Find ("AudioEffects").GetComponent<Audio_Manager> ();
		am.SendMessage ("Click");

		System.Threading.Thread.Sleep (370);

		// Toggles on the current sprite name, not on PlayerPrefs, so any sprite other than
		// "effects on" switches sound on and stores 1.
		if (EffectsButton.normalSprite == "effects on") 
		{
			EffectsButton.normalSprite = "effects off";
			EffectsButton.hoverSprite = "effects off";

			PlayerPrefs.SetInt ("Sound", 0);
		} 
		else 
		{
			EffectsButton.normalSprite = "effects on";
			EffectsButton.hoverSprite = "effects on";

			PlayerPrefs.SetInt ("Sound", 1);
		}
	}
}

public class AudioPanel_Music : MonoBehaviour 
{
	private Audio_Manager am;
	public UIButton MusicButton;

	void Update()
	{
		if (PlayerPrefs.HasKey ("Music")) 
		{
			if (PlayerPrefs.GetInt ("Music") == 0) 
			{
				MusicButton.normalSprite = "music off";
				MusicButton.hoverSprite = "music off";
			}
			else if (PlayerPrefs.GetInt ("Music") == 1) 
			{
				MusicButton.normalSprite = "music on";
				MusicButton.hoverSprite = "music on";
			}
		}
	}

	void OnClick() 
	{
		am = GameObject.Find ("AudioEffects").GetComponent<Audio_Manager> ();
		am.SendMessage ("Click");

		System.Threading.Thread.Sleep (370);

		// Same sprite-driven toggle as the effects button, applied to the Music key.
		if (MusicButton.normalSprite == "music on") 
		{
			MusicButton.normalSprite = "music off";
			MusicButton.hoverSprite = "music off";

			PlayerPrefs.SetInt ("Music", 0);
		} 
		else 
		{
			MusicButton.normalSprite = "music on";
			MusicButton.hoverSprite = "music on";

			PlayerPrefs.SetInt ("Music", 1);
		}
	}
}
