/*
 * Drives the player's vehicle on top of JCar. Awake finds the scene's HUD, menu and effect
 * objects, hides them, and reads the level number from the scene name. Each Update copies static
 * input flags from the touch scripts, turns them into steering and throttle for HandleMotor, and
 * handles landing, skipping and level completion. Results pass through public static fields such
 * as levelfail, levelcomplete, camview, paused and sceen. An obstacle hit freezes the car and ends
 * in LevelFail, and reaching the goal starts a coroutine that loads WinLevel. OnGUI shows the HUD
 * and gives physics back once waypoints.islanded is set.
 */
using UnityEngine;
using System.Collections;

public class JControlledCar : JCar {
	bool isaccelarate;
	bool isbrake;
	float steeringangle;

	bool isreverse;
	public static bool levelfail; //to check whether the level is fail
	public static bool levelcomplete; //to check whether the level is complete
	string Gearvalue;
	/// <summary>
	/// Camera mode number: set to 1 in Awake, forced to 3 on completion or a crash, and cycled
	/// through 2 to 4 by the camera button in OnGUI.
	/// </summary>
	public static int camview = 0;
	bool ispark;
	public static bool paused;

	//driver position
	GameObject driver;

	//finding the Gameobject
	GameObject Airbus;

	public bool automatic = true;
	/// <summary>
	/// Automatic shifting thresholds in RPM, used by the GearShift block in Update.
	/// </summary>
	public float shiftDownRPM = 1500;
	public float shiftUpRPM = 2700;

	public static Vector3 drivepos;
	public static Quaternion driverrotation;
	public static float timeseconds;

	public static int currentlevel;
	public static string levelname;

	//pause screen
	GameObject pausebg;
	public static bool gamepause;

	//Start button
	public GUIStyle pauseStyle;
	GUITexture pausesymbol;
	Texture2D camsymbol;

	public Texture2D startBtn;
	GUIStyle startBtnStyle;
	Texture2D startBtnTex;
	Vector3 pausePos =new Vector3(0.21f,0.3f,1.0f);



	Texture2D crotate;
	Texture2D acrotate;

	/// <summary>
	/// Result code: 1 after LevelFail, 2 after wait, 3 after wait1. It is static, so the value is
	/// still set after Application.LoadLevel switches scenes.
	/// </summary>
	public static int sceen = 0;

	private static GameObject FailMenu;
	private GameObject Fail_Pop;
	
	public Texture[] PlaneTexture1;
	public Texture[] PlaneTexture2;
	public Texture[] PlaneTexture3;
	public Texture[] PlaneTexture4;
	public Texture[] PlaneTexture5;
	public Texture[] PlaneTexture6;
	public Texture[] PlaneTexture7;
	private Transform Pilot;

	public static GameObject HelpPop;
	
	GameObject light1;
	GameObject light2;
	GameObject crashsound;
	GameObject backfire;

	GUITexture tap; 
	string hello;
	public static bool skip;
	public static bool disableLoadDrag;


	GUITexture Time_Panel;

	GameObject DestinGreenAnim;
	GameObject DestinYelloAnim;
	
	bool Is_PlaneRotate;
	waypoints wayScript;
	
	GameObject dest;
	public static bool lvlcomplete;
	bool obsOnTruck;
	bool showStart;

	bool fronthit;
	bool backhit;
	GameObject frontwheel;
	GameObject backwheel;
	bool started;
	
	void Awake(){

		// Rotation stays frozen until Update sees the landed flag and frees it, except for the X
		// and Z axes.
		gameObject.rigidbody.freezeRotation =  true;
		levelfail = false;

		// GameObject.Find does not return inactive objects, so each object is found before it is
		// hidden. FailMenu is static so the static LevelFail can reach it.
		FailMenu = GameObject.Find("FailMenu");
		FailMenu.SetActive(false);
		skip = false;
		crashsound = GameObject.Find ("crashsound");
		crashsound.audio.Stop ();
		
		
		
		tap = GameObject.Find ("tap").guiTexture;
		// The skip overlay covers the whole screen, so any click or touch while it is active sets
		// skip in MovementControl.
		tap.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		
		camview = 1;
		pausesymbol = GameObject.Find ("pause").guiTexture;
		// Screen.width is an int, so the size uses integer division: a 1280-pixel-wide screen
		// gives a 51 by 51 pixel button.
		pausesymbol.pixelInset  = new Rect (0, 0, Screen.width/25, Screen.width/25);
		pausesymbol.gameObject.SetActive (false);
		Time_Panel = GameObject.Find ("Time_panel").guiTexture;
		Time_Panel.pixelInset  = new Rect (0, 0, Screen.width/18, Screen.width/18);
		Time_Panel.gameObject.SetActive (false);

		pausesymbol.transform.localScale    =    new Vector3(0.02f, 0.03f, 10.0f);


		pausebg = GameObject.Find ("pausescreen");
		pausebg.gameObject.SetActive(false);
		
		ispark = false;
		disableLoadDrag = false;
		paused = false;
		
		
		
		levelname = Application.loadedLevelName;
		// Reads the level number from everything after the fifth character of the scene name, so
		// "Level12" gives 12. int.Parse throws if that remainder is not a number.
		currentlevel = int.Parse(levelname.Substring(5));


		// The help popup is looked up only on levels 1, 8, 14 and 15; on other levels HelpPop
		// keeps whatever value it already had.
		if(currentlevel ==1 || currentlevel == 8 || currentlevel == 14 || currentlevel == 15)
		{
			HelpPop = GameObject.Find("helpPop");
			HelpPop.guiTexture.pixelInset = new Rect (0, 0, Screen.width/1.75f, Screen.width/7);
			iTween.MoveTo(HelpPop.gameObject,iTween.Hash("y",0.6f,"time",0.5,"delay",0.1,"easetype","easeOutQuint"));

		}


		light1 =GameObject.Find ("Spotlight");
		
		levelcomplete = false;

		lvlcomplete = false;


		
		camsymbol = Resources.Load ("CAM") as Texture2D;
		pausesymbol.texture = Resources.Load ("PAUSE BTNH") as Texture2D;
		
		backfire = GameObject.Find ("BackFire");
		backfire.gameObject.SetActive(false);


		DestinGreenAnim = GameObject.Find ("ParkGreen");
		DestinYelloAnim = GameObject.Find ("ParkYellow");
		dest = GameObject.Find ("Finish");
	}
	
	// Update is called once per frame
	void Update () {
		// Enable / disable automatic shifting by pressing the G key
		if (Input.GetKeyDown("page up") )
			ShiftUp();
		if (Input.GetKeyDown("page down") )
			ShiftDown();
		if (Input.GetKeyDown("g"))
			automatic = !automatic;
		
		// Switch between 2WD / 4WD by pressing the T key
		if (Input.GetKeyDown("t")) {
			// Each T press cycles the drive mode: Front to All, All to Back, Back to Front.
			switch(wheelDrive) {
			case JWheelType.Front: wheelDrive = JWheelType.All; break;
			case JWheelType.Back: wheelDrive = JWheelType.Front; break;
			case JWheelType.All: wheelDrive = JWheelType.Back; break;
			}
			// Clears motor and brake torque on every wheel before the next HandleMotor call
			// applies the new drive mode.
			foreach(JCar.WheelData wd in wheels) {
				WheelCollider wc = wd.col;
				wc.motorTorque = 0;
				wc.brakeTorque = 0;
			}

			
				
		}

		#region DriverPosition
		//driver position
		driver = GameObject.Find ("Driverposition");
		// Both objects are looked up by name every frame. The static drivepos comes from the
		// driver seat, but driverrotation comes from the truck.
		Airbus = GameObject.Find ("truck");
		
		Pilot = Airbus.GetComponent<Transform>();
		
		drivepos =driver.transform.position;
		driverrotation = Pilot.rotation;
		#endregion
		
		
		
		levelname = Application.loadedLevelName;

		#region CheckForWaypoints
		//checking for the waypointsScript to be true
		if(waypoints.islanded){
			rigidbody.useGravity=true;
			gameObject.rigidbody.freezeRotation= false;
			gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
			wayScript = GetComponent<waypoints>();
			wayScript.enabled = false;
			skip = false;
		}
		if(!waypoints.islanded){
			rigidbody.useGravity= false;
		}
		
		#endregion
		//Skip functionality
		if(skip){
			// A skip moves the car straight to the object named "w4" once, then clears the flag.
			transform.position= GameObject.Find("w4").transform.position;
			skip = false;
		}
		
		//checking for the light
		if(currentlevel ==2 || currentlevel == 7 || currentlevel == 11){
			light1.gameObject.SetActive(true);
		}else{
			light1.gameObject.SetActive(false);
		}
		
		#region WaypointScript
		// Level 80 forces the landed state unless the celebration flag lvlcomplete is already set.
		if(currentlevel == 80 && !lvlcomplete){
			rigidbody.useGravity=true;
			waypoints.islanded = true;
			wayScript = GetComponent<waypoints>();
			wayScript.enabled = false;
			
		}
		#endregion

		// reading input.
		#region ReadingInput
		//these control gets overtheir values from the multitouch script.
		isaccelarate = multitouch.accelG;
		isbrake = multitouch.deAccelG;
		steeringangle = steerworking.wheelAngle;
		isreverse = changetexture.swipegear;
		ispark = changetexture.park;

		//for search area function
		timeseconds = -newsmoothfollow.roundedRestSeconds;

		// Accelerating gives v = -11, or 5 with the reverse swipe. In automatic mode, v < 0 in
		// gear 1 shifts down to gear 0 and v > 0 in gear 0 shifts up. In gear 0 the sign is
		// flipped below, so the motor gets 11 in gear 0 and 5 in gear 1.
		float h = 0;
		float v = 0;

		if (isaccelarate) {
				if (isreverse) {
						v = 5;
				} else {
						v = -11;
				}
				rigidbody.drag = 0.5f;
		} else if (isbrake && v >= 0) {
				v = 0;
				rigidbody.drag = 2;
		}
		
		// Steering is clamped to ±100 and scaled by -1/80: an angle of 40 gives h = -0.5, and 100
		// gives -1.25, so h can go past ±1.
		h = -(Mathf.Clamp (steeringangle,-100,100) / 80.0f );
		//for pc controls
		if (checkForActive == null || checkForActive.active){
							if(Application.platform != RuntimePlatform.Android)
									h = Input.GetAxis ("Horizontal");
				}
		#endregion


				#region GearShift
				//gear shifting functionality
				if(automatic){
					if(CurrentGear == 1 && v < 0) {
						ShiftDown();
					} else if(CurrentGear == 0 && v > 0) {
						ShiftUp();
					} else if (MotorRPM > shiftUpRPM && v > 0) {
						ShiftUp();
					} else if (MotorRPM < shiftDownRPM && CurrentGear > 1) {
						ShiftDown();
					}
				}
				#endregion
		
		// If reverse, reverse everything
		if(automatic && CurrentGear == 0) {
			v = -v;
		}
		//car movement in all the other modes
		HandleMotor(h, v);
		
		
		
		// car control on pc
		if(Input.GetMouseButton(0)){
		
					// While the mouse button is held, MovementControl tests the pause and skip
					// areas every frame.
					MovementControl(Input.mousePosition);	
			}
		
		//checking for the complete level
		if(backcheck.isback && frontcheck.isfront){
			//complete the level
			if(currentlevel!=16){
				// The levelcomplete guard starts the coroutine only on the first such frame, while
				// velocity and drag are reset every frame. Level 16 uses wait1, so it ends with
				// sceen 3 instead of 2.
				if(!levelcomplete)
					StartCoroutine(wait(4f));
				levelcomplete = true;
				rigidbody.velocity = Vector3.zero;
				rigidbody.drag = 10;
				print ("Am Here");
				DestinGreenAnim.gameObject.SetActive(true);
				DestinYelloAnim.gameObject.SetActive(false);
			}else{
				if(!levelcomplete)
					StartCoroutine(wait1(4f));
				levelcomplete = true;
				print ("game clear");
				rigidbody.velocity = Vector3.zero;
				rigidbody.drag = 10;
				print ("No...Am Here");
			}
			
		}

		//functions for the wincelebration
		if (lvlcomplete) {
			rigidbody.useGravity = false;
			waypoints.islanded = false;
			wayScript = GetComponent<waypoints>();
			wayScript.enabled = true; //making the waypoints script to true
			//playing the celebration sequence.
			dest.collider.isTrigger = true;
			StartCoroutine(wait1(8f));
		}
		
		
		
		// After completion the HUD stays hidden, the camera is held in mode 3, and
		// newsmoothfollow.angle rises by one every frame.
		if (levelcomplete) {
			
			multitouch.controls.SetActive(false);
			pausesymbol.gameObject.SetActive (false);
			Time_Panel.gameObject.SetActive (false);
			camview = 3;
			
			newsmoothfollow.angle++;
			
		}
		
		// After a crash the angle falls by one every frame.
		if (Is_PlaneRotate) {

			newsmoothfollow.angle--;
			
			
		}

				
	}//end of update
	
	
	
	
				void OnCollisionEnter (Collision col)
				{
						// An obstacle is matched by its object name or by its tag.
						if (col.gameObject.name == "obstacle" || col.gameObject.tag =="obstacle") {
								crashsound.audio.Play ();
								// The backfire effect is placed on this car's collider that took
								// the hit, not on the obstacle.
								backfire.transform.position = col.contacts [0].thisCollider.transform.position;
								backfire.gameObject.SetActive (true);
								rigidbody.velocity = Vector3.zero;
								rigidbody.drag = 10;
								// The body becomes kinematic here. OnGUI will not clear that while
								// levelfail is true.
								rigidbody.isKinematic = true;

								StartCoroutine(wait2(0f));

								Handheld.Vibrate ();

								//change camview and reset of the level should work right after level is fail
								camview = 3;
								multitouch.controls.SetActive (false);
								pausesymbol.gameObject.SetActive (false);
								Time_Panel.gameObject.SetActive (false);
								Is_PlaneRotate = true;
								// Setting levelfail keeps OnGUI from showing the HUD again.
								levelfail = true;
						}

				
				
				}
				
	/// <summary>
	/// Static so it can be called without an instance. Clearing islanded turns off every
	/// landed-only branch in Update and OnGUI.
	/// </summary>
	public static void LevelFail()
	{
		sceen = 1;
		waypoints.islanded = false;
		
		disableLoadDrag = false;
		FailMenu.SetActive(true);

	}

	void MovementControl(Vector2 position)
		{
				//for pausing the level
								if (pausesymbol.GetScreenRect ().Contains (position) && pausesymbol.gameObject.activeInHierarchy) {
						//adding the pause screen
						pausebg.gameObject.SetActive (true);
						pausesymbol.gameObject.SetActive (false);
						Time_Panel.gameObject.SetActive(false);
						
						multitouch.controls.SetActive (false);
						
						paused = true;
						Time.timeScale = 0;
						if (AudioListener.volume != 0) {
								AudioListener.volume = 0;
						}


			
				}
				if (tap.GetScreenRect ().Contains (position) && tap.gameObject.activeInHierarchy) {
					// Update reads skip on its next frame and moves the car.
					skip = true;
					print ("skip" + skip);
					tap.gameObject.SetActive (false);
			}

		
				
	}

	IEnumerator wait2(float sec)
	{
		rigidbody.isKinematic = true;
		
		// With the zero delay from OnCollisionEnter, LevelFail still runs later, from the
		// coroutine rather than inside the collision callback.
		yield return new WaitForSeconds(sec);
		//FAIL	
		LevelFail();
		
		
	}

	IEnumerator wait(float sec)
	
	{
		yield return new WaitForSeconds (sec);
		
		//LEvel Complete
		
		sceen =2;
		Application.LoadLevel ("WinLevel");
	}

	IEnumerator wait1(float sec)
	
	{
		yield return new WaitForSeconds(sec);
		//Final LEvel Complete
		sceen =3;
		Application.LoadLevel ("WinLevel");

	}

	void OnGUI(){
				GUIStyle guiStyle = new GUIStyle();
				guiStyle.padding = new RectOffset(0,0,0,0);
				
				// GUI.Button is checked last, so the button is neither drawn nor clicked unless
				// the other conditions hold. Presses go 1 to 2 to 3 to 4, then back to 2.
				if (waypoints.islanded && newsmoothfollow.showbtns && !levelcomplete && !paused && GUI.Button (new Rect (Screen.width / 90, Screen.height / 25, Screen.width / 10, Screen.height / 10), camsymbol,guiStyle)) {
						if (camview < 4) {
								camview++;
						} else {
								camview = 2;
						}
			
				}

				// Runs on every OnGUI call, so the HUD keeps coming back while the car is landed
				// and the game is not paused, failed or complete.
				if (waypoints.islanded && !paused && !levelfail && !levelcomplete) {
						pausesymbol.gameObject.SetActive (true);
						Time_Panel.gameObject.SetActive (true);
						multitouch.controls.gameObject.SetActive (true);
			
				}

				// Physics control goes back to the player only once the car has landed and the
				// buttons are showing, and not after a crash.
				if (waypoints.islanded && newsmoothfollow.showbtns && !levelfail) {
					rigidbody.isKinematic = false;
					disableLoadDrag = true;
					showStart = false;
					started = true;
				}

		
	}
	
}
