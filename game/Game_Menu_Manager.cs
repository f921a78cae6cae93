using UnityEngine;

public class Game_Menu_Manager : MonoBehaviour {

	public GameObject P;
	public GameObject PauseButton;
	public GameObject LifeBar;
	public GameObject Count;
	public GameObject Player;
	public GameObject L;
	int pause;
	int dead;
		// Use this for initialization
	void Start () {
	


	}

			void Hide(){
		PauseButton.SetActive(false);

		LifeBar.SetActive(false);
		Count.SetActive(false);
		Player.SetActive(false);
		
	}
	
	void Show(){

		PauseButton.SetActive(true);

		LifeBar.SetActive(true);
		Count.SetActive(true);
		Player.SetActive(true);
		
	}
	// Update is called once per frame
	void Update () {
		// The Pause and Dead flags in prefs drive the panels every frame; values other than 0 or 1
		// leave them as they are. Escape leaves only a pause already shown last frame, so the
		// Escape that pauses does not also leave when the Pause script updates first.
		bool wasPaused = pause == 1;
		pause=PlayerPrefs.GetInt("Pause");
		dead=PlayerPrefs.GetInt("Dead");

		if(pause == 1){
			P.SetActive(true);
			Hide ();
			if(wasPaused && Input.GetKeyDown(KeyCode.Escape)) {
				Audio_Manager am = GameObject.Find ("AudioEffects").GetComponent<Audio_Manager> ();
				am.SendMessage ("Click");
				System.Threading.Thread.Sleep (370);
				// Both flags are cleared before leaving, so the next game doesn't open paused or
				// on the death panel.
				PlayerPrefs.SetInt ("Pause", 0);
				PlayerPrefs.SetInt ("Dead", 0);
				Application.LoadLevel ("Choose Game");
				
			}
			}
		else if(pause == 0){
			P.SetActive(false);
			Show ();
		}
		// Pause takes priority: Dead is only checked when not paused, and with Pause 0 and Dead 1
		// Show runs before Hide, leaving the HUD hidden.
		if(pause != 1){
			if(dead == 1){
				L.SetActive(true);
				Hide ();
				if(Input.GetKeyDown(KeyCode.Escape)) {
					Audio_Manager am = GameObject.Find ("AudioEffects").GetComponent<Audio_Manager> ();

					am.SendMessage ("Click");
					System.Threading.Thread.Sleep (370);
					PlayerPrefs.SetInt ("Pause", 0);
					PlayerPrefs.SetInt ("Dead", 0);
						Application.LoadLevel ("Choose Game");
					
				}
				}
			else if(dead == 0){
				L.SetActive(false);
				Show ();
			}

	
	
}
	}
}
