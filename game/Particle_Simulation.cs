/*
 * At start, when CC5 is 5, turns emission on and pre-runs the emitter up to initTime; otherwise
 * turns emission off.
 */
using UnityEngine;

public class Particle_Simulation : MonoBehaviour {

	public float initTime;
	public float deltaTime = 50.0f;
	public ParticleEmitter partEmitter;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.HasKey ("CC5") && PlayerPrefs.GetInt ("CC5") == 5) {
			partEmitter.emit = true;
			float time = 0;

			
			// The loop stops only once time reaches initTime, so initTime 120 with deltaTime 50
			// runs three steps, 150 in all.
			while (time < initTime) {
				partEmitter.Simulate (deltaTime);
				time += deltaTime;
			}
		} else {
		
		partEmitter.emit = false;
		}

	}

}
