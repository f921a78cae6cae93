/*
 * Plays one clip per method on this object's audio source; other scripts find it on the
 * AudioEffects object and call these methods by name through SendMessage.
 */
using UnityEngine;

public class Audio_Manager : MonoBehaviour {
	public AudioClip explode;
	public AudioClip knife;
	public AudioClip heartslice;
	public AudioClip iceheartslice;
	public AudioClip fall;
	public AudioClip cl;
	void Click(){
		audio.PlayOneShot(cl);
	}
	void Explode(){
		audio.PlayOneShot(explode);
	}
	void Knife(){
		audio.PlayOneShot(knife);
	}
	void HeartSlice(){
		audio.PlayOneShot(heartslice);
	}
	void HeartIceSlice(){
		audio.PlayOneShot(iceheartslice);
	}
	void Fall(){
		audio.PlayOneShot(fall);
	}
	
}
