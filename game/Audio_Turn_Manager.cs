using System;
using UnityEngine;

[Serializable]
public class Audio_Turn_Manager : MonoBehaviour 
{
	private AudioSource go;
	private AudioSource sf;

	public virtual void Start () 
	{
		// Throws if no active object has this name when Start runs.
		go = (AudioSource)GameObject.Find ("BackgroundMusic").GetComponent (typeof(AudioSource));
        sf = (AudioSource)GameObject.Find ("AudioEffects").GetComponent (typeof(AudioSource));
    }

    public virtual void Update()
    {
        if (PlayerPrefs.HasKey ("Music")) 
		{
			// Values other than 0 or 1 leave the current enabled state unchanged; a missing key
			// counts as on.
			if (PlayerPrefs.GetInt ("Music") == 1)
				go.enabled = true;
			else if (PlayerPrefs.GetInt ("Music") == 0)
				go.enabled = false;
		} 
		else
                go.enabled = true;

		if (PlayerPrefs.HasKey ("Sound")) 
		{
			if (PlayerPrefs.GetInt ("Sound") == 1)
				sf.enabled = true;
			else if (PlayerPrefs.GetInt ("Sound") == 0)
				sf.enabled = false;
		} 
		else
                sf.enabled = true;
	}

	public virtual void Main()
	{
	}
}
