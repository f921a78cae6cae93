using UnityEngine;

public class Pause : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Every load of this scene starts unpaused; a click or Escape sets Pause to 1.
		PlayerPrefs.SetInt("Pause",0);
	}
	void  OnClick() {
		
		
		PlayerPrefs.SetInt("Pause",1);
			}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)) {
			
			PlayerPrefs.SetInt("Pause",1);
			}
	}
}
