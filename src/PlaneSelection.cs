/*
 * Runs a plane-picking screen built from seven display models indexed by PlaneNumber, plus
 * GUITexture buttons for next, previous, back, store, more games and three colours, and a
 * tap-to-pick raycast. Start sizes the GUI and tweens the current model and the buttons into view.
 * Half a second later it shows the info panel and lock for that model. On each mouse release,
 * Update first runs the button handler and then raycasts into the scene. If the hit model's unlock
 * count in PlayerPrefs is high enough, its name goes into the static PlaneName and the
 * LevelLoading scene loads.
 */
using UnityEngine;
using System.Collections;
using System;


public class PlaneSelection : MonoBehaviour {
	public GameObject Btn_Audio;
	public GUITexture Plane_Lock;
	
	public GUITexture Btn_Next;
	public GUITexture Btn_Prev;
	public GUITexture PS_Title;
	public GUITexture Btn_Store;
	public GUITexture Btn_MoreGames;
	public GUITexture Btn_Back;
	public GUITexture PS_Panel;
	public GUITexture PS_Panel2;
	
	public GameObject[] PlaneDisplay; 
	
	/// <summary>
	/// Index of the model on show, used for both PlaneDisplay and PlaneInfo; Next and Prev are
	/// hidden at the ends so it stays within 0 to 6.
	/// </summary>
	public int PlaneNumber = 0;
	public static string PlaneName;
	
	/// <summary>
	/// Seconds left before Tapped clears; set back to 1 each time it runs out.
	/// </summary>
	private float TapTimer = 1;
	
	
	/// <summary>
	/// The display point is where the chosen model sits, the initial point is the first model's
	/// starting position that Prev sends models back to, and the exit point is where Next sends the
	/// model it leaves.
	/// </summary>
	Vector3 PlaneDisplayPosition;
	Vector3 PlaneInitialPosition;
	Vector3 PlaneExtitPosition;
	
	/// <summary>
	/// Set by Next and Prev taps, so that neither the raycast in the same release nor one in the
	/// following second can start a level.
	/// </summary>
	bool Tapped = false;
	
	public GUITexture Btn_ColourRed;
	public GUITexture Btn_ColourBlue;
	public GUITexture Btn_ColourYellow;
	
	
	public Material Plane1Mat;
	public Texture[] Plane1_Tex;
	
	public Material Plane2Mat;
	public Texture[] Plane2_Tex;
	
	public Material Plane3Mat;
	public Texture[] Plane3_Tex;
	
	public Material Plane4Mat;
	public Texture[] Plane4_Tex;
	
	public Material Plane5Mat;
	public Texture[] Plane5_Tex;
	
	public Material Plane6Mat;
	public Texture[] Plane6_Tex;
	
	public Material Plane7Mat;
	public Texture[] Plane7_Tex;
	
	/// <summary>
	/// Last colour index picked (0, 1 or 2); being static, it keeps its value across scene loads.
	/// </summary>
	public static int planeTextureNumber;
	
	float 	GUITextureHeight,
			GUITextureWidth;

	/// <summary>
	/// Reference layout size; GUI textures are scaled by the ratio of the screen size to this.
	/// </summary>
	float 	GUIPageWidth = 1280,
			GUIPageHeight = 800;
	
	/// <summary>
	/// One info panel per model; Start and PlaneInfoDisplay index seven entries.
	/// </summary>
	public  GUITexture[] PlaneInfo;

	/// <summary>
	/// Set true by any colour button and reset to false in Start.
	/// </summary>
	public static bool ColorTap;

	void Awake() {
	
		// Read before any tween moves the first model, so Prev can send models back to this point.
		PlaneInitialPosition = PlaneDisplay[0].transform.position;
		PlaneDisplayPosition = new Vector3(41.35328f,-39.0f,-4.172384f);
		PlaneExtitPosition = new Vector3(85.36984f,-38.45734f,-8.913733f);
	}
	
	void Start(){
		
		ColorTap = false;
		
		// Starting texture for each model: models 1 and 4 get index 0, models 2 and 5 get index 1,
		// and models 3, 6 and 7 get index 2. Each texture array must reach the index used.
		Plane1Mat.mainTexture = Plane1_Tex[0];
		Plane2Mat.mainTexture = Plane2_Tex[1];
		Plane3Mat.mainTexture = Plane3_Tex[2];
		Plane4Mat.mainTexture = Plane4_Tex[0];
		Plane5Mat.mainTexture = Plane5_Tex[1];
		Plane6Mat.mainTexture = Plane6_Tex[2];
		
		Plane7Mat.mainTexture = Plane7_Tex[2];
		
		Tapped = false;
		
		// Always zero at this point, so the checks below show Next and hide Prev; they repeat the
		// checks that run after each tap.
		PlaneNumber = 0;	
		
		GuiTextureSizer(Btn_Next);
		GuiTextureSizer(Btn_Store);
		GuiTextureSizer(Btn_Prev);		
		GuiTextureSizer(Btn_MoreGames);
		GuiTextureSizer(PS_Title);
		GuiTextureSizer(Btn_Back);
		GuiTextureSizer(PS_Panel);
		GuiTextureSizer(PS_Panel2);
		
		GuiTextureSizer(Plane_Lock);
		
		if(PlaneNumber >= 6){
			
			Btn_Next.gameObject.SetActive(false);
			
		}
		else{
			
			Btn_Next.gameObject.SetActive(true);
			
		}
		
		if(PlaneNumber <= 0){
			
			Btn_Prev.gameObject.SetActive(false);
		}
		else{
			Btn_Prev.gameObject.SetActive(true);
		}
		
		
		// Scales all seven info panels; PlaneInfo must hold at least seven entries.
		for(int i =0;i<7;i++){
				GuiTextureSizer(PlaneInfo[i]);
		}

		
		// Model 0 slides to the display point and the buttons slide into place; the info panel
		// waits 0.5 s in PlaneInfoDelay.
		PlaneEnterTween();
		SelectPlaneTweenIN();
		
		StartCoroutine(PlaneInfoDelay(0.5f));
		
		// Hidden at once; PlaneInfoDisplay sets it again when the delay ends, and keeps it hidden
		// for model 0.
		Plane_Lock.gameObject.SetActive(false);
		
		print("total unlocked planes : " + PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes));
	}
	
	void CheckPlaneLocks(){
			
	}
	
	/// <summary>
	/// Sets a GUITexture's pixel inset in proportion to the 1280x800 layout. For example, a 256x128
	/// texture on a 1920x1080 screen becomes 1920*(256/1280)=384 wide and 1080*(128/800)=172.8
	/// high. The float page sizes keep the ratio from being an integer division. The offset stays
	/// at 0,0.
	/// </summary>
	void GuiTextureSizer(GUITexture GUITextureName){
		
		GUITextureName.pixelInset= new Rect(0f,0f,
											Screen.width * (GUITextureName.texture.width / GUIPageWidth),
											Screen.height * (GUITextureName.texture.height / GUIPageHeight));
		
	}

			
	
	void Update() {
		
		
		// The button handler runs first, so a Next or Prev tap has already set Tapped when the
		// raycast below is checked.
		if(Input.GetMouseButtonUp(0)){
			
			PlaneSelectionAction(Input.mousePosition);
			
			
			
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			// A model can be picked only when no Next or Prev tap happened in the last second.
			if(Physics.Raycast(ray, out hit) && hit.transform.tag == "PlayerPlane" && !Tapped){
				
				// Model N (PlaneNN_new) needs at least N unlocked planes in PlayerPrefs. For
				// example, with 3 unlocked, models 1 to 3 load LevelLoading and taps on models 4
				// to 7 do nothing. A missing key reads as 0, so then nothing loads.
				if(hit.transform.name == "Plane01_new" && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 1){
					
					PlaneName = hit.transform.name;
					Application.LoadLevel("LevelLoading");
					
				}
				
				else if(hit.transform.name == "Plane02_new" && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 2){
					
					PlaneName = hit.transform.name;
					Application.LoadLevel("LevelLoading");
					
				}
				
				else if(hit.transform.name == "Plane03_new" && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 3){
					
					PlaneName = hit.transform.name;
					Application.LoadLevel("LevelLoading");
					
				}
				
				else if(hit.transform.name == "Plane04_new" && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 4){
					
					PlaneName = hit.transform.name;
					Application.LoadLevel("LevelLoading");
					
				}
				
				else if(hit.transform.name == "Plane05_new" && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 5){
					
					PlaneName = hit.transform.name;
					Application.LoadLevel("LevelLoading");
					
				}
				
				else if(hit.transform.name == "Plane06_new" && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 6){
					
					PlaneName = hit.transform.name;
					Application.LoadLevel("LevelLoading");
					
				}
				
				else if(hit.transform.name == "Plane07_new" && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 7){
					
					PlaneName = hit.transform.name;
					Application.LoadLevel("LevelLoading");
					
				}
			}
		}
		
		// Counts down from 1 s; once below zero, taps can pick a model again and the timer is
		// rearmed.
		if(Tapped){
			
			TapTimer -= Time.deltaTime;
			
			if(TapTimer < 0){
				Tapped = false;
				TapTimer = 1;
			}
		}
		// Spins the model on show at 25 degrees per second about its own up axis.
		PlaneDisplay[PlaneNumber].gameObject.transform.Rotate(Vector3.up, Time.deltaTime * 25);
	}
	
	/// <summary>
	/// Waits sec seconds and then refreshes the panel for whatever PlaneNumber is at that moment,
	/// so after quick repeated taps each refresh shows the latest model.
	/// </summary>
	IEnumerator PlaneInfoDelay(float sec){
		yield return new WaitForSeconds(sec);
		
		PlaneInfoDisplay();
		
	}
	
	/// <summary>
	/// Shows PlaneInfo[PlaneNumber], hides the other six, and shows Plane_Lock when the unlocked
	/// count is below PlaneNumber+1. For example, PlaneNumber 3 with 3 unlocked shows panel 3 with
	/// the lock; with 4 unlocked the lock is hidden. Model 0 never shows the lock, and a
	/// PlaneNumber outside 0 to 6 changes nothing.
	/// </summary>
	void PlaneInfoDisplay(){
		
			
			
			
			if(PlaneNumber == 0){
			
				PlaneInfo[0].gameObject.SetActive(true);
			
				Plane_Lock.gameObject.SetActive(false);
				
				PlaneInfo[1].gameObject.SetActive(false);
				PlaneInfo[2].gameObject.SetActive(false);
				PlaneInfo[3].gameObject.SetActive(false);
				PlaneInfo[4].gameObject.SetActive(false);
				PlaneInfo[5].gameObject.SetActive(false);
				PlaneInfo[6].gameObject.SetActive(false);
			}
			
			if(PlaneNumber == 1){
				
				PlaneInfo[1].gameObject.SetActive(true);
				if(PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 2){
					Plane_Lock.gameObject.SetActive(false);
				}
				else{
					Plane_Lock.gameObject.SetActive(true);
				}
				PlaneInfo[0].gameObject.SetActive(false);
				PlaneInfo[2].gameObject.SetActive(false);
				PlaneInfo[3].gameObject.SetActive(false);
				PlaneInfo[4].gameObject.SetActive(false);
				PlaneInfo[5].gameObject.SetActive(false);
				PlaneInfo[6].gameObject.SetActive(false);
			}
			
			if(PlaneNumber == 2){
				
				PlaneInfo[2].gameObject.SetActive(true);
				
				if(PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 3){
					Plane_Lock.gameObject.SetActive(false);
				}
				else{
					Plane_Lock.gameObject.SetActive(true);
				}
				
				PlaneInfo[1].gameObject.SetActive(false);
				PlaneInfo[0].gameObject.SetActive(false);
				PlaneInfo[3].gameObject.SetActive(false);
				PlaneInfo[4].gameObject.SetActive(false);
				PlaneInfo[5].gameObject.SetActive(false);
				PlaneInfo[6].gameObject.SetActive(false);
			}
			
			if(PlaneNumber == 3){
				
				if(PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 4){
					Plane_Lock.gameObject.SetActive(false);
				}
				else{
					Plane_Lock.gameObject.SetActive(true);
				}
				
				
				
				PlaneInfo[3].gameObject.SetActive(true);
				
				
				PlaneInfo[0].gameObject.SetActive(false);
				PlaneInfo[1].gameObject.SetActive(false);
				PlaneInfo[2].gameObject.SetActive(false);
				PlaneInfo[4].gameObject.SetActive(false);
				PlaneInfo[5].gameObject.SetActive(false);
				PlaneInfo[6].gameObject.SetActive(false);
			}
			
			if(PlaneNumber == 4){
				
				if(PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 5){
					Plane_Lock.gameObject.SetActive(false);
				}
				else{
					Plane_Lock.gameObject.SetActive(true);
				}
				
				PlaneInfo[4].gameObject.SetActive(true);
				
				
				PlaneInfo[0].gameObject.SetActive(false);
				PlaneInfo[1].gameObject.SetActive(false);
				PlaneInfo[2].gameObject.SetActive(false);
				PlaneInfo[3].gameObject.SetActive(false);
				
				PlaneInfo[5].gameObject.SetActive(false);
				PlaneInfo[6].gameObject.SetActive(false);
			}
			
			if(PlaneNumber == 5){
				
				if(PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 6){
					Plane_Lock.gameObject.SetActive(false);
				}
				else{
					Plane_Lock.gameObject.SetActive(true);
				}
				
				PlaneInfo[5].gameObject.SetActive(true);
				
				
				PlaneInfo[0].gameObject.SetActive(false);
				PlaneInfo[1].gameObject.SetActive(false);
				PlaneInfo[2].gameObject.SetActive(false);
				PlaneInfo[3].gameObject.SetActive(false);
				PlaneInfo[4].gameObject.SetActive(false);
				
				
				PlaneInfo[6].gameObject.SetActive(false);
			}
			
			if(PlaneNumber == 6){
				
				PlaneInfo[5].gameObject.SetActive(false);
				
				if(PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes) >= 7){
					Plane_Lock.gameObject.SetActive(false);
				}
				else{
					Plane_Lock.gameObject.SetActive(true);
				}
				
				PlaneInfo[6].gameObject.SetActive(true);
				
				
				PlaneInfo[0].gameObject.SetActive(false);
				PlaneInfo[1].gameObject.SetActive(false);
				PlaneInfo[2].gameObject.SetActive(false);
				PlaneInfo[3].gameObject.SetActive(false);
				PlaneInfo[4].gameObject.SetActive(false);
				PlaneInfo[5].gameObject.SetActive(false);
				
			}
	
	}
	
	
	/// <summary>
	/// Moves the nav buttons, title, panel, back, more-games and colour buttons to fixed positions,
	/// given in the 0 to 1 screen fractions that a GUITexture uses. Each move takes one second,
	/// with start delays spread up to 0.8 s.
	/// </summary>
	void SelectPlaneTweenIN(){
		
		
		
		iTween.MoveTo(Btn_Next.gameObject,iTween.Hash("x",0.88,"y",0.5,"time",1,"islocal",true,"delay",0.2f,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Prev.gameObject,iTween.Hash("x",0.025,"y",0.5,"time",1,"islocal",true,"delay",0.2f,"easetype",iTween.EaseType.easeInOutSine));
		
		
		iTween.MoveTo(PS_Title.gameObject,iTween.Hash("x",0.365,"y",0.85,"time",1,"islocal",true,"delay",0.0f,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_MoreGames.gameObject,iTween.Hash("x",0.895,"y",0.82,"time",1,"islocal",true,"delay",0.6f,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(PS_Panel.gameObject,iTween.Hash("x",0.18,"y",0.2,"time",1,"islocal",true,"delay",0.0f,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Back.gameObject,iTween.Hash("x",0.025,"y",0.82,"time",1,"islocal",true,"delay",0.8f,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_ColourRed.gameObject,iTween.Hash("x",0.65,"y",0.22,"time",1,"islocal",true,"delay",0.0f,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_ColourBlue.gameObject,iTween.Hash("x",0.7,"y",0.22,"time",1,"islocal",true,"delay",0.0f,"easetype",iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_ColourYellow.gameObject,iTween.Hash("x",0.75,"y",0.22,"time",1,"islocal",true,"delay",0.0f,"easetype",iTween.EaseType.easeInOutSine));
		
		
	}	
	
	/// <summary>
	/// Tests the tap against each button in turn. The tests are separate ifs, so a state set by an
	/// earlier branch, such as Prev being shown by Next, is seen by the later ones. A button
	/// responds only while its GameObject is active.
	/// </summary>
	void PlaneSelectionAction(Vector3 InputPosition){
		
		
		// Next is active only while PlaneNumber is below 6, so after the increment it is at most
		// 6.
		if(Btn_Next.GetScreenRect().Contains(InputPosition) && Btn_Next.gameObject.activeInHierarchy){
			
			Tapped = true;
			
			PlaneNumber++;
			
			Btn_Audio.audio.Play();
			
			// Hides Next at the last model and Prev at the first; for example, going from 5 to 6
			// hides Next and shows Prev.
			if(PlaneNumber >= 6){
				
				Btn_Next.gameObject.SetActive(false);
				
			}
		else{
			
			Btn_Next.gameObject.SetActive(true);
		}
		
		
			
			if(PlaneNumber <= 0){
				
				Btn_Prev.gameObject.SetActive(false);
			}
		else{
			Btn_Prev.gameObject.SetActive(true);
		}
		
			
			
			// The new model slides to the display point while the one before it leaves for the
			// exit point; PlaneNumber-1 is at least 0 here.
			StartCoroutine(PlaneInfoDelay(0.5f));
			PlaneEnterTween();
			PlaneExitTween();
			print("PlaneNumber : " + PlaneNumber);
		}
		
		// Prev is active only while PlaneNumber is above 0, so after the decrement it is at least
		// 0.
		if(Btn_Prev.GetScreenRect().Contains(InputPosition) && Btn_Prev.gameObject.activeInHierarchy){
			
			Tapped = true;
			
			PlaneNumber--;
			
			Btn_Audio.audio.Play();
			
			if(PlaneNumber >= 6){
				
				Btn_Next.gameObject.SetActive(false);
				
			}
		else{
			
			Btn_Next.gameObject.SetActive(true);
		}
		
		
			
			if(PlaneNumber <= 0){
				
				Btn_Prev.gameObject.SetActive(false);
			}
		else{
			Btn_Prev.gameObject.SetActive(true);
		}
		
			
			// The new model comes to the display point and the one after it returns to the first
			// model's starting position; PlaneNumber+1 is at most 6 here.
			StartCoroutine(PlaneInfoDelay(0.5f));
			PlaneEnterTween();
			PlaneReturnTweem();
			print("PlaneNumber : " + PlaneNumber);
		}
		
		if(Btn_Back.GetScreenRect().Contains(InputPosition) && Btn_Back.gameObject.activeInHierarchy){
			
			
			LevelSelection.ShowLevel = 1;
			
			Btn_Audio.audio.Play();
			
			Application.LoadLevel("MainMenu");
		}
		
		// Only plays the click sound.
		if(Btn_Store.GetScreenRect().Contains(InputPosition) && Btn_Store.gameObject.activeInHierarchy){
			
			Btn_Audio.audio.Play();
			
		}
		
		if(Btn_MoreGames.GetScreenRect().Contains(InputPosition) && Btn_MoreGames.gameObject.activeInHierarchy){
			
			Btn_Audio.audio.Play();
			
			gameConfigs.moreGames();
			
		}
		
		// Each colour button stores its index in planeTextureNumber (red 0, blue 1, yellow 2) and
		// puts that texture on the material of the model on show.
		if(Btn_ColourRed.GetScreenRect().Contains(InputPosition) && Btn_MoreGames.gameObject.activeInHierarchy){
			
			ColorTap =true;
			
			planeTextureNumber = 0;
			Btn_Audio.audio.Play();
			
			if(PlaneNumber == 0){	
				Plane1Mat.mainTexture = Plane1_Tex[0];
				print("ONE");
			}
			if(PlaneNumber == 1){	
				Plane2Mat.mainTexture = Plane2_Tex[0];
				print("ONE");
			}
			if(PlaneNumber == 2){	
				Plane3Mat.mainTexture = Plane3_Tex[0];
				print("ONE");
			}
			if(PlaneNumber == 3){	
				Plane4Mat.mainTexture = Plane4_Tex[0];
				print("ONE");
			}	
			if(PlaneNumber == 4){	
				Plane5Mat.mainTexture = Plane5_Tex[0];
				print("ONE");
			}			
			if(PlaneNumber == 5){	
				Plane6Mat.mainTexture = Plane6_Tex[0];
				print("ONE");
			}
			if(PlaneNumber == 6){	
				Plane7Mat.mainTexture = Plane7_Tex[0];
				print("ONE");
			}
		}
		if(Btn_ColourBlue.GetScreenRect().Contains(InputPosition) && Btn_MoreGames.gameObject.activeInHierarchy){
			
			ColorTap =true;
			
			Btn_Audio.audio.Play();
			planeTextureNumber = 1;
			if(PlaneNumber == 0){
				Plane1Mat.mainTexture = Plane1_Tex[1];
			}
			if(PlaneNumber == 1){
				Plane2Mat.mainTexture = Plane2_Tex[1];
				print("2");
			}
			if(PlaneNumber == 2){
				Plane3Mat.mainTexture = Plane3_Tex[1];
				print("2");
			}
			if(PlaneNumber == 3){
				Plane4Mat.mainTexture = Plane4_Tex[1];
				print("2");
			}
			if(PlaneNumber == 4){
				Plane5Mat.mainTexture = Plane5_Tex[1];
				print("2");
			}
			if(PlaneNumber == 5){
				Plane6Mat.mainTexture = Plane6_Tex[1];
				print("2");
			}
			if(PlaneNumber == 6){
				Plane7Mat.mainTexture = Plane7_Tex[1];
				print("2");
			}
			
			
		}
		if(Btn_ColourYellow.GetScreenRect().Contains(InputPosition) && Btn_MoreGames.gameObject.activeInHierarchy){
			
			ColorTap =true;
			
			Btn_Audio.audio.Play();
			planeTextureNumber = 2;
			if(PlaneNumber == 0){
				Plane1Mat.mainTexture = Plane1_Tex[2];
			}
			if(PlaneNumber == 1){
				Plane2Mat.mainTexture = Plane2_Tex[2];
				print("3");
			}
			if(PlaneNumber == 2){
				Plane3Mat.mainTexture = Plane3_Tex[2];
				print("3");
			}
			if(PlaneNumber == 3){
				Plane4Mat.mainTexture = Plane4_Tex[2];
				print("3");
			}
			if(PlaneNumber == 4){
				Plane5Mat.mainTexture = Plane5_Tex[2];
				print("3");
			}
			if(PlaneNumber == 5){
				Plane6Mat.mainTexture = Plane6_Tex[2];
				print("3");
			}
			if(PlaneNumber == 6){
				Plane7Mat.mainTexture = Plane7_Tex[2];
				print("3");
			}
		}
	}
	
	
	/// <summary>
	/// Tweens the current model to the display point in local space over 0.5 s with no delay.
	/// </summary>
	void PlaneEnterTween(){
		
		
		iTween.MoveTo(PlaneDisplay[PlaneNumber].gameObject,
							iTween.Hash("x",PlaneDisplayPosition.x,
											"y",PlaneDisplayPosition.y,
											"z",PlaneDisplayPosition.z,
											"time",0.5f,
											"islocal",true,
											"delay",0,
											"easetype",iTween.EaseType.easeInOutSine));
		
		
	}
	
	/// <summary>
	/// Sends the previous model to the exit point; this needs PlaneNumber to be at least 1, which
	/// holds after Next.
	/// </summary>
	void PlaneExitTween(){
		
		
		iTween.MoveTo(PlaneDisplay[PlaneNumber - 1].gameObject,
							iTween.Hash("x",PlaneExtitPosition.x,
											"y",PlaneExtitPosition.y,
											"z",PlaneExtitPosition.z,
											"time",0.5f,
											"islocal",true,
											"delay",0,
											"easetype",iTween.EaseType.easeInOutSine));
		
		
	}
	
	/// <summary>
	/// Sends the next model back to the first model's starting position; this needs PlaneNumber+1
	/// to be a valid index, which holds after Prev.
	/// </summary>
	void PlaneReturnTweem(){
		
		
		iTween.MoveTo(PlaneDisplay[PlaneNumber + 1].gameObject,
							iTween.Hash("x",PlaneInitialPosition.x,
											"y",PlaneInitialPosition.y,
											"z",PlaneInitialPosition.z,
											"time",0.5f,
											"islocal",true,
											"delay",0,
											"easetype",iTween.EaseType.easeInOutSine));
		
		
	}
	
	
}
