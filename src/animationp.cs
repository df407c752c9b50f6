/*
 * Drives a juggling character's catch-and-return animations as a per-frame state machine keyed on
 * the shared static state field. Start picks the outfit texture from saved preferences, sets clip
 * speeds and puts the machine in IDLE. Each Update either hands off to forFemaleCharacter, which
 * runs the same cycle with the clips of the object named Women, or runs the default switch. An _UP
 * state turns the object named juggleranimation toward the football while its up clip plays, then
 * waits a short time or for the static collision flag before playing the down clip. The matching
 * _DOWN state turns back toward a front marker and returns to IDLE when that clip ends.
 */
using UnityEngine;
	
public class animationp : MonoBehaviour {

	/// <summary>
	/// Static, so one value is shared by every instance and is reset to false whenever any instance
	/// runs Start.
	/// </summary>
	static public bool is_game_start=false;
	
	private Transform hand_right;
	
	/// <summary>
	/// Public and static, so one state is shared by every instance and other code starts a cycle by
	/// writing an _UP state here; no code in this class sets an _UP state. Start overwrites the
	/// initial value with IDLE, so the Start case runs only if Start is assigned again later.
	/// </summary>
	public static pstate state= pstate.Start;

	/// <summary>
	/// Seconds counted after an up clip has stopped. It is reset to 0 whenever an _UP state hands
	/// over to its down clip, so each wait starts from zero unless state is changed from outside
	/// mid-wait.
	/// </summary>
	float timer;
	/// <summary>
	/// One texture per outfit; Start assigns one of them to gb_object's mainTexture, so the index
	/// saved under currentcloth must lie inside this array.
	/// </summary>
	public Texture2D[] gb_texture;
	public Material gb_object;
	
	/// <summary>
	/// When true, Update skips the default switch and runs forFemaleCharacter, and Start replaces
	/// womenAnimation with the Animation found on the object named Women.
	/// </summary>
	public bool isFemaleCharacter = false;
	public Animation womenAnimation;
	/// <summary>
	/// The _UP states measure this position against side markers to decide how far to turn the
	/// body.
	/// </summary>
	public Transform football;

	//for rotating player when he is trying to catch the football which is not directly in front....
	private Vector3 relativewaypoint;
	/// <summary>
	/// x component of the normalised direction to a target in a marker's local space, so it lies in
	/// -1..1: negative when the target is to the marker's left, positive to its right, 0 straight
	/// ahead or behind.
	/// </summary>
	float angle;

	//check whether the football is being intercepted by player or passing through player.
	static public bool is_collide_with_football=false;
	
	/// <summary>
	/// The order matters for Update: womenAnimation must be found before the first
	/// forFemaleCharacter call, and state is forced to IDLE so play begins in the idle loop.
	/// </summary>
	void Start () {
		is_game_start = false;
		// PlayerPrefs.GetInt returns 0 when currentcloth was never saved, so the first texture is
		// the default; an index past the array end throws, and the rest of Start then does not
		// run.
		gb_object.mainTexture = gb_texture[PlayerPrefs.GetInt("currentcloth")];

		// Speed 1.5 makes the head clips finish in two thirds of their length, e.g. a 0.9 s clip
		// in 0.6 s, which shortens every head cycle because those states wait for these clips to
		// stop.
		animation["hd_dn"].speed = 1.5f;
		animation["hd_up"].speed = 1.5f;

		// The srft clips stay at normal speed; srft_UP starts srft_dn as soon as srft_up stops,
		// with no extra wait.
		animation["srft_up"].speed = 1f;
		animation["srft_dn"].speed = 1f;
		
		// Found by name, so it replaces any Animation set in the inspector and is null if no
		// object named Women exists, in which case the womenAnimation calls in forFemaleCharacter
		// throw.
		if(isFemaleCharacter)
			womenAnimation = GameObject.Find("Women").animation;

		state = pstate.IDLE;
		timer=0;
	}
	
	// Update is called once per frame
	void Update () {

		// Returning here keeps the two switches apart: a female character never runs the cases
		// below, though both paths read and write the same static state.
		if (isFemaleCharacter) {
			forFemaleCharacter ();
			return;
		}
		
		// Every case looks up its objects by name again on each frame. The _UP cases do not start
		// their up clip; they only test whether it is still playing, so if it is not playing on
		// entry the wait begins at once.
		switch (state) {
		
		case pstate.Start :

			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a1_right").transform.InverseTransformPoint (football.position);
			// If the football sits at local (1, 0, 1) from a1_right, the magnitude is about 1.414
			// and angle about 0.707, so the Rotate below turns about 7.1 degrees this frame; the
			// step repeats on every frame the clip plays.
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			// Turning happens only while the body's yaw lies strictly between 140 and 220 degrees,
			// within 40 degrees of 180, which limits how far these corrections can swing it.
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 140 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 220){
				if (animation.IsPlaying("rh_up_2")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}

			
			// After the up clip stops, the down clip starts once more than 1 second has passed or
			// as soon as the static collision flag is set; the flag is then cleared so it cannot
			// cut short the next wait.
			if (animation.IsPlaying ("rh_up_2") == false) {
				// Adding Time.deltaTime makes the wait count real seconds whatever the frame rate.
				timer += Time.deltaTime;
				if (timer > 1 || is_collide_with_football==true) {
					state = pstate.rh_DOWN;
					timer = 0;
					animation.Play ("rh_dn_2");
					is_collide_with_football=false;
				}
			}
		
			break;
			
		// Runs on every idle frame: keeps fdef looping, resends start_headlook, clears the
		// collision flag so a late hit cannot shorten the next wait, and turns the body toward
		// a1_front_centre.
		case pstate.IDLE :

			if(!animation.IsPlaying ("fdef"))
	    		animation.CrossFade ("fdef");

			// SendMessage calls start_headlook on the components of juggleranimation; with the
			// default options Unity logs an error if none of them has that method.
			GameObject.Find ("juggleranimation").SendMessage ("start_headlook");
			is_collide_with_football=false;
			// InverseTransformPoint puts a1_front_centre into a1_centre's local space, so the
			// x/magnitude ratio tells how far it lies to a1_centre's side.
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			// Gain 50, against 5 in the _DOWN states, makes idle realignment the fastest turn: an
			// angle of 0.1 turns 5 degrees per frame here.
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*50, 0);
			break;
			
		// Same as the Start case except that the wait after the clip is 0.5 s instead of 1 s.
		case pstate.rh_UP :
			
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a1_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 140 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 220){
				if (animation.IsPlaying("rh_up_2")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			
			
			
			Debug.Log ("!!!! kuttay k mu waliii in rh_UP");
			if (animation.IsPlaying ("rh_up_2") == false) {
				timer += Time.deltaTime;
				if (timer > 0.5 || is_collide_with_football==true) {
					state = pstate.rh_DOWN;
					timer = 0;
					animation.Play ("rh_dn_2");
					is_collide_with_football=false;
				}
			}
			break;
			
		// Eases back toward the front marker at gain 5 while rh_dn_2 plays, and returns to IDLE on
		// the first frame it is no longer playing.
		case pstate.rh_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (animation.IsPlaying ("rh_dn_2") == false) {
				state = pstate.IDLE;
			}
			break;
			
		// Mirror of rh_UP, measured from a1_left and using the lh clips.
		case pstate.lh_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a1_left").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 140 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 220){
				if(animation.IsPlaying("lh_up_2")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			
			

			if (animation.IsPlaying ("lh_up_2") == false) {
				timer += Time.deltaTime;
				if (timer > 0.5 || is_collide_with_football==true) {
					state = pstate.lh_DOWN;
					timer = 0;
					animation.Play ("lh_dn_2");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.lh_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (animation.IsPlaying ("lh_dn_2") == false) {
				state = pstate.IDLE;
			}
			break;
			
		// Watches hd_dn rather than an rs clip and uses a narrower 160..200 yaw window; on release
		// it plays hd_up and moves to hd_DOWN, so rs_DOWN is not on this path.
		case pstate.rs_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a1_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 160 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 200){
				if(animation.IsPlaying("hd_dn")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}


			if (animation.IsPlaying ("hd_dn") == false) {
				timer += Time.deltaTime;
				if (timer > 0.4 || is_collide_with_football==true) {
					state = pstate.hd_DOWN;
					timer = 0;
					animation.Play ("hd_up");
					is_collide_with_football=false;
				}
			}
			break;

		// Reached only by a write to state from elsewhere; it waits on rs_dn, which this class
		// never plays.
		case pstate.rs_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (animation.IsPlaying ("rs_dn") == false) {
				state = pstate.IDLE;
			}
			break;

		// Like rs_UP but measured from a1_left with the wider 140..220 window; it also ends in
		// hd_DOWN.
		case pstate.ls_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a1_left").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 140 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 220){
				if(animation.IsPlaying("hd_dn")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}

			if (animation.IsPlaying ("hd_dn") == false) {
				timer += Time.deltaTime;
				if (timer > 0.4 || is_collide_with_football==true) {
					state = pstate.hd_DOWN;
					timer = 0;
					animation.Play ("hd_up");
					is_collide_with_football=false;
				}
			}
			break;
			
		// Like rs_DOWN, reached only from outside, and waits on ls_dn.
		case pstate.ls_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (animation.IsPlaying ("ls_dn") == false) {
				state = pstate.IDLE;
			}
			break;
			
		// Uses the a2_right marker, the 160..200 window and the shortest wait, 0.3 s, before
		// rlg_dn_1 plays.
		case pstate.rlg_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a2_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 160 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 200){
				if(animation.IsPlaying ("rlg_up_1")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}


			if (animation.IsPlaying ("rlg_up_1") == false) {
				timer += Time.deltaTime;
				if (timer > 0.3f || is_collide_with_football==true) {
					state = pstate.rlg_DOWN;
					timer = 0;
					animation.Play ("rlg_dn_1");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.rlg_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (animation.IsPlaying ("rlg_dn_1") == false) {
				state = pstate.IDLE;
			}
			break;
			
		// Left-side copy of rlg_UP, measured from a2_left.
		case pstate.llg_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a2_left").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 160 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 200){
				if(animation.IsPlaying ("llg_up_1")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			
			
			if (animation.IsPlaying ("llg_up_1") == false) {
				timer += Time.deltaTime;
				if (timer > 0.3f || is_collide_with_football==true) {
					state = pstate.llg_DOWN;
					timer = 0;
					animation.Play ("llg_dn_1");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.llg_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (animation.IsPlaying ("llg_dn_1") == false) {
				state = pstate.IDLE;
			}
			break;
			
		// Uses a3_right and the widest yaw window, 120..240, so the body may turn up to 60 degrees
		// away from 180 before corrections stop.
		case pstate.rft_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a3_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 120 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 240){
				if(animation.IsPlaying ("rft_up")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}

			
			
			if (animation.IsPlaying ("rft_up") == false) {
				timer += Time.deltaTime;
				if (timer > 0.5f || is_collide_with_football==true) {
					state = pstate.rft_DOWN;
					timer = 0;
					animation.Play ("rft_dn");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.rft_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (animation.IsPlaying ("rft_dn") == false) {
				state = pstate.IDLE;
			}
			break;
			
		// Turns at half the usual gain and has no timer or collision check: srft_dn plays on the
		// first frame srft_up is not playing, and the collision flag is left as it is here.
		case pstate.srft_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a2_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 120 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 240){
				if(animation.IsPlaying ("srft_up")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*5, 0);
				}
			}
			
			
			
			if (animation.IsPlaying ("srft_up") == false) {
				animation.Play ("srft_dn");
				state = pstate.srft_DOWN;
			}
			break;
			
		case pstate.srft_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (animation.IsPlaying ("srft_dn") == false) {
				state = pstate.IDLE;
			}
			break;
			
		// Left-foot copy of rft_UP, measured from a3_left.
		case pstate.lft_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a3_left").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 120 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 240){
				if(animation.IsPlaying ("lft_up")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			
			
			if (animation.IsPlaying ("lft_up") == false) {
				timer += Time.deltaTime;
				if (timer > 0.5f || is_collide_with_football==true) {
					state = pstate.lft_DOWN;
					timer = 0;
					animation.Play ("lft_dn");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.lft_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (animation.IsPlaying ("lft_dn") == false) {
				state = pstate.IDLE;
			}
			break;
			
		// Measured from a4_right and watching hd_dn, so like rs_UP and ls_UP it ends by playing
		// hd_up and entering hd_DOWN.
		case pstate.hd_UP:
			
			Debug.Log("ooopzzz ");
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a4_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 140 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 220){
				if(animation.IsPlaying("hd_dn")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			
			
			if (animation.IsPlaying ("hd_dn") == false) {
				timer += Time.deltaTime;
				if (timer > 0.4 || is_collide_with_football==true) {
					state = pstate.hd_DOWN;
					timer = 0;
					animation.Play ("hd_up");
					is_collide_with_football=false;
				}
			}
			
			break;
			
		// Unlike the other _DOWN states it does not turn the body; it only waits for hd_up to stop
		// before going back to IDLE.
		case pstate.hd_DOWN:
			if (animation.IsPlaying ("hd_up") == false) {
				state = pstate.IDLE;
				// Sets the neck collider back to non-trigger so it collides physically again; Find
				// returns null if any name on this hierarchy path changes, and the collider access
				// then throws.
				GameObject.Find("juggleranimation/Group/Main/DeformationSystem/Root_M/BackA_M/BackB_M/Chest_M/Neck_M/NeckPart1_M/NeckPart1_M_tangentConstraint1").collider.isTrigger=false;
				GameObject.Find ("juggleranimation").SendMessage ("start_headlook");
			}
			break;
		}

	}


	/// <summary>
	/// Same state machine as Update for the female model, using womenAnimation's clips instead of
	/// the default ones; state, timer and the collision flag are shared with the default path.
	/// IDLE, srft_UP and srft_DOWN still use this object's own Animation component.
	/// </summary>
	public void forFemaleCharacter(){

		switch (state) {
			
		// Plays R_Handdown rather than rh_dn_2 and moves to rh_DOWN after the same 1 s wait as the
		// default Start case.
		case pstate.Start :
			Debug.Log ("!!!! kuttay k mu waliii in start");
			relativewaypoint = GameObject.Find ("a1_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 140 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 220){
				if (womenAnimation.IsPlaying("R_Handup")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			
			if (womenAnimation.IsPlaying ("R_Handup") == false) {
				timer += Time.deltaTime;
				if (timer > 1 || is_collide_with_football==true) {
					state = pstate.rh_DOWN;
					timer = 0;
					womenAnimation.Play ("R_Handdown");
					is_collide_with_football=false;
				}
			}
			
			break;
			
		case pstate.IDLE :
			
			// Idle looping uses this object's own Animation component and its fdef clip, not
			// womenAnimation.
			if(!animation.IsPlaying ("fdef"))
				animation.CrossFade ("fdef");

			GameObject.Find ("juggleranimation").SendMessage ("start_headlook");
			is_collide_with_football=false;
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*50, 0);
			break;
			
		case pstate.rh_UP :
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a1_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 140 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 220){
				if (womenAnimation.IsPlaying("R_Handup")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
				
			Debug.Log ("!!!! kuttay k mu waliii in rh_UP");
			if (womenAnimation.IsPlaying ("R_Handup") == false) {
				timer += Time.deltaTime;
				if (timer > 0.5 || is_collide_with_football==true) {
					state = pstate.rh_DOWN;
					timer = 0;
					womenAnimation.Play ("R_Handdown");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.rh_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (womenAnimation.IsPlaying ("R_Handdown") == false) {
				state = pstate.IDLE;
			}
			break;
			
		case pstate.lh_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a1_left").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 140 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 220){
				if (womenAnimation.IsPlaying("L_handup")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			if (womenAnimation.IsPlaying ("L_handup") == false) {
				timer += Time.deltaTime;
				if (timer > 0.5 || is_collide_with_football==true) {
					state = pstate.lh_DOWN;
					timer = 0;
					womenAnimation.Play ("L_handdown");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.lh_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (womenAnimation.IsPlaying ("L_handdown") == false) {
				state = pstate.IDLE;
			}
			break;
			
		// Like the default rs_UP but with head_down and head_up, ending in hd_DOWN.
		case pstate.rs_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a1_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 160 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 200){
				if (womenAnimation.IsPlaying("head_down")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			if (womenAnimation.IsPlaying ("head_down") == false) {
				timer += Time.deltaTime;
				if (timer > 0.4 || is_collide_with_football==true) {
					state = pstate.hd_DOWN;
					timer = 0;
					womenAnimation.Play ("head_up");
					is_collide_with_football=false;
				}
			}
			break;
			
		// rs_DOWN and ls_DOWN here wait on head_up, but rs_UP and ls_UP move to hd_DOWN, so these
		// run only after a write to state from elsewhere.
		case pstate.rs_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (womenAnimation.IsPlaying ("head_up") == false) {
				state = pstate.IDLE;
			}
			break;
			
		case pstate.ls_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a1_left").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 140 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 220){
				if (womenAnimation.IsPlaying("head_down")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			if (womenAnimation.IsPlaying ("head_down") == false) {
				timer += Time.deltaTime;
				if (timer > 0.4 || is_collide_with_football==true) {
					state = pstate.hd_DOWN;
					timer = 0;
					womenAnimation.Play ("head_up");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.ls_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (womenAnimation.IsPlaying ("head_up") == false) {
				state = pstate.IDLE;
			}
			break;
			
		case pstate.rlg_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a2_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 160 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 200){
				if(womenAnimation.IsPlaying ("R_Th_up")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			
			if (womenAnimation.IsPlaying ("R_Th_up") == false) {
				timer += Time.deltaTime;
				if (timer > 0.3f || is_collide_with_football==true) {
					state = pstate.rlg_DOWN;
					timer = 0;
					womenAnimation.Play ("R_Th_down");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.rlg_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (womenAnimation.IsPlaying ("R_Th_down") == false) {
				state = pstate.IDLE;
			}
			break;
			
		case pstate.llg_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a2_left").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 160 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 200){
				if(womenAnimation.IsPlaying ("L_Th_Up")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			
			
			if (womenAnimation.IsPlaying ("L_Th_Up") == false) {
				timer += Time.deltaTime;
				if (timer > 0.3f || is_collide_with_football==true) {
					state = pstate.llg_DOWN;
					timer = 0;
					womenAnimation.Play ("L_Th_Down");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.llg_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (womenAnimation.IsPlaying ("L_Th_Down") == false) {
				state = pstate.IDLE;
			}
			break;
			
		case pstate.rft_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a3_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 120 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 240){
				if(womenAnimation.IsPlaying ("Rft_up")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*10, 0);
				}
			}
			
			
			if (womenAnimation.IsPlaying ("Rft_up") == false) {
				timer += Time.deltaTime;
				if (timer > 0.5f || is_collide_with_football==true) {
					state = pstate.rft_DOWN;
					timer = 0;
					womenAnimation.Play ("Rft_down");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.rft_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (womenAnimation.IsPlaying ("Rft_down") == false) {
				state = pstate.IDLE;
			}
			break;
			
		// Uses this object's own Animation component and the srft clips rather than
		// womenAnimation, so this step runs the same clips as the default path.
		case pstate.srft_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a2_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 120 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 240){
				if(animation.IsPlaying ("srft_up")){
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*5, 0);
				}
			}
			
			
			if (animation.IsPlaying ("srft_up") == false) {
				animation.Play ("srft_dn");
				state = pstate.srft_DOWN;
			}
			break;
			
		case pstate.srft_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			if (animation.IsPlaying ("srft_dn") == false) {
				state = pstate.IDLE;
			}
			break;
			
		case pstate.lft_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a3_left").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 120 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 240){
				if(womenAnimation.IsPlaying ("lft_up")){
					// Gain 20, double the other foot cases: an angle of 0.5 turns 10 degrees per
					// frame.
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*20, 0);
				}
			}


			if (womenAnimation.IsPlaying ("lft_up") == false) {
				timer += Time.deltaTime;
				if (timer > 0.5f || is_collide_with_football==true) {
					state = pstate.lft_DOWN;
					timer = 0;
					womenAnimation.Play ("lft_down");
					is_collide_with_football=false;
				}
			}
			break;
			
		case pstate.lft_DOWN:
			relativewaypoint = GameObject.Find ("a1_centre").transform.InverseTransformPoint (GameObject.Find("a1_front_centre").transform.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			GameObject.Find ("juggleranimation").transform.Rotate (0, angle*5, 0);
			Debug.Log("########### left foot down "+angle);
			if (womenAnimation.IsPlaying ("lft_down") == false) {
				state = pstate.IDLE;
			}
			break;
			
		case pstate.hd_UP:
			//This code rotates player by relative waypoint
			relativewaypoint = GameObject.Find ("a4_right").transform.InverseTransformPoint (football.position);
			angle = relativewaypoint.x / relativewaypoint.magnitude;
			if(GameObject.Find ("juggleranimation").transform.eulerAngles.y > 140 && GameObject.Find ("juggleranimation").transform.eulerAngles.y < 220){
				if(womenAnimation.IsPlaying("head_down")){
					// Gain 50 makes this head correction five times the default path's: an angle
					// of 0.2 turns 10 degrees per frame.
					GameObject.Find ("juggleranimation").transform.Rotate(0, angle*50, 0);
				}
			}
			if (womenAnimation.IsPlaying ("head_down") == false) {
				timer += Time.deltaTime;
				if (timer > 0.4 || is_collide_with_football==true) {
					state = pstate.hd_DOWN;
					timer = 0;
					womenAnimation.Play ("head_up");
					is_collide_with_football=false;
				}
			}
			
			break;
			
		// Ends the head cycle without changing the neck collider, unlike the default hd_DOWN; only
		// head look is restarted.
		case pstate.hd_DOWN:
			if (womenAnimation.IsPlaying ("head_up") == false) {
				state = pstate.IDLE;
				GameObject.Find("juggleranimation").SendMessage ("start_headlook");
			}
			break;
		}

	}
}
