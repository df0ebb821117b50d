/*
 * Shows the level-failed screen. It sizes its GUI textures for the current screen, tweens the
 * panel and three buttons into view, and handles clicks on them. Awake saves the buttons' starting
 * positions before Start moves them, so SettingsTweenIN can tween them back. Two seconds after
 * Start, LevelFailRunactions calls gameConfigs.mee.runActions, but only on Android.
 */
using UnityEngine;

public class FailScript : MonoBehaviour {
	
	public GUITexture Btn_RePlay;
	public GUITexture Btn_Home;
	public GUITexture Btn_MoreGames;
	public GUITexture Fail_Panel;
	public GUITexture Fail_Panel_New;

	Vector3 RePlay_Posi;
	Vector3 Home_Posi;
	Vector3 MoreGames_Posi;
	
	
	/// <summary>
	/// Design resolution the textures are drawn for; GuiTextureSizer scales each texture by the
	/// ratio of the real screen to this page.
	/// </summary>
	float GUIPageWidth = 1280;
	float GUIPageHeight = 800;
	float GUITextureHeight, GUITextureWidth;




	void Awake(){

		RePlay_Posi = Btn_RePlay.transform.position;
		 Home_Posi = Btn_Home.transform.position;
		MoreGames_Posi = Btn_MoreGames.transform.position;

	}

	void Start () {
		GuiTextureSizer (Btn_RePlay);
		GuiTextureSizer (Btn_Home);
		GuiTextureSizer (Btn_MoreGames);
		
		GuiTextureSizer (Fail_Panel);
	
		GuiTextureSizer (Fail_Panel_New);
		
		FailTweenIN ();
		// Invoke looks the method up by name and runs it once, 2 seconds later, so renaming
		// LevelFailRunactions stops the call without an error.
		Invoke("LevelFailRunactions", 2);
		print ("level fail add is working");
		print ("Calling Menu Run Action");
	}

	void LevelFailRunactions()
		{
		if (Application.platform == RuntimePlatform.Android) 
		{
			gameConfigs.mee.runActions (gameConfigs.LEVELFAIL_page);
			print ("Ad_Menu_RunAction is Called is working");
		}
		else 
		{
			print ("Ad_Menu_RunAction is Calling But You Dont Have Device!!!");
		}
	}
	
	
	void GuiTextureSizer(GUITexture GUITextureName)
		{		
		
		// Example: a 256 by 80 texture on a 1920 by 1200 screen gets a 384 by 120 inset (1920 ×
		// 256/1280, 1200 × 80/800); the float page size keeps the ratio from truncating to zero.
		GUITextureName.pixelInset = new Rect (0, 0, Screen.width *(GUITextureName.texture.width / GUIPageWidth)  ,  Screen.height *(GUITextureName.texture.height / GUIPageHeight));
		
	}
	
	
	void Update () {
		
		// Clicks act on release, and the mouse position is in screen pixels, the same space
		// GetScreenRect returns.
		if (Input.GetMouseButtonUp (0)) { 
			
			MenuClickTransmission (Input.mousePosition);
		}


		
	}
	
	
	void FailTweenIN (){
		
		
		iTween.MoveTo(Fail_Panel_New.gameObject,iTween.Hash("x",0.18f,"y",0.1f,"time",1,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInOutElastic));
		
		iTween.FadeTo(Fail_Panel.gameObject,iTween.Hash("alpha",0.5f,"time",3,"delay",0.2f,"easetype",iTween.EaseType.linear));
		
		
		iTween.MoveTo(Btn_RePlay.gameObject,iTween.Hash("x",0.475f,"y",0.45f,"time",2,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInOutElastic));
		
		iTween.MoveTo(Btn_Home.gameObject,iTween.Hash("x",0.37f,"y",0.25f,"time",2,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInOutElastic));
		
		iTween.MoveTo(Btn_MoreGames.gameObject,iTween.Hash("x",0.57f,"y",0.25f,"time",2,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInOutElastic));
		
		
		
	}
	
	void SettingsTweenIN (){
		
		
		
		iTween.MoveTo(Btn_RePlay.gameObject,iTween.Hash("x",RePlay_Posi.x,"y",RePlay_Posi.y,"time",1,"islocal",true,"delay",0,"easetype",iTween.EaseType.easeInOutSine));
		
		iTween.MoveTo(Btn_Home.gameObject,iTween.Hash("x",Home_Posi.x,"y",Home_Posi.y,"time",1,"islocal",true,"delay",0.2f,"easetype",iTween.EaseType.easeInOutSine));
		
		iTween.MoveTo(Btn_MoreGames.gameObject,iTween.Hash("x",MoreGames_Posi.x,"y",MoreGames_Posi.y,"time",1,"islocal",true,"delay",0.6f,"easetype",iTween.EaseType.easeInOutSine));
		
		
		
	}
	
	
	void MenuClickTransmission (Vector3 mousePosition) {
		
		
		// Each button is tested separately, so overlapping rects would run more than one action
		// for a single click.
		if (Btn_RePlay.GetScreenRect ().Contains (mousePosition)) { 
			
			Application.LoadLevel(JControlledCar.levelname);
			
		}
		
		
		if (Btn_Home.GetScreenRect ().Contains (mousePosition)) { 
			
			LevelSelection.ShowLevel = 0;
			Application.LoadLevel("MainMenu");
			
		}		
		
		if (Btn_MoreGames.GetScreenRect ().Contains (mousePosition)) { 
			print ("MoreGames pressed");
			gameConfigs.moreGames();
			
			
		}	}
	
}
