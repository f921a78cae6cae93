using UnityEngine;

public class Pause_State_Machine : MonoBehaviour {
	Vector3 savedVelocity;
	Vector3 savedAngularVelocity;
	
	void OnPauseGame() {
		// Only a moving body is frozen, so its motion is saved once, not overwritten while paused.
		if (rigidbody.isKinematic) return;
		this.savedVelocity = rigidbody.velocity; //save
		this.savedAngularVelocity = rigidbody.angularVelocity;
		 //save
		rigidbody.isKinematic = true; //freeze the rigidbody 
	}
	
	public void OnResumeGame() {
		// Only a frozen body is let go, so the saved motion is restored once.
		if (!rigidbody.isKinematic) return;
		rigidbody.isKinematic = false; //unfreeze
		rigidbody.velocity = this.savedVelocity; //restore
		rigidbody.angularVelocity = this.savedAngularVelocity; //restore
	}
	// Update is called once per frame
	void Update () {
		// Pause 1 freezes; Dead 1 freezes only while Pause is 0; both at 0 resume.
		if(PlayerPrefs.GetInt("Pause")==1)
		{	OnPauseGame ();
			// timeScale 0 stops physics and all deltaTime-based motion across the scene.
			Time.timeScale=0;
		}
		else if(PlayerPrefs.GetInt("Pause")==0)
		{
			OnResumeGame ();
			Time.timeScale=1;
		}
		
		
		if(PlayerPrefs.GetInt("Dead")==1&&PlayerPrefs.GetInt("Pause")==0)
		{	OnPauseGame ();
			Time.timeScale=0;
		}
		else if(PlayerPrefs.GetInt("Dead")==0&&PlayerPrefs.GetInt("Pause")==0)
		{
			OnResumeGame ();
			Time.timeScale=1;
		}
	}
}
