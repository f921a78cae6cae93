/*
 * Tracks five round scores and the best score for game type 2, using LLL, lllbl, BestScore3 and
 * Game_Number3 keys in PlayerPrefs. MegaInit runs at Start and at the top of every Update to
 * reload saved slot text and scores. Update writes the live Score into the slot chosen by
 * Game_Number3, highlights that slot and saves it, so the display survives leaving and re-entering
 * the scene. BestGameScore compares Score with BestScore3 and keeps the larger;
 * Score_State_Machine.OverGame advances Game_Number3 between rounds.
 */
using UnityEngine;

public class Score_Manager_3 : MonoBehaviour
{
	public UILabel BestScoreLabel3;

	/// <summary>
	/// Labels for slots 1 to 5; slot N persists as LLLN (text) and lllblN (score).
	/// </summary>
	public UILabel lllabel1;
	public UILabel lllabel2;
	public UILabel lllabel3;
	public UILabel lllabel4;
	public UILabel lllabel5;

	/// <summary>
	/// Scores for each slot, reloaded from lllblN and overwritten when Update writes a slot.
	/// </summary>
	private int lll1;
	private int lll2;
	private int lll3;
	private int lll4;
	private int lll5;

	private int[] array = new int[5] ;
	private UILabel[] labels = new UILabel[5];
	

	/// <summary>
	/// Gives back BestScore3, or 0 when it is absent, after lifting it to Score if GameType is 2
	/// and Score exceeds it. Example: best 90, Score 130 saves 130 and returns it. If the key was
	/// never set, the first higher Score only creates it at 0 and returns 0, and the next call
	/// stores the real Score. Non-positive scores cannot become the best.
	/// </summary>
	int BestGameScore()
	{
		int score = 0;
		int bestScore = 0;
		
		if (PlayerPrefs.HasKey ("BestScore3")) {
			bestScore = PlayerPrefs.GetInt ("BestScore3");
		}
		
		if (PlayerPrefs.HasKey ("GameType") && PlayerPrefs.GetInt("GameType")==2) {
			score = PlayerPrefs.GetInt ("Score");
		}
		
		if (score > bestScore) {
			
			if(PlayerPrefs.HasKey("BestScore3")){
				PlayerPrefs.SetInt ("BestScore3", score);
				bestScore = PlayerPrefs.GetInt ("BestScore3");
			}
			
			else {
				PlayerPrefs.SetInt ("BestScore3", 0);
				bestScore = PlayerPrefs.GetInt ("BestScore3");
			}
		}
		
		return bestScore;
	}

	/// <summary>
	/// Restores each slot whose LLLN key exists, pairing the text with its lllblN score; unsaved
	/// slots keep their current values.
	/// </summary>
	void MegaInit()
	{
		if(PlayerPrefs.HasKey("LLL1")){
			lllabel1.text = PlayerPrefs.GetString("LLL1");
			lll1 = PlayerPrefs.GetInt("lllbl1");
		}
		if(PlayerPrefs.HasKey("LLL2")){
			lllabel2.text = PlayerPrefs.GetString("LLL2");
			lll2 = PlayerPrefs.GetInt("lllbl2");
		}
		if(PlayerPrefs.HasKey("LLL3")){
			lllabel3.text = PlayerPrefs.GetString("LLL3");
			lll3 = PlayerPrefs.GetInt("lllbl3");
		}
		if(PlayerPrefs.HasKey("LLL4")){
			lllabel4.text = PlayerPrefs.GetString("LLL4");
			lll4 = PlayerPrefs.GetInt("lllbl4");
		}
		if(PlayerPrefs.HasKey("LLL5")){
			lllabel5.text = PlayerPrefs.GetString("LLL5");
			lll5 = PlayerPrefs.GetInt("lllbl5");
		}		
	}

	void Start ()
	{
		
		// Saved slot text appears before the first frame; every label is then set to white, and
		// Update applies the yellow highlight later.
		MegaInit();  
		
		array[0] = lll1;      
		array[1] = lll2;            
		array[2] = lll3;          
		array[3] = lll4;         
		array[4] = lll5;       
		
		labels[0] = lllabel1; 
		labels[1] = lllabel2;
		labels[2] = lllabel3;
		labels[3] = lllabel4;
		labels[4] = lllabel5;
		
		for (int i = 0; i < array.Length; i++) {
			labels[i].color = Color.white;
		}
	}
	
	
	void Update ()
	{

		MegaInit ();
		
		array[0] = lll1;      
		array[1] = lll2;            
		array[2] = lll3;          
		array[3] = lll4;         
		array[4] = lll5;       
		
		labels[0] = lllabel1; 
		labels[1] = lllabel2;
		labels[2] = lllabel3;
		labels[3] = lllabel4;
		labels[4] = lllabel5;


		
		
		// Negative Life becomes 0 so the end-of-round check on Life equal to 0 in
		// Score_State_Machine can match.
		if(PlayerPrefs.HasKey("Life") && PlayerPrefs.GetInt("Life")<0){
			PlayerPrefs.SetInt ("Life", 0);
		}
		
		// Game_Number3 from 1 to 5 selects the slot, and only while GameType is 2. The active slot
		// is rewritten every frame with the current Score. Example: Game_Number3 2 and Score 75
		// give lllabel2 "Game 2. Score: 75 ." in yellow and store it as LLL2 and lllbl2.
		if(PlayerPrefs.HasKey("Game_Number3")){
			if(PlayerPrefs.GetInt("Game_Number3")==1){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==2){
					
					lllabel1.text = "Game 1. Score: " + PlayerPrefs.GetInt("Score").ToString() + " .";
					lllabel1.color = Color.yellow;
					lllabel2.color = Color.white;
					lllabel3.color = Color.white;
					lllabel4.color = Color.white;
					lllabel5.color = Color.white;
					
					lll1 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("LLL1", lllabel1.text);
					PlayerPrefs.SetInt("lllbl1", lll1);
				}
				
			}
			
			else if(PlayerPrefs.GetInt("Game_Number3")==2){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==2){
					
					lllabel2.text = "Game 2. Score: " + PlayerPrefs.GetInt("Score").ToString() + " .";
					lllabel1.color = Color.white;
					lllabel2.color = Color.yellow;
					lllabel3.color = Color.white;
					lllabel4.color = Color.white;
					lllabel5.color = Color.white;
					
					lll2 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("LLL2", lllabel2.text);
					PlayerPrefs.SetInt("lllbl2", lll2);
				}
				
			}
			
			else if(PlayerPrefs.GetInt("Game_Number3")==3){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==2){
					
					lllabel3.text = "Game 3. Score: " +  PlayerPrefs.GetInt("Score").ToString() + " .";
					lllabel1.color = Color.white;
					lllabel2.color = Color.white;
					lllabel3.color = Color.yellow;
					lllabel4.color = Color.white;
					lllabel5.color = Color.white;
					
					lll3 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("LLL3", lllabel3.text);
					PlayerPrefs.SetInt("lllbl3", lll3);
				}
				
			}
			
			else if(PlayerPrefs.GetInt("Game_Number3")==4){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==2){
					
					lllabel4.text = "Game 4. Score: " +  PlayerPrefs.GetInt("Score").ToString() + " .";
					lllabel1.color = Color.white;
					lllabel2.color = Color.white;
					lllabel3.color = Color.white;
					lllabel4.color = Color.yellow;
					lllabel5.color = Color.white;
					
					lll4 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("LLL4", lllabel4.text);
					PlayerPrefs.SetInt("lllbl4", lll4);
				}
				
			}
			
			else if(PlayerPrefs.GetInt("Game_Number3")==5){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==2){
					
					lllabel5.text = "Game 5. Score: " +  PlayerPrefs.GetInt("Score").ToString() + " .";
					lllabel1.color = Color.white;
					lllabel2.color = Color.white;
					lllabel3.color = Color.white;
					lllabel4.color = Color.white;
					lllabel5.color = Color.yellow;
					
					lll5 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("LLL5", lllabel5.text);
					PlayerPrefs.SetInt("lllbl5", lll5);
				}
				
			}
		}
		
		// Best labeli
		
		int temp = 0;
		int index = 0;
		
		// Picks the highest slot score with strict comparison, so the first of equal scores wins
		// and all-zero slots leave index at 0.
		for (int i = 0; i < array.Length; i++) {
			if (array[i] > temp) {
				temp = array [i];
				index = i;
			}
		}
		
		
		// Rebuilt each frame, and BestGameScore may save a new BestScore3 along the way.
		BestScoreLabel3.text = "Best Score: " + BestGameScore();
	}
}
