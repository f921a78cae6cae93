/*
 * Each frame, turns the background music and effects audio sources on or off to match the saved
 * "Music" and "Sound" preferences, with a missing key meaning on; Start caches both sources first.
 */
using System;
using UnityEngine;

[Serializable]
public class Audio_Turn_Manager : MonoBehaviour 
{
	private AudioSource music;
	private AudioSource effects;

	public virtual void Start () 
	{
		// Both sources are looked up once by object name and reused by every Update.
		music = (AudioSource)GameObject.Find ("BackgroundMusic").GetComponent (typeof(AudioSource));
        effects = (AudioSource)GameObject.Find ("AudioEffects").GetComponent (typeof(AudioSource));
    }

    public virtual void Update()
    {
        if (PlayerPrefs.HasKey ("Music")) 
		{
			// Only 1 and 0 change the state; any other stored value leaves the source as it was.
			if (PlayerPrefs.GetInt ("Music") == 1)
				music.enabled = true;
			else if (PlayerPrefs.GetInt ("Music") == 0)
				music.enabled = false;
		} 
		else
                music.enabled = true;

		if (PlayerPrefs.HasKey ("Sound")) 
		{
			if (PlayerPrefs.GetInt ("Sound") == 1)
				effects.enabled = true;
			else if (PlayerPrefs.GetInt ("Sound") == 0)
				effects.enabled = false;
		} 
		else
                effects.enabled = true;
	}

	public virtual void Main()
	{
	}
}
