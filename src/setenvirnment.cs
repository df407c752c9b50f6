/*
 * On start, reads the saved environment index and activates only that entry of envirnment. When
 * animationp.is_game_start is true, it also activates the player objects and hides the main menu.
 */
using UnityEngine;

// This is for setting the gameenvierment withrespect to the 
// saved playerpefes

[System.Serializable]
public class setenvirnment : MonoBehaviour {

	public GameObject[] envirnment;
	public int current_index;
	public GameObject player_all_data;
	public GameObject mainmenu_window;

	// Use this for initialization
	public void  Start (){
	
		current_index = PlayerPrefs.GetInt("current environment selected");
		set_envirnment();	
		gamemodestart();
	}
	
	public void set_envirnment (){
	
		// Loops over exactly four entries, so an index outside 0 to 3 deactivates all of them; a
		// missing key reads as 0.
		for (int i=0; i<4; i=i+1){
		
			if (i==current_index){
			
				envirnment[i].SetActiveRecursively(true);
			}
			
			else
				envirnment[i].SetActiveRecursively(false);
		}
	}

	public void gamemodestart (){
	
		if (animationp.is_game_start==true){
		
			player_all_data.SetActiveRecursively(true);
			mainmenu_window.SetActiveRecursively(false);
		}
	}
}
