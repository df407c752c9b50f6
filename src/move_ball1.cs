/*
 * Drives the ball in the stand-juggling game. When the ball hits a tagged stand, that stand is
 * moved, the score rises and the ball is pushed toward a randomly chosen stand position.
 * OnCollisionEnter calls position to build the launch origin and setrandom_number to pick the
 * target index, and both results feed the force. Update keeps a best score in FreeStyle mode or an
 * elapsed-time record in TimeBased mode, saving either through PlayerPrefs. Score, press mode,
 * force and speed are static, so every instance and any other script share them.
 */
using UnityEngine;

[System.Serializable]
public class move_ball1 : MonoBehaviour {
	
	
	
	public GameObject football;
	public GameObject [] FootballStand;
	public GameObject []FootballStand_position;
	/// <summary>
	/// Shared across instances; Start resets it to zero only in FreeStyle mode, so TimeBased rounds
	/// keep the previous value.
	/// </summary>
	static public int your_score=0;
	static public int best_score;
	public int randomvariable=0;
	public int randromnumbers=0;
	/// <summary>
	/// Chooses between the long and short target tables in setrandom_number.
	/// </summary>
	static public bool is_long_press=false;
	/// <summary>
	/// Each table lists candidate indexes into FootballStand_position, and setrandom_number picks
	/// one entry uniformly. The largest entry is 7, so FootballStand_position needs at least eight
	/// elements.
	/// </summary>
	private  int[] rnd_1or2or3or4_short = {0,1,2,3}; 
	private  int[] rnd_1or2or3or4_long = {0,1,2,3,4,5,6}; 

	private  int[] rnd_5or6_short = {1,2,3,5,6}; 
	private  int[] rnd_5or6_long = {1,2,3,4,5,6}; 

	private  int[] rnd_7_short = {2,3,4,5,6,7}; 
	private  int[] rnd_7_long = {1,2,4,6}; 
	
	private  int[] rnd_8_short = {2,3,4,5,6,7}; 
	private  int[] rnd_8_long = {1,3,5}; 
	
	
	/// <summary>
	/// force scales the vector from the launch origin to the target; speed is the upward velocity
	/// set on each stand hit.
	/// </summary>
	static public int force=350;	
	static public int speed=7;
	
	public GUIText TotalScore;
	public GUIText BestScore;
	/// <summary>
	/// Launch origin built by position: the hit stand's y and z with the ball's own x.
	/// </summary>
	private Vector3 vec_position;
	public float vec_margen;
	public string gameType;
	
	/// <summary>
	/// Seconds accumulated in TimeBased mode since this component started.
	/// </summary>
	private float timeer;
	static public int minute=0;
	static public int seconds=0;
	static public int best_minute;
	static public int best_seconds;
	static public string TimeString;
	
	
	// Use this for initialization
	public void  Start (){
		
		// Only the exact strings FreeStyle and TimeBased select a mode; any other gameType leaves
		// both texts unset. A missing PlayerPrefs key reads as 0.
		if(gameType=="FreeStyle")
		{
			your_score=0;
			best_score=PlayerPrefs.GetInt("BestScore");
			BestScore.text="Best="+best_score;
		}
		
		else if(gameType=="TimeBased")
		{
			
			best_minute=PlayerPrefs.GetInt("minute");
			best_seconds=PlayerPrefs.GetInt("seconds");
			TimeString=best_minute.ToString("00")+":"+best_seconds.ToString("00");
			
			BestScore.text="Best Time= "+TimeString;
		}
		
	}
	
 
	
	public void Update()
	{	
		if(gameType=="FreeStyle"){
			// A new best is shown and saved on the same frame it is reached.
			if(best_score < your_score )//Saving the best score
			{
				best_score=your_score;
				BestScore.text="Best="+best_score;
				PlayerPrefs.SetInt("BestScore",best_score);
			}
		}

		else if(gameType=="TimeBased")
		{
			timeer+=Time.deltaTime;
			// Example: timeer 125.4 gives minute 2 and seconds 5, shown as 02:05.
			minute=(int)Mathf.Abs((timeer)/60);
			seconds=  (int)(timeer % 60);
			TimeString=minute.ToString("00")+":"+seconds.ToString("00");//converting into String format

			TotalScore.text="Time = "+TimeString;
			// A longer elapsed time counts as better. While the record is being exceeded, a save
			// happens each time the displayed second advances.
			if(minute >best_minute)
			{
				best_minute=minute;
				best_seconds=seconds;
				
				// TimeString is overwritten with the best time here, so after such a frame it no
				// longer holds the current time.
				TimeString=best_minute.ToString("00")+":"+best_seconds.ToString("00");//converting into String format
				BestScore.text="Best Time= "+TimeString;
				
				PlayerPrefs.SetInt("minute",best_minute);					
				PlayerPrefs.SetInt("seconds",best_seconds);					
			}	
			
			else if(minute==best_minute && seconds>best_seconds)
			{
				best_minute=minute;
				best_seconds=seconds;
				TimeString=best_minute.ToString("00")+":"+best_seconds.ToString("00");//converting into String format
				BestScore.text="Best Time= "+TimeString;
				
				PlayerPrefs.SetInt("minute",best_minute);					
				PlayerPrefs.SetInt("seconds",best_seconds);					
			}
		}
	}
	
	/// <summary>
	/// Adds this round's score to the saved balance that the environment shop spends.
	/// </summary>
	public void set_shop_price()
	{
		PlayerPrefs.SetInt("total_points",PlayerPrefs.GetInt("total_points")+your_score);
	}
	
	/// <summary>
	/// Only FreeStyle shows a running score; TimeBased leaves TotalScore to the timer text set in
	/// Update.
	/// </summary>
	public void Show_Scores()
	{	if(gameType=="FreeStyle")
			TotalScore.text="Score = "+your_score;
		
	}
	
	/// <summary>
	/// tileno 1 to 8 names the stand that was hit: 1 to 4 share one pair of tables, 5 and 6 share
	/// another, and 7 and 8 each have their own. Each case moves FootballStand[tileno-1] to a fixed
	/// position, adds one point and refreshes the score. Any other tileno changes nothing and
	/// leaves randromnumbers at its previous value. Example: tile 5 with a short press calls
	/// Random.Range(0,5), which returns 0 to 4; a result of 3 gives randromnumbers 5.
	/// </summary>
	public void setrandom_number(int tileno)
	{
		
		
		switch (tileno) {

			        case 1:
				if(is_long_press)
				{
				    randomvariable = Random.Range(0,rnd_1or2or3or4_long.Length);			
				    randromnumbers=rnd_1or2or3or4_long[randomvariable];
				}	
					else
				{
				    randomvariable = Random.Range(0,rnd_1or2or3or4_short.Length);			
				    randromnumbers=rnd_1or2or3or4_short[randomvariable];
				}
				FootballStand[0].transform.position=new Vector3(10,10,10);
				your_score=your_score+1;Show_Scores();
				break;

			        case 2:
				if(is_long_press)
				{
				     randomvariable = Random.Range(0,rnd_1or2or3or4_long.Length);			
				     randromnumbers=rnd_1or2or3or4_long[randomvariable];
				}
				else
				{
			             randomvariable = Random.Range(0,rnd_1or2or3or4_short.Length);			
				     randromnumbers=rnd_1or2or3or4_short[randomvariable];
				}
				FootballStand[1].transform.position=new Vector3(22,10,10);
				your_score=your_score+1;Show_Scores();
				break;
			case 3:
				if(is_long_press)
				{
				    randomvariable = Random.Range(0,rnd_1or2or3or4_long.Length);			
				    randromnumbers=rnd_1or2or3or4_long[randomvariable];
				}
				else
				{
				    randomvariable = Random.Range(0,rnd_1or2or3or4_short.Length);			
				    randromnumbers=rnd_1or2or3or4_short[randomvariable];
				}
				FootballStand[2].transform.position=new Vector3(33,10,10);
				your_score=your_score+1;Show_Scores();
				break;
			case 4:
				if(is_long_press)
				{
				     randomvariable = Random.Range(0,rnd_1or2or3or4_long.Length);			
				     randromnumbers=rnd_1or2or3or4_long[randomvariable];
				}
				else
				{
				     randomvariable = Random.Range(0,rnd_1or2or3or4_short.Length);			
				     randromnumbers=rnd_1or2or3or4_short[randomvariable];
					Debug.Log (" Random short==  "+ randromnumbers);
				}
				FootballStand[3].transform.position=new Vector3(33,10,10);    
				your_score=your_score+1;Show_Scores();
				break;
			case 5:
				if(is_long_press)
				{
				    randomvariable = Random.Range(0,rnd_5or6_long.Length);			
				    randromnumbers=rnd_5or6_long[randomvariable];
				}
				else
				{
				    randomvariable = Random.Range(0,rnd_5or6_short.Length);			
				    randromnumbers=rnd_5or6_short[randomvariable];
				}
				FootballStand[4].transform.position=new Vector3(55,10,10);	
				your_score=your_score+1;Show_Scores();
				break;
			case 6:
				if(is_long_press)
				{
				   randomvariable = Random.Range(0,rnd_5or6_long.Length);			
				   randromnumbers=rnd_5or6_long[randomvariable];
				}
				else
				{
				   randomvariable = Random.Range(0,rnd_5or6_short.Length);			
				   randromnumbers=rnd_5or6_short[randomvariable];
				}
				FootballStand[5].transform.position=new Vector3(33,22,10);
				your_score=your_score+1;Show_Scores();
				break;
			case 7:
				if(is_long_press)
				{
				    randomvariable = Random.Range(0,rnd_7_long.Length);			
				    randromnumbers=rnd_7_long[randomvariable];
				}
				else
				{
				    randomvariable = Random.Range(0,rnd_7_short.Length);			
				    randromnumbers=rnd_7_short[randomvariable];
				}
				FootballStand[6].transform.position=new Vector3(33,55,10);
				your_score=your_score+1;Show_Scores();
				break;
			case 8:
				if(is_long_press)
				{
				   randomvariable = Random.Range(0,rnd_8_long.Length);			
				   randromnumbers=rnd_8_long[randomvariable];
				}
				else
				{
				   randomvariable = Random.Range(0,rnd_8_short.Length);			
				   randromnumbers=rnd_8_short[randomvariable];
				}
				FootballStand[7].transform.position=new Vector3(33,89,10);
				your_score=your_score+1;Show_Scores();
				break;
		}
	}
	

	/// <summary>
	/// Each branch maps tag stand_k to position(k-1) and setrandom_number(k). position must run
	/// first to fill vec_position and setrandom_number to fill randromnumbers, because the force
	/// reads both. Colliders with other tags get no response.
	/// </summary>
	public void  OnCollisionEnter ( Collision col   ){



		
				   randomvariable = Random.Range(0,8);		
		
		if(col.collider.tag=="stand_1")
		{
			position(0);
			setrandom_number(1);
			// Example: origin (30,10,10), target (33,55,10) and force 350 give a force of
			// (1050,15750,0).
			football.rigidbody.AddForce((FootballStand_position[randromnumbers].transform.position-vec_position)*force);
			// Setting velocity replaces the ball's current motion with a straight upward bounce;
			// the force added just before is still applied in the next physics step.
			football.rigidbody.velocity=Vector3.up*speed;	
		}
		else if(col.collider.tag=="stand_2")
		{
			position(1);
			setrandom_number(2);
			football.rigidbody.AddForce((FootballStand_position[randromnumbers].transform.position-vec_position)*force);
			football.rigidbody.velocity=Vector3.up*speed;	
		}
		
		else if(col.collider.tag=="stand_3")
		{   
			position(2);
			setrandom_number(3);
			football.rigidbody.AddForce((FootballStand_position[randromnumbers].transform.position-vec_position)*force);
			football.rigidbody.velocity=Vector3.up*speed;	
		}
		
		else if(col.collider.tag=="stand_4")
		{
			position(3);
			setrandom_number(4);
			football.rigidbody.AddForce((FootballStand_position[randromnumbers].transform.position-vec_position)*force);
			football.rigidbody.velocity=Vector3.up*speed;	
		}
		else if(col.collider.tag=="stand_5")
		{
			position(4);
			setrandom_number(5);
			football.rigidbody.AddForce((FootballStand_position[randromnumbers].transform.position-vec_position)*force);
			football.rigidbody.velocity=Vector3.up*speed;	
		}
		
		else if(col.collider.tag=="stand_6")
		{
			position(5);
			setrandom_number(6);
			football.rigidbody.AddForce((FootballStand_position[randromnumbers].transform.position-vec_position)*force);
			football.rigidbody.velocity=Vector3.up*speed;	
		}
		
		else if(col.collider.tag=="stand_7")
		{
			position(6);
			setrandom_number(7);
			football.rigidbody.AddForce((FootballStand_position[randromnumbers].transform.position-vec_position)*force);
			football.rigidbody.velocity=Vector3.up*speed;	
		}
		
		else if(col.collider.tag=="stand_8")
		{
			position(7);
			setrandom_number(8);
			football.rigidbody.AddForce((FootballStand_position[randromnumbers].transform.position-vec_position)*force);
			football.rigidbody.velocity=Vector3.up*speed;	
		}

	}
	
	/// <summary>
	/// Builds the launch origin from stand no. Both branches move x to the ball's x, so the result
	/// is (ball.x, stand.y, stand.z). When the two x values are equal, neither branch runs and
	/// vec_margen keeps its last value. Example: stand x 10 and ball x 8 give vec_margen 2 and x 8.
	/// </summary>
	public 
	
	void position ( int no   ){
		vec_position.x= FootballStand_position[no].transform.position.x;
		vec_position.y=FootballStand_position[no].transform.position.y;
		vec_position.z=FootballStand_position[no].transform.position.z;
		
		 if (!(football.transform.position.x>= vec_position.x))
		{
			vec_margen=vec_position.x-football.transform.position.x;
			vec_position.x= vec_position.x-vec_margen;
		}
		else if(!(football.transform.position.x <= vec_position.x ))
		{
			vec_margen=football.transform.position.x-vec_position.x;	
			vec_position.x= vec_position.x+vec_margen;
			
		}

}
}
