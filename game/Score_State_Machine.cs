/*
 * Moves the slot counter on once per round end. Update calls OverGame while Dead is 1, Life is 0,
 * Menu is 1 or Retry is 1. The static Cnt, cleared in Start and set by OverGame, limits this to
 * the first call after Start. OverGame steps Game_Number1, 2 or 3 for GameType 0, 1 or 2, wrapping
 * 6 back to 1.
 */
using UnityEngine;

public class Score_State_Machine : MonoBehaviour
{
	/// <summary>
	/// Static, so one flag is shared by every instance and by outside calls to OverGame.
	/// </summary>
	private static int Cnt;

	void Start ()
	{
		Cnt = 0;
	}


	void Update ()
	{

		if(PlayerPrefs.HasKey ("Dead") && PlayerPrefs.GetInt ("Dead")==1){
			OverGame();
		}

		if(PlayerPrefs.HasKey ("Life") && PlayerPrefs.GetInt ("Life")==0){
			OverGame();
		}

		if(PlayerPrefs.HasKey ("Menu") && PlayerPrefs.GetInt ("Menu")==1){
			OverGame();
		}

		if(PlayerPrefs.HasKey ("Retry") && PlayerPrefs.GetInt ("Retry")==1){
			OverGame();
		}
	}

	public static void OverGame()
	{
		int gamenumber1 = 1;
		int gamenumber2 = 1;
		int gamenumber3 = 1;
		
		int temp = 0;

		if (PlayerPrefs.HasKey ("GB")) {
			temp = PlayerPrefs.GetInt ("GB");
		}
		
		// Example: GameType 1 and Game_Number2 5 gives 6, which is stored and then reset to 1.
		// When GB is 1 the step is undone, the number stays, and GB is cleared. A missing counter
		// key starts at 1.
		if (Cnt == 0) {

			if (PlayerPrefs.HasKey ("GameType") && PlayerPrefs.GetInt ("GameType")==0) {
				if(PlayerPrefs.HasKey ("Game_Number1")){
					
					gamenumber1 = PlayerPrefs.GetInt ("Game_Number1");
					gamenumber1 ++;
					
					if(temp==1){
						gamenumber1--;
						PlayerPrefs.SetInt("GB", 0);
					}
					
					PlayerPrefs.SetInt ("Game_Number1", gamenumber1);
					
					if(PlayerPrefs.GetInt ("Game_Number1") >= 6){
						PlayerPrefs.SetInt ("Game_Number1", 1);
					}
					
				}else{
					PlayerPrefs.SetInt ("Game_Number1", 1);
				}
			}
			
			if (PlayerPrefs.HasKey ("GameType") && PlayerPrefs.GetInt ("GameType")==1) {
				if(PlayerPrefs.HasKey ("Game_Number2")){
					
					gamenumber2 = PlayerPrefs.GetInt ("Game_Number2");
					gamenumber2 ++;
					
					if(temp==1){
						gamenumber2--;
						PlayerPrefs.SetInt("GB", 0);
					}
					
					PlayerPrefs.SetInt ("Game_Number2", gamenumber2);
					
					if(PlayerPrefs.GetInt ("Game_Number2") >= 6){
						PlayerPrefs.SetInt ("Game_Number2", 1);
					}
					
				}else{
					PlayerPrefs.SetInt ("Game_Number2", 1);
				}
			}
			
			if (PlayerPrefs.HasKey ("GameType") && PlayerPrefs.GetInt ("GameType")==2) {
				if(PlayerPrefs.HasKey ("Game_Number3")){
					
					gamenumber3 = PlayerPrefs.GetInt ("Game_Number3");
					gamenumber3 ++;
					
					if(temp==1){
						gamenumber3--;
						PlayerPrefs.SetInt("GB", 0);
					}
					
					PlayerPrefs.SetInt ("Game_Number3", gamenumber3);
					
					if(PlayerPrefs.GetInt ("Game_Number3") >= 6){
						PlayerPrefs.SetInt ("Game_Number3", 1);
					}
					
				}else{
					PlayerPrefs.SetInt ("Game_Number3", 1);
				}
			}
		}

		Cnt = 1;
	}
}
