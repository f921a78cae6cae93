/*
 * Records the last five round scores and a best score for game type 0 in PlayerPrefs, so they
 * outlive scene loads. Each frame MegaInit reloads every saved slot, then Update reads
 * Game_Number1 (1 to 5) to pick the active slot, writes the live Score into it, highlights it and
 * saves it back. BestGameScore then raises BestScore1 when Score beats it.
 * Score_State_Machine.OverGame moves Game_Number1 on, wrapping from 5 back to 1.
 */
using UnityEngine;

public class Score_Manager : MonoBehaviour
{
	public UILabel BestScoreLabel1;

	/// <summary>
	/// Slot labels for games 1 to 5; slot N keeps its text under key LN and its score under lblN.
	/// </summary>
	public UILabel label1;
	public UILabel label2;
	public UILabel label3;
	public UILabel label4;
	public UILabel label5;

	/// <summary>
	/// Cached slot scores, filled by MegaInit and set by Update when the active slot is written.
	/// </summary>
	private int l1;
	private int l2;
	private int l3;
	private int l4;
	private int l5;

	private int[] array = new int[5] ;
	private UILabel[] labels = new UILabel[5];
	
	
	/// <summary>
	/// Returns the stored best, first raising it to Score when game type 0 is active and Score is
	/// higher. Example: BestScore1 50 and Score 80 stores and returns 80. With no BestScore1 key,
	/// the key is created holding 0 and 0 is returned; the next frame's call finds it and stores
	/// 80. Scores of 0 or less never replace the best.
	/// </summary>
	int BestGameScore()
	{
		int score = 0;
		int bestScore = 0;

		if (PlayerPrefs.HasKey ("BestScore1")) {
			bestScore = PlayerPrefs.GetInt ("BestScore1");
		}

		if (PlayerPrefs.HasKey ("GameType") && PlayerPrefs.GetInt("GameType")==0) {
			score = PlayerPrefs.GetInt ("Score");
		}

		if (score > bestScore) {

			if(PlayerPrefs.HasKey("BestScore1")){
				PlayerPrefs.SetInt ("BestScore1", score);
				bestScore = PlayerPrefs.GetInt ("BestScore1");
			}

			else {
				PlayerPrefs.SetInt ("BestScore1", 0);
				bestScore = PlayerPrefs.GetInt ("BestScore1");
			}
		}

		return bestScore;
	}

	/// <summary>
	/// A slot whose LN key is absent keeps its current label text and cached score.
	/// </summary>
	void MegaInit()
	{
		if(PlayerPrefs.HasKey("L1")){
			label1.text = PlayerPrefs.GetString("L1");
			l1 = PlayerPrefs.GetInt("lbl1");
		}
		if(PlayerPrefs.HasKey("L2")){
			label2.text = PlayerPrefs.GetString("L2");
			l2 = PlayerPrefs.GetInt("lbl2");
		}
		if(PlayerPrefs.HasKey("L3")){
			label3.text = PlayerPrefs.GetString("L3");
			l3 = PlayerPrefs.GetInt("lbl3");
		}
		if(PlayerPrefs.HasKey("L4")){
			label4.text = PlayerPrefs.GetString("L4");
			l4 = PlayerPrefs.GetInt("lbl4");
		}
		if(PlayerPrefs.HasKey("L5")){
			label5.text = PlayerPrefs.GetString("L5");
			l5 = PlayerPrefs.GetInt("lbl5");
		}
	}

	void Start ()
	{
		// Loads saved slots before the first Update so they show at once; all five start white and
		// Update does the highlighting.
		MegaInit ();  
		
		array[0] = l1;      
		array[1] = l2;            
		array[2] = l3;          
		array[3] = l4;         
		array[4] = l5;       
		
		labels[0] = label1; 
		labels[1] = label2;
		labels[2] = label3;
		labels[3] = label4;
		labels[4] = label5;
		
		for (int i = 0; i < array.Length; i++) {
			labels[i].color = Color.white;
		}
	}
	

	void Update ()
	{
		MegaInit ();

		array [0] = l1;      
		array [1] = l2;            
		array [2] = l3;          
		array [3] = l4;         
		array [4] = l5;       

		labels [0] = label1; 
		labels [1] = label2;
		labels [2] = label3;
		labels [3] = label4;
		labels [4] = label5;

		// A negative Life is clamped to 0 because Score_State_Machine only ends the round when
		// Life equals 0.
		if(PlayerPrefs.HasKey("Life") && PlayerPrefs.GetInt("Life")<0){
			PlayerPrefs.SetInt ("Life", 0);
		}

		// Game_Number1 picks the slot, and values outside 1 to 5 write nothing. Writes happen only
		// in game type 0, and repeat every frame, so the slot follows the live Score until the
		// number changes. Example: Game_Number1 3 and Score 120 give label3 "Game 3. Score: 120 ."
		// in yellow, saved to L3 and lbl3.
		if(PlayerPrefs.HasKey("Game_Number1")){
			if(PlayerPrefs.GetInt("Game_Number1")==1){

				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==0){

					label1.text = "Game 1. Score: "  + PlayerPrefs.GetInt("Score").ToString() + " .";
					label1.color = Color.yellow;
					label2.color = Color.white;
					label3.color = Color.white;
					label4.color = Color.white;
					label5.color = Color.white;
					
					l1 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("L1", label1.text);
					PlayerPrefs.SetInt("lbl1", l1);
				}

			}

			else if(PlayerPrefs.GetInt("Game_Number1")==2){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==0){

					label2.text = "Game 2. Score: " + PlayerPrefs.GetInt("Score").ToString() + " .";
					label1.color = Color.white;
					label2.color = Color.yellow;
					label3.color = Color.white;
					label4.color = Color.white;
					label5.color = Color.white;
					
					l2 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("L2", label2.text);
					PlayerPrefs.SetInt("lbl2", l2);
				}

			}

			else if(PlayerPrefs.GetInt("Game_Number1")==3){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==0){

					label3.text = "Game 3. Score: " +  PlayerPrefs.GetInt("Score").ToString() + " .";
					label1.color = Color.white;
					label2.color = Color.white;
					label3.color = Color.yellow;
					label4.color = Color.white;
					label5.color = Color.white;
					
					l3 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("L3", label3.text);
					PlayerPrefs.SetInt("lbl3", l3);
				}

			}

			else if(PlayerPrefs.GetInt("Game_Number1")==4){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==0){

					label4.text = "Game 4. Score: " +  PlayerPrefs.GetInt("Score").ToString() + " .";
					label1.color = Color.white;
					label2.color = Color.white;
					label3.color = Color.white;
					label4.color = Color.yellow;
					label5.color = Color.white;
					
					l4 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("L4", label4.text);
					PlayerPrefs.SetInt("lbl4", l4);
				}

			}

			else if(PlayerPrefs.GetInt("Game_Number1")==5){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==0){

					label5.text = "Game 5. Score: " +  PlayerPrefs.GetInt("Score").ToString() + " .";
					label1.color = Color.white;
					label2.color = Color.white;
					label3.color = Color.white;
					label4.color = Color.white;
					label5.color = Color.yellow;
					
					l5 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("L5", label5.text);
					PlayerPrefs.SetInt("lbl5", l5);
				}

			}
		}

		// Best labeli
		
		int temp = 0;
		int index = 0;
		
		// Strict greater-than keeps the earlier slot on ties; if no slot is above 0, index stays
		// 0.
		for (int i = 0; i < array.Length; i++) {
			if (array[i] > temp) {
				temp = array [i];
				index = i;
			}
		}
		
		
		// Refreshed every frame, and the call may write BestScore1.
		BestScoreLabel1.text = "Best Score: " + BestGameScore();
		
	}
}
