/*
 * Keeps the Count label and the Player score in step with PlayerPrefs, folding in a ScoreAdd bonus
 * once when BL1 is 1 at start.
 */
using UnityEngine;

public class Count_Manager : MonoBehaviour {
	public UILabel scoreLabel;
	int dscore;
	int result;
	bool bonusAdded=false;
	Player p;

	
	// Use this for initialization
	void Start () {
		p = GameObject.Find("Player").GetComponent<Player>();
		bonusAdded = false;
		if(PlayerPrefs.HasKey("BL1") && PlayerPrefs.GetInt("BL1") == 1)
		{
			dscore=PlayerPrefs.GetInt("ScoreAdd");
			result=  dscore+PlayerPrefs.GetInt("ScoreTemp");
			scoreLabel.text="Count: "+dscore;

			PlayerPrefs.SetInt("Score",result);
				
			PlayerPrefs.SetInt("BL1",0);
			bonusAdded=true;
			
							}
		
	}

	void Update(){
		if(bonusAdded)
		{
			result = PlayerPrefs.GetInt("ScoreAdd")+PlayerPrefs.GetInt("ScoreTemp");
			PlayerPrefs.SetInt("ScoreTemp",result);
		PlayerPrefs.SetInt("Res",result);		
		bonusAdded=false;
			
			
		}
		else
		{ 
			// Res adds in only once: after the bonus frame it holds ScoreAdd plus ScoreTemp, e.g.
			// 5 + 12 = 17, so a score of 0 becomes 17, and Res is cleared right after so later
			// frames add nothing.
			result = PlayerPrefs.GetInt("Res")+p.score;
			scoreLabel.text="Count: "+result;
			p.score = result;
		PlayerPrefs.SetInt("Res",0);
			PlayerPrefs.SetInt("Score",result);		
			PlayerPrefs.SetInt("ScoreAdd",0);
		}
	}
		

}
