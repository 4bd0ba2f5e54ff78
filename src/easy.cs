using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using SA.Common.Pattern;

public class easy : MonoBehaviour
{

	public static easy me { get; private set; }
	
	public AudioClip[] sonclip;
	public bool ready;
	public AudioSource son;
	public EasyFontTextMesh txtinfo;
	
	public EasyFontTextMesh txtscore;
	public GameObject Target;
	public int score;
	public RootMotion.FinalIK.AimIK vise;
	public GameObject Player;
	public float looklerp;
	public GameObject[] spawn;
	public AnimationManager[] obj_monster;

	public bool end;
	public float reachTime;

	public bool Jump;
	public bool Crouch;
	public bool Shoot;
	//joystick
	public Vector2 move_player;
	public Vector2 move_cam;

	// just to have a reference on the animator
	public Animator meca;
	public bool onetime ;
		public GameObject Fleche;
	public GameObject ShootPos;
	public GameObject[] animaux;
	public GameObject[] StartPos;
	public GameObject[] prefab;
	public Texture2D[] texture;
	public AmplifyColorEffect ampli;
	public float[] ampli_pow;
	public GameObject menu_game;
	public GameObject menu_end;
	public EasyFontTextMesh txt_fin_score;
	public EasyFontTextMesh txt_fin_best;
	public bool canshoot;
	public tsg_PropulsionPhysics prop;
	public float angle;
	public AudioSource sonhit;
	public GameObject basic_Target;


	void Awake(){
		// The last instance to wake becomes the shared instance. With two in a scene, the earlier
		// one is no longer reachable through me.
		me = this;
	}





	/// <summary>
	/// Sets end to true for the one-second ready prompt so finish ignores early calls. ready then
	/// opens input and end clears. The round lasts 60 s after the prompt, 61 s from scene start.
	/// </summary>
	IEnumerator Start()
	{
		// Requested at scene start so the interstitial has the whole round to load before finish
		// shows it.
		Singleton<AndroidAdMobController>.Instance.LoadInterstitialAd();
		end = true;
		txtinfo.Text="Ready";
		yield return new WaitForSeconds(1f);
		txtinfo.Text="";
		ready = true;
		end=false;
		yield return new WaitForSeconds(60f);
		// Started by name, so StopCoroutine("finish") can cancel it.
		StartCoroutine("finish");

	}
	public bool finish_ready;
	public bool twoplayer;
	/// <summary>
	/// Ends the round exactly once. The end flag blocks a second run and also blocks any call made
	/// during the ready prompt, when Start holds end true.
	/// </summary>
	IEnumerator finish(){
		if (!end){
			
			end=true;
			menu_game.SetActive(false);
			yield return new WaitForSeconds(1f);
			menu_end.SetActive(true);
			int inlevel = GameManager.me.inlevel;
			// The best score for the current level is only replaced when this round beats it. An
			// equal score leaves it unchanged.
			if (GameManager.me.lvl[inlevel]<score){
				GameManager.me.lvl[inlevel]=score;
			}
			// Coins grow by the full round score every round, whether or not it is a new best.
			GameManager.me.money+=score;
			txt_fin_score.Text="Score: "+score.ToString();
			txt_fin_best.Text="Best: " + GameManager.me.lvl[inlevel].ToString();
			// The short waits let the result screen appear before the interstitial covers it. The
			// ad is shown before saving progress.
			yield return new WaitForSeconds(.25f);
			Singleton<AndroidAdMobController>.Instance.ShowInterstitialAd();
			yield return new WaitForSeconds(.25f);
			GameManager.me.saveProgress();
			// Set last, after saving, so retry and back taps cannot reload the scene before the
			// best score and coins are stored.
			finish_ready=true;
		}

	}
	
	// Update is called once per frame
	void Update()
	{
		// Refreshed every frame, so any change to score shows on the next frame.
		txtscore.Text=score.ToString();

		
	}
	
	public void Playerhit(){
		sonhit.Play();
		meca.Play("Base Layer.hit");
	}
	
	/// <summary>
	/// Fires 0.1 s after being started. If canshoot is false, the aim IK and the propulsion target
	/// are both pointed at basic_Target first. In that case the arrow takes ShootPos's own
	/// rotation.
	/// </summary>
	IEnumerator create_fleche(){
			yield return new WaitForSeconds(.1f);
			if (canshoot){
				Debug.Log("TRUE");
				Quaternion rot = Quaternion.LookRotation(Target.transform.position - ShootPos.transform.position);
				Instantiate(Fleche,ShootPos.transform.position,rot);
			}else{
				Debug.Log("FALSE");
				Target = basic_Target;
				vise.solver.target = Target.transform;
				prop.target = Target.transform;
				Instantiate(Fleche,ShootPos.transform.position,ShootPos.transform.rotation);

			}
			yield return new WaitForSeconds(.5f);
	}
	/// <summary>
	/// Clears the info text after 0.5 s. If a second call overlaps, the first call's clear can
	/// blank the newer message early.
	/// </summary>
	IEnumerator texto(string tt){
		txtinfo.Text=tt;
		yield return new WaitForSeconds(.5f);
		txtinfo.Text="";

	}

	
	
	
	void fall(){
		TweenParms parms = new TweenParms();
		// The final argument makes the offset relative, so the transform moves 1.3 units down from
		// wherever it currently is.
		parms.Prop("position", new Vector3(0,-1.3f, 0), true);
		parms.Ease(EaseType.EaseInOutBounce);
		parms.Loops(1, LoopType.Yoyo);
		HOTween.To(transform, 0.25f, parms);
		
		
		
	}
	

	#region Gesture events
	
	
	
	/// <summary>
	/// Raises the cancel event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_Cancel(Gesture gesture){
	}
	
	void On_TouchStart(Gesture gesture){
	}

	/// <summary>
	/// Must be run through StartCoroutine. Called as a plain method, none of the body runs and no
	/// points are added.
	/// </summary>
	public IEnumerator bonus(GameObject o){
		int bonus=0;
		// last_time of 0 marks "no hit yet". It is set on the first hit and never reset within the
		// scene, because a retry reloads the scene.
		if (last_time!=0){
			bonus = Mathf.FloorToInt(Time.time - last_time);
		}
		last_time=Time.time;
		// First hit of the round has no earlier hit, so the elapsed time stays 0 and pays the full
		// 10x. Otherwise a hit 2.7 s after the last one floors to 2 and pays 8x (800 points). Any
		// gap of 9 s or more pays the 1x minimum (100 points).
		bonus = Mathf.Clamp(10-bonus,1,10);
		
		// The hit object is hidden for 5 s and then shown again. It only scores once per visit,
		// since a hidden object cannot be hit. Points are added before the wait, so the score
		// shows at once.
		o.SetActive(false);
		son.Play();
		score+=100*bonus;
		yield return new WaitForSeconds(5f);
		o.SetActive(true);
	}
	public float last_time=0;
	/// <summary>
	/// Raises the touch down event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_TouchDown(Gesture gesture){
		
		// Retry and back are recognised by the picked object's name. Both are ignored until
		// finish_ready, so taps on the result menu do nothing while it is still fading in and
		// saving.
		if ( gesture.pickObject != null){
		if (gesture.pickObject.name=="retry"){
			if (finish_ready){
				// Reloading the active scene restarts the round from a fresh Start, with score,
				// last_time and all flags back at their defaults.
				Application.LoadLevel(Application.loadedLevelName);
			}
			
		}else if (gesture.pickObject.name=="back" ){
			if (finish_ready){
				Application.LoadLevel("Menu");
			}
			
		}
		}
		
		
		
		
		
		if (ready)
		{
			
			// A touch exactly on the screen's centre column matches neither half.
			if (Screen.width / 2 > gesture.position.x)
			{
				
			}else if (Screen.width / 2 < gesture.position.x)
			{
				
				
				
				
			}
		}
		
	}
	
	void playsound()
	{
		// Never cuts off a clip already playing. A call while sound is playing is dropped, not
		// queued.
		if (!son.isPlaying)
		{
			// The int overload of Random.Range excludes the upper bound, so every index is valid.
			// An empty array gives index 0 and fails.
			son.clip = sonclip[Random.Range(0, sonclip.Length)];
			son.Play();
		}


	}
	
	#endregion
	
	#region Button Event
	/// <summary>
	/// Raises the button down event.
	/// </summary>
	/// <param name="buttonName">Button name.</param>
	void On_ButtonDown(string buttonName){
		
		// Flags mirror the held state of each button. They are set on down and cleared on up;
		// other names are ignored.
		switch(buttonName){
		case "Jump" : 
			Jump =true;
			break;
		case "Crouch" : 
			Crouch = true;
			break;
		case "Shoot" : 
			Shoot = true;
			break;
			
		}
		
	}
	
	/// <summary>
	/// Raises the button press event.
	/// </summary>
	/// <param name="buttonName">Button name.</param>
	void On_ButtonPress(string buttonName){
	}
	
	/// <summary>
	/// Raises the button up event.
	/// </summary>
	/// <param name="buttonName">Button name.</param>
	void On_ButtonUp(string buttonName){
		switch(buttonName){
		case "Jump" : 
			Jump =false;
			break;
		case "Crouch" : 
			Crouch = false;
			break;
		case "Shoot" : 
			Shoot = false;
			break;
			
		}
	}
	
	#endregion
	
	#region Joystick event
	
	/// <summary>
	/// Raises the joystick double tap event.
	/// </summary>
	/// <param name="move">Move.</param>
	void On_JoystickDoubleTap(MovingJoystick move){
		
	}
	
	/// <summary>
	/// Raises the joystick tap event.
	/// </summary>
	/// <param name="move">Move.</param>
	void On_JoystickTap(MovingJoystick move){
		
	}
	
	/// <summary>
	/// Raises the joystick touch up event.
	/// </summary>
	/// <param name="move">Move.</param>
	void On_JoystickTouchUp(MovingJoystick move){
		
	}
	
	/// <summary>
	/// Raises the joystick move end event.
	/// </summary>
	/// <param name="move">Move.</param>
	void On_JoystickMoveEnd(MovingJoystick move){
		
		if (move.joystickName == "Move")
		{
			// Zeroed on release so the player stops instead of keeping the last stick deflection.
			move_player = Vector2.zero;
		}
		else if (move.joystickName == "Look")
		{
			move_cam = Vector2.zero;
		}
	}
	
	/// <summary>
	/// Raises the joystick move event.
	/// </summary>
	/// <param name="move">Move.</param>
	void On_JoystickMove(MovingJoystick move){
		
		if (move.joystickName == "Move")
		{	
		
			move_player = move.joystickAxis*1;
			
		}
		if (move.joystickName == "Look")
		{
			move_cam = move.joystickAxis*1;
			
		}
		
	}
	
	/// <summary>
	/// Raises the joystick move start event.
	/// </summary>
	/// <param name="move">Move.</param>
	void On_JoystickMoveStart(MovingJoystick move){
		
	}
	
	/// <summary>
	/// Raises the joystick touch start event.
	/// </summary>
	/// <param name="move">Move.</param>
	void On_JoystickTouchStart(MovingJoystick move){
	}
	
	
	#endregion
	void readybis()
	{
		ready = true;
	}
	
	
	#region Gesture events
	
	
	
	/// <summary>
	/// Raises the touch up event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_TouchUp(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the simple tap event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_SimpleTap(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the DoubleTap event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_DoubleTap(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the LongTapStart event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_LongTapStart(Gesture gesture){
		
	}
	
	/// <summary>
	/// Raises the LongTap event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_LongTap(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the LongTapEnd event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_LongTapEnd(Gesture gesture){
	}
	/// <summary>
	/// Raises the drag start event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_DragStart(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the drag event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_Drag(Gesture gesture){
		
	}
	
	/// <summary>
	/// Raises the drag end event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_DragEnd(Gesture gesture){
		
	}
	
	/// <summary>
	/// Raises the swipe start event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_SwipeStart(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the swipe event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_Swipe(Gesture gesture){
		if (ready)
		{
		// In single-player mode a swipe is read for the whole screen. In two-player mode each half
		// of the screen is read separately.
		if (twoplayer==false){
				// The swipe direction is compared by its enum name as a string.
				if (gesture.swipe.ToString() == "Left")
				{
					
				}
				if (gesture.swipe.ToString() == "Right")
				{
					
				}
				if (gesture.swipe.ToString() == "Up")
				{
					
				}
				if (gesture.swipe.ToString() == "Down")
				{
					
				}
				
			
			
			}else{
			
			if (Screen.width / 2 > gesture.position.x)
			{
				
			if (gesture.swipe.ToString() == "Left")
				{
					
				}
				if (gesture.swipe.ToString() == "Right")
				{
					
				}
				if (gesture.swipe.ToString() == "Up")
				{
					
				}
				if (gesture.swipe.ToString() == "Down")
				{
					
				}
				
			}else if (Screen.width / 2 < gesture.position.x)
			{
				
				
				if (gesture.swipe.ToString() == "Left")
				{
					
				}
				if (gesture.swipe.ToString() == "Right")
				{
					
				}
				if (gesture.swipe.ToString() == "Up" )
				{
					
				}
				if (gesture.swipe.ToString() == "Down" )
				{
					
				}
			}
			}
		}
		
	}
	
	/// <summary>
	/// Raises the swipe end event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_SwipeEnd(Gesture gesture){
	}
	
	void On_TouchStart2Fingers(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the two fingers touch down event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_TouchDown2Fingers(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the two fingers touch up event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_TouchUp2Fingers(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the two fingers simple tap event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_SimpleTap2Fingers(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the two fingers double tap event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_DoubleTap2Fingers(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the two fingers long tap start event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_LongTapStart2Fingers(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the two fingers long tap event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_LongTap2Fingers(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the two fingers long tap end event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_LongTapEnd2Fingers(Gesture gesture){
	}
	
	
	/// <summary>
	/// Raises the twist event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_Twist(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the twist end event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_TwistEnd(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the pinch in event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_PinchIn(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the pinch out event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_PinchOut(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the pinch end event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_PinchEnd(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the drag start event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_DragStart2Fingers(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the drag event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_Drag2Fingers(Gesture gesture){
		
	}
	
	/// <summary>
	/// Raises the drag end event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_DragEnd2Fingers(Gesture gesture){
		
	}
	
	/// <summary>
	/// Raises the swipe start event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_SwipeStart2Fingers(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the swipe event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_Swipe2Fingers(Gesture gesture){
	}
	
	/// <summary>
	/// Raises the swipe end event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void On_SwipeEnd2Fingers(Gesture gesture){
	}
	#endregion
	
	
	
	#region Company
	/// <summary>
	/// Returns the nearest object within 1000 units of pos. It returns null for an empty array or
	/// when nothing is that close. On equal distances the earlier element wins because the
	/// comparison is strict.
	/// </summary>
	public GameObject proche(GameObject[] arrayPlayers, Vector3 pos){
		GameObject closest= null;
		float closestDistance = 1000;
		
		foreach (GameObject potentialTarget in arrayPlayers) {

			float distance = Vector3.Distance(potentialTarget.transform.position,pos);
			if (distance < closestDistance) 
			{
				closestDistance = distance;
				closest = potentialTarget;
			}
			
		}
		return closest;
	}
	
	/// <summary>
	/// Picks a uniform point inside the world-space XZ extent of the area's BoxCollider. Height is
	/// always 0, whatever the area's own height.
	/// </summary>
	public Vector3 randompos(GameObject area){
		float minX = area.GetComponent<BoxCollider>().bounds.min.x;		float maxX = area.GetComponent<BoxCollider>().bounds.max.x;
		float minZ = area.GetComponent<BoxCollider>().bounds.min.z;		float maxZ = area.GetComponent<BoxCollider>().bounds.max.z;
		float x = Random.Range(minX,maxX);
		float z = Random.Range(minZ,maxZ);
		return new Vector3(x,0,z);
	}
	#endregion
	
	#region subscribe events
	
	/// <summary>
	/// EasyTouch, EasyButton and EasyJoystick events are static. Every handler added here must be
	/// removed again, or a destroyed controller keeps receiving input.
	/// </summary>
	void OnEnable(){
		EasyTouch.On_Cancel += On_Cancel;	
		
		EasyTouch.On_TouchStart += On_TouchStart;
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;
		
		EasyTouch.On_SimpleTap += On_SimpleTap;		
		EasyTouch.On_DoubleTap += On_DoubleTap;
		EasyTouch.On_LongTapStart += On_LongTapStart;
		EasyTouch.On_LongTap += On_LongTap;
		EasyTouch.On_LongTapEnd += On_LongTapEnd;
		
		EasyTouch.On_DragStart += On_DragStart;
		EasyTouch.On_Drag += On_Drag;
		EasyTouch.On_DragEnd += On_DragEnd;
		EasyTouch.On_SwipeStart += On_SwipeStart;
		EasyTouch.On_Swipe += On_Swipe;
		EasyTouch.On_SwipeEnd += On_SwipeEnd;
		
		EasyTouch.On_TouchStart2Fingers += On_TouchStart2Fingers;		
		EasyTouch.On_TouchDown2Fingers += On_TouchDown2Fingers;
		EasyTouch.On_TouchUp2Fingers += On_TouchUp2Fingers;
		
		EasyTouch.On_SimpleTap2Fingers += On_SimpleTap2Fingers;		
		EasyTouch.On_DoubleTap2Fingers += On_DoubleTap2Fingers;
		EasyTouch.On_LongTapStart2Fingers += On_LongTapStart2Fingers;
		EasyTouch.On_LongTap2Fingers += On_LongTap2Fingers;
		EasyTouch.On_LongTapEnd2Fingers += On_LongTapEnd2Fingers;
		
		EasyTouch.On_Twist += On_Twist;
		EasyTouch.On_TwistEnd += On_TwistEnd;
		
		EasyTouch.On_PinchIn += On_PinchIn;
		EasyTouch.On_PinchOut += On_PinchOut;
		EasyTouch.On_PinchEnd += On_PinchEnd;
		
		EasyTouch.On_DragStart2Fingers += On_DragStart2Fingers;
		EasyTouch.On_Drag2Fingers += On_Drag2Fingers;
		EasyTouch.On_DragEnd2Fingers += On_DragEnd2Fingers;
		EasyTouch.On_SwipeStart2Fingers += On_SwipeStart2Fingers;
		EasyTouch.On_Swipe2Fingers += On_Swipe2Fingers;
		EasyTouch.On_SwipeEnd2Fingers += On_SwipeEnd2Fingers;
		
		// Button Event
		EasyButton.On_ButtonUp += On_ButtonUp;
		EasyButton.On_ButtonDown += On_ButtonDown;
		EasyButton.On_ButtonPress += On_ButtonPress;
		
		// Joystick Event
		EasyJoystick.On_JoystickMoveStart += On_JoystickMoveStart;
		EasyJoystick.On_JoystickMove += On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
		EasyJoystick.On_JoystickTouchStart += On_JoystickTouchStart;
		EasyJoystick.On_JoystickTouchUp += On_JoystickTouchUp;
		EasyJoystick.On_JoystickTap += On_JoystickTap;
		EasyJoystick.On_JoystickDoubleTap += On_JoystickDoubleTap;
	}
	
	/// <summary>
	/// Removing a handler that is not subscribed does nothing. So running both OnDisable and
	/// OnDestroy is harmless.
	/// </summary>
	void OnDisable()
	{		
		EasyJoystick.On_JoystickTouchStart -= On_JoystickTouchStart;
		EasyJoystick.On_JoystickMoveStart -= On_JoystickMoveStart;
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
		EasyJoystick.On_JoystickTouchUp -= On_JoystickTouchUp;
		EasyJoystick.On_JoystickTap -= On_JoystickTap;
		EasyJoystick.On_JoystickDoubleTap -= On_JoystickDoubleTap;
		
		
		EasyTouch.On_Cancel -= On_Cancel;	
		
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
		
		EasyTouch.On_SimpleTap -= On_SimpleTap;		
		EasyTouch.On_DoubleTap -= On_DoubleTap;
		EasyTouch.On_LongTapStart -= On_LongTapStart;
		EasyTouch.On_LongTap -= On_LongTap;
		EasyTouch.On_LongTapEnd -= On_LongTapEnd;
		
		EasyTouch.On_DragStart -= On_DragStart;
		EasyTouch.On_Drag -= On_Drag;
		EasyTouch.On_DragEnd -= On_DragEnd;
		EasyTouch.On_SwipeStart -= On_SwipeStart;
		EasyTouch.On_Swipe -= On_Swipe;
		EasyTouch.On_SwipeEnd -= On_SwipeEnd;
		
		EasyTouch.On_TouchStart2Fingers -= On_TouchStart2Fingers;		
		EasyTouch.On_TouchDown2Fingers -= On_TouchDown2Fingers;
		EasyTouch.On_TouchUp2Fingers -= On_TouchUp2Fingers;
		
		EasyTouch.On_SimpleTap2Fingers -= On_SimpleTap2Fingers;		
		EasyTouch.On_DoubleTap2Fingers -= On_DoubleTap2Fingers;
		EasyTouch.On_LongTapStart2Fingers -= On_LongTapStart2Fingers;
		EasyTouch.On_LongTap2Fingers -= On_LongTap2Fingers;
		EasyTouch.On_LongTapEnd2Fingers -= On_LongTapEnd2Fingers;
		
		EasyTouch.On_Twist -= On_Twist;
		EasyTouch.On_TwistEnd -= On_TwistEnd;
		EasyTouch.On_PinchIn -= On_PinchIn;
		EasyTouch.On_PinchOut -= On_PinchOut;
		EasyTouch.On_PinchEnd -= On_PinchEnd;
		
		EasyTouch.On_DragStart2Fingers -= On_DragStart2Fingers;
		EasyTouch.On_Drag2Fingers -= On_Drag2Fingers;
		EasyTouch.On_DragEnd2Fingers -= On_DragEnd2Fingers;
		EasyTouch.On_SwipeStart2Fingers -= On_SwipeStart2Fingers;
		EasyTouch.On_Swipe2Fingers -= On_Swipe2Fingers;
		EasyTouch.On_SwipeEnd2Fingers -= On_SwipeEnd2Fingers;
		
		// Button Event
		EasyButton.On_ButtonUp -= On_ButtonUp;
		EasyButton.On_ButtonDown -= On_ButtonDown;
		EasyButton.On_ButtonPress -= On_ButtonPress;
	}
	
	
	void OnDestroy(){
		EasyJoystick.On_JoystickTouchStart -= On_JoystickTouchStart;
		EasyJoystick.On_JoystickMoveStart -= On_JoystickMoveStart;
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
		EasyJoystick.On_JoystickTouchUp -= On_JoystickTouchUp;
		EasyJoystick.On_JoystickTap -= On_JoystickTap;
		EasyJoystick.On_JoystickDoubleTap -= On_JoystickDoubleTap;
		
		
		EasyTouch.On_Cancel -= On_Cancel;	
		
		EasyTouch.On_TouchStart -= On_TouchStart;
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
		
		EasyTouch.On_SimpleTap -= On_SimpleTap;		
		EasyTouch.On_DoubleTap -= On_DoubleTap;
		EasyTouch.On_LongTapStart -= On_LongTapStart;
		EasyTouch.On_LongTap -= On_LongTap;
		EasyTouch.On_LongTapEnd -= On_LongTapEnd;
		
		EasyTouch.On_DragStart -= On_DragStart;
		EasyTouch.On_Drag -= On_Drag;
		EasyTouch.On_DragEnd -= On_DragEnd;
		EasyTouch.On_SwipeStart -= On_SwipeStart;
		EasyTouch.On_Swipe -= On_Swipe;
		EasyTouch.On_SwipeEnd -= On_SwipeEnd;
		
		EasyTouch.On_TouchStart2Fingers -= On_TouchStart2Fingers;		
		EasyTouch.On_TouchDown2Fingers -= On_TouchDown2Fingers;
		EasyTouch.On_TouchUp2Fingers -= On_TouchUp2Fingers;
		
		EasyTouch.On_SimpleTap2Fingers -= On_SimpleTap2Fingers;		
		EasyTouch.On_DoubleTap2Fingers -= On_DoubleTap2Fingers;
		EasyTouch.On_LongTapStart2Fingers -= On_LongTapStart2Fingers;
		EasyTouch.On_LongTap2Fingers -= On_LongTap2Fingers;
		EasyTouch.On_LongTapEnd2Fingers -= On_LongTapEnd2Fingers;
		
		EasyTouch.On_Twist -= On_Twist;
		EasyTouch.On_TwistEnd -= On_TwistEnd;
		EasyTouch.On_PinchIn -= On_PinchIn;
		EasyTouch.On_PinchOut -= On_PinchOut;
		EasyTouch.On_PinchEnd -= On_PinchEnd;
		
		EasyTouch.On_DragStart2Fingers -= On_DragStart2Fingers;
		EasyTouch.On_Drag2Fingers -= On_Drag2Fingers;
		EasyTouch.On_DragEnd2Fingers -= On_DragEnd2Fingers;
		EasyTouch.On_SwipeStart2Fingers -= On_SwipeStart2Fingers;
		EasyTouch.On_Swipe2Fingers -= On_Swipe2Fingers;
		EasyTouch.On_SwipeEnd2Fingers -= On_SwipeEnd2Fingers;
		
		// Button Event
		EasyButton.On_ButtonUp -= On_ButtonUp;
		EasyButton.On_ButtonDown -= On_ButtonDown;
		EasyButton.On_ButtonPress -= On_ButtonPress;
	}
	
	#endregion
}
