/*
 * Keeps a five-slot score history and a best score for game type 1, all held in PlayerPrefs under
 * LL, llbl, BestScore2 and Game_Number2 keys so it does not clash with the other two modes. Start
 * and every Update call MegaInit to pull saved slots into the labels and fields. Update then fills
 * the slot named by Game_Number2 with the current Score, colours it yellow and the rest white, and
 * persists it. BestGameScore keeps BestScore2 at the highest Score seen in this mode.
 */
using UnityEngine;

public class Score_Manager_2 : MonoBehaviour
{
	public UILabel BestScoreLabel2;
	
	/// <summary>
	/// Slot N label; its text is saved as LLN and its score as llblN.
	/// </summary>
	public UILabel llabel1;
	public UILabel llabel2;
	public UILabel llabel3;
	public UILabel llabel4;
	public UILabel llabel5;
	
	/// <summary>
	/// Per-slot scores mirrored from llbl1 to llbl5 and updated as the active slot changes.
	/// </summary>
	private int ll1;
	private int ll2;
	private int ll3;
	private int ll4;
	private int ll5;
	
	private int[] array = new int[5] ;
	private UILabel[] labels = new UILabel[5];
	


	/// <summary>
	/// Reads BestScore2 (0 if missing) and replaces it with Score only while GameType is 1 and
	/// Score is strictly higher. Example: best 200, Score 150 returns 200 untouched. When
	/// BestScore2 does not exist yet, the first qualifying call writes 0 instead and returns 0; the
	/// call on the following frame then sees the key and stores Score.
	/// </summary>
	int BestGameScore()
	{
		int score = 0;
		int bestScore = 0;

		if (PlayerPrefs.HasKey ("BestScore2")) {
			bestScore = PlayerPrefs.GetInt ("BestScore2");
		}
		
		if (PlayerPrefs.HasKey ("GameType") && PlayerPrefs.GetInt("GameType")==1) {
			score = PlayerPrefs.GetInt ("Score");
		}
		
		if (score > bestScore) {
			
			if(PlayerPrefs.HasKey("BestScore2")){
				PlayerPrefs.SetInt ("BestScore2", score);
				bestScore = PlayerPrefs.GetInt ("BestScore2");
			}
			
			else {
				PlayerPrefs.SetInt ("BestScore2", 0);
				bestScore = PlayerPrefs.GetInt ("BestScore2");
			}
		}
		
		return bestScore;
	}

	/// <summary>
	/// Each slot is restored only when its LLN key exists, and its llblN score is read alongside
	/// it; other slots keep their current values.
	/// </summary>
	void MegaInit()
	{
		if(PlayerPrefs.HasKey("LL1")){
			llabel1.text = PlayerPrefs.GetString("LL1");
			ll1 = PlayerPrefs.GetInt("llbl1");
		}
		if(PlayerPrefs.HasKey("LL2")){
			llabel2.text = PlayerPrefs.GetString("LL2");
			ll2 = PlayerPrefs.GetInt("llbl2");
		}
		if(PlayerPrefs.HasKey("LL3")){
			llabel3.text = PlayerPrefs.GetString("LL3");
			ll3 = PlayerPrefs.GetInt("llbl3");
		}
		if(PlayerPrefs.HasKey("LL4")){
			llabel4.text = PlayerPrefs.GetString("LL4");
			ll4 = PlayerPrefs.GetInt("llbl4");
		}
		if(PlayerPrefs.HasKey("LL5")){
			llabel5.text = PlayerPrefs.GetString("LL5");
			ll5 = PlayerPrefs.GetInt("llbl5");
		}

	}

	void Start ()
	{
		
		// All five labels are reset to white after loading, so no slot stays highlighted from the
		// scene setup.
		MegaInit ();
		array[0] = ll1;      
		array[1] = ll2;            
		array[2] = ll3;          
		array[3] = ll4;         
		array[4] = ll5;       
		
		labels[0] = llabel1; 
		labels[1] = llabel2;
		labels[2] = llabel3;
		labels[3] = llabel4;
		labels[4] = llabel5;
		
		for (int i = 0; i < array.Length; i++) {
			labels[i].color = Color.white;
		}
	}
	
	
	void Update ()
	{
		MegaInit ();
		array[0] = ll1;      
		array[1] = ll2;            
		array[2] = ll3;          
		array[3] = ll4;         
		array[4] = ll5;       
		
		labels[0] = llabel1; 
		labels[1] = llabel2;
		labels[2] = llabel3;
		labels[3] = llabel4;
		labels[4] = llabel5;

		// Clamping Life below zero to 0 lets the Life equals 0 check in Score_State_Machine fire.
		if(PlayerPrefs.HasKey("Life") && PlayerPrefs.GetInt("Life")<0){
			PlayerPrefs.SetInt ("Life", 0);
		}
		
		// Only GameType 1 writes here. Values of Game_Number2 other than 1 to 5 change nothing.
		// Since this runs every frame, the active slot tracks Score live. Example: Game_Number2 5
		// and Score 40 set llabel5 to "Game 5. Score: 40 .", turn it yellow and save LL5 and
		// llbl5.
		if(PlayerPrefs.HasKey("Game_Number2")){
			if(PlayerPrefs.GetInt("Game_Number2")==1){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==1){
					
					llabel1.text = "Game 1. Score: "  + PlayerPrefs.GetInt("Score").ToString() + " .";
					llabel1.color = Color.yellow;
					llabel2.color = Color.white;
					llabel3.color = Color.white;
					llabel4.color = Color.white;
					llabel5.color = Color.white;
					
					ll1 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("LL1", llabel1.text);
					PlayerPrefs.SetInt("llbl1", ll1);
				}
				
			}
			
			else if(PlayerPrefs.GetInt("Game_Number2")==2){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==1){
					
					llabel2.text = "Game 2. Score: " + PlayerPrefs.GetInt("Score").ToString() + " .";
					llabel1.color = Color.white;
					llabel2.color = Color.yellow;
					llabel3.color = Color.white;
					llabel4.color = Color.white;
					llabel5.color = Color.white;
					
					ll2 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("LL2", llabel2.text);
					PlayerPrefs.SetInt("llbl2", ll2);
				}
				
			}
			
			else if(PlayerPrefs.GetInt("Game_Number2")==3){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==1){
					
					llabel3.text = "Game 3. Score: " +  PlayerPrefs.GetInt("Score").ToString() + " .";
					llabel1.color = Color.white;
					llabel2.color = Color.white;
					llabel3.color = Color.yellow;
					llabel4.color = Color.white;
					llabel5.color = Color.white;
					
					ll3 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("LL3", llabel3.text);
					PlayerPrefs.SetInt("llbl3", ll3);
				}
				
			}
			
			else if(PlayerPrefs.GetInt("Game_Number2")==4){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==1){
					
					llabel4.text = "Game 4. Score: " +  PlayerPrefs.GetInt("Score").ToString() + " .";
					llabel1.color = Color.white;
					llabel2.color = Color.white;
					llabel3.color = Color.white;
					llabel4.color = Color.yellow;
					llabel5.color = Color.white;
					
					ll4 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("LL4", llabel4.text);
					PlayerPrefs.SetInt("llbl4", ll4);
				}
				
			}
			
			else if(PlayerPrefs.GetInt("Game_Number2")==5){
				
				if(PlayerPrefs.HasKey("GameType") && PlayerPrefs.GetInt("GameType")==1){
					
					llabel5.text = "Game 5. Score: " +  PlayerPrefs.GetInt("Score").ToString() + " .";
					llabel1.color = Color.white;
					llabel2.color = Color.white;
					llabel3.color = Color.white;
					llabel4.color = Color.white;
					llabel5.color = Color.yellow;
					
					ll5 = PlayerPrefs.GetInt("Score");
					PlayerPrefs.SetString("LL5", llabel5.text);
					PlayerPrefs.SetInt("llbl5", ll5);
				}
				
			}
		}
		
		// Best labeli
		
		int temp = 0;
		int index = 0;
		
		// Ties resolve to the lower index, and with every slot at 0 or below both temp and index
		// stay 0.
		for (int i = 0; i < array.Length; i++) {
			if (array[i] > temp) {
				temp = array [i];
				index = i;
			}
		}
		
		
		// The best label is rebuilt each frame, and BestGameScore may store a new BestScore2 as it
		// does so.
		BestScoreLabel2.text = "Best Score: " + BestGameScore();
	}
}
