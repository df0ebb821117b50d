/*
 * Runs the main menu screen: it slides GUITexture buttons and panels in and out with iTween, sends
 * each mouse release to whichever button lies under the pointer, and handles Google Play in-app
 * purchases through the Prime31 plugin. Awake records where every element sits in the scene, and
 * Start scales each texture to the screen, seeds the unlock counts in PlayerPrefs, shows the menu,
 * starts billing and queries owned products. The tween methods move elements between those
 * recorded positions and fixed viewport coordinates, and clicks choose which set runs while
 * writing LevelSelection.ShowLevel. Purchase and inventory callbacks write unlock values to
 * PlayerPrefs, after which checkLocks hides the store buttons for items already owned.
 */
using System.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Prime31;

public class MenuSript : MonoBehaviour {

/// <summary>
/// Static handle to the running menu, assigned in Start; anything that reads it before this
/// object's Start runs gets null.
/// </summary>
public static MenuSript myScript;
	/// <summary>
	/// Reference resolution used by GuiTextureSizer: a texture's pixel width is treated as a share
	/// of 1280 and its height as a share of 800, then scaled to the real screen.
	/// </summary>
	private float GUIPageWidth  = 1280;
	private float GUIPageHeight = 800;
	public GameObject Btn_Audio;
	public GUITexture Btn_Play;
	public GUITexture Btn_Store;
	public GUITexture Btn_Settings;
	public GUITexture Btn_MoreGames;
	public GUITexture Btn_Achievements;
	public GUITexture Btn_LeaderBoard;
	public GUITexture Game_Title;
	public GUITexture Settings_panel;
	public GUITexture Btn_Home;
	public GUITexture Btn_Sound;
	public GUITexture Btn_MG_Set;
	public GUITexture Settings_Title;
	public GUITexture Btn_PromoCode;
	public GameObject Settings_menu;
	public GameObject Store_Menu; 
	public GameObject MoreGames_menu;
	public GameObject MenuPage; 
	public GameObject LevelSelection_Menu; 
	public GUITexture Store_Panel;
	public GUITexture Store_Title;
	public GUITexture Btn_Buy1;
	public GUITexture Btn_Buy2;
	public GUITexture Btn_Buy3;
	public GUITexture Btn_MoreGames_Store;
	public GUITexture Btn_Home_Store;
	public GUITexture No_Ads;
	public GUITexture Buy_Levels;
	public GUITexture Buy_Levels_Planes;

	/// <summary>
	/// Scene-placed positions captured in Awake; the exit tweens move elements back here, so they
	/// must be read before any tween moves them.
	/// </summary>
	private Vector3 Play_Posi;
	private Vector3 Store_Posi;
 	private Vector3 Settings_Posi;
	private Vector3 MoreGames_Posi;
	private Vector3 Acvhievements_Posi;
	private Vector3 Ldr_Posi;
	private Vector3 Settings_panel_posi;
	private Vector3 Home_posi;
	private Vector3 Sound_Posi;
	private Vector3 MG_Set_posi;
	private Vector3 Game_Title_posi;
	private Vector3 Buy1_posi;
	private Vector3 Buy2_posi;
	private Vector3 Buy3_posi;
	private Vector3 MG_Store_posi;
	private Vector3 Home_Store_Posi;
	private Vector3 No_Ads_Posi;
	private Vector3 Buy_Levels_posi;
	private Vector3 Buy_LP_Posi;
	private Vector3 Store_Panel_posi;
	private Vector3 Store_Title_posi;
	private Vector3 Settings_Title_posi;
	private Vector3 Btn_PromoCode_posi;
	private float GUITextureHeight;
 	private float GUITextureWidth;
	private bool onTimeclick;
	private bool mgamesclicked;

	/// <summary>
	/// Awake runs before Start, so these reads see the positions set in the scene rather than where
	/// MenuTweenIN moves the main buttons.
	/// </summary>
	void Awake()
	{
		if(LevelWinScript.nextGame==5)
		{
			print("level selection");
		}
	Play_Posi = Btn_Play.transform.position;
	Store_Posi =Btn_Store.transform.position;
	Settings_Posi = Btn_Settings.transform.position;
	MoreGames_Posi = Btn_MoreGames.transform.position;
	Acvhievements_Posi =  Btn_Achievements.transform.position;
	Ldr_Posi = Btn_LeaderBoard.transform.position;
	Settings_panel_posi = Settings_panel.transform.position;
	Home_posi = Btn_Home.transform.position;
	Sound_Posi = Btn_Sound.transform.position;
	MG_Set_posi = Btn_MG_Set.transform.position;
	Buy1_posi = Btn_Buy1.transform.position;
	Buy2_posi = Btn_Buy2.transform.position;
	Buy3_posi = Btn_Buy3.transform.position;
	MG_Store_posi = Btn_MoreGames_Store.transform.position;
	Home_Store_Posi = Btn_Home_Store.transform.position;
	No_Ads_Posi =No_Ads.transform.position;
	Buy_Levels_posi = Buy_Levels.transform.position;
	Buy_LP_Posi =Buy_Levels_Planes.transform.position;
	Game_Title_posi = Game_Title.transform.position;
	Store_Panel_posi =  Store_Panel.transform.position;
	Store_Title_posi = Store_Title.transform.position;
	Settings_Title_posi = Settings_Title.transform.position;
	Btn_PromoCode_posi = Btn_PromoCode.transform.position;
	}
	
	/// <summary>
	/// Order matters here: textures are sized first, then PlayerPrefs keys are seeded so checkLocks
	/// reads real counts, and billing handlers are subscribed before queryInventory so its callback
	/// has a listener.
	/// </summary>
	void Start () 
	{
		myScript = this;
		GuiTextureSizer(Btn_Play);
		GuiTextureSizer(Btn_Store);
		GuiTextureSizer(Btn_Settings);
		GuiTextureSizer(Btn_MoreGames);
		GuiTextureSizer(Btn_Achievements);
		GuiTextureSizer(Btn_LeaderBoard);
		GuiTextureSizer(Settings_panel);
		GuiTextureSizer(Btn_Home);
		GuiTextureSizer(Btn_Sound);
		GuiTextureSizer(Btn_MG_Set);
		GuiTextureSizer(Game_Title);
		GuiTextureSizer(Settings_Title);	  	  	  
		GuiTextureSizer(Btn_PromoCode);	  
		GuiTextureSizer(Btn_Buy1);
		GuiTextureSizer(Btn_Buy2);
		GuiTextureSizer(Btn_Buy3);
		GuiTextureSizer(Btn_MoreGames_Store);
		GuiTextureSizer(Btn_Home_Store);
		GuiTextureSizer(No_Ads);
		GuiTextureSizer(Buy_Levels);
		GuiTextureSizer(Buy_Levels_Planes);
		GuiTextureSizer(Store_Panel);
		GuiTextureSizer(Store_Title);
	// On a first run neither unlock key exists, so each starts at 1; keys that already exist are
	// left untouched, including values raised by purchases.
	if(!PlayerPrefs.HasKey(gameEnumsAeroplane.totalUnlockedLevels))
		{
		print ("hi its new");
		PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedLevels,1);
		}
	if(!PlayerPrefs.HasKey(gameEnumsAeroplane.totalUnlockedPlanes))
		{
		print ("hi its new planes");
		PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedPlanes,1);
		}
	
	// The menu only slides in when ShowLevel is 0; with any other value the buttons stay at their
	// scene positions, which lets another screen be shown on entry.
	if(LevelSelection.ShowLevel==0)MenuTweenIN();
	// The menu page action through gameConfigs runs only on an Android device; other platforms
	// just log.
	if(Application.platform == RuntimePlatform.Android)
	{
	gameConfigs.mee.runActions(gameConfigs.MENU_page);
		//AD ACTION
		print("Ad_Menu_RunAction is Called");
	}
	else{
		print ("Ad_Menu_RunAction is Calling But You Dont Have Device!!!");
	}
	print("menu add is working");
	// Hides store buttons from the stored values now; queryInventorySucceededEvent calls it again
	// once owned purchases come back.
	checkLocks();

	
	string inAppBillingSecret = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";
	// Billing is initialized before the event subscriptions and the inventory query below.
	GoogleIAB.init( inAppBillingSecret );
	// Static plugin events; each Start adds these handlers again on top of any already attached.
	GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
	GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
	GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
	GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;


	onTimeclick = false;
	// The product ids queried here must match those compared in the purchase and inventory
	// handlers and passed to purchaseProduct.
	string[] skus = new string[]
	{
		"com.integer.planeparking3d.noads",
		"com.integer.planeparking3d.unlockallplanes",
		"com.integer.planeparking3d.unlockalllevelsandplanes",
	};
	GoogleIAB.queryInventory( skus );
	
	}
	/// <summary>
	/// Hides each store buy button whose item is already owned. For example, planes = 7 and levels
	/// = 5 hides Buy2 but keeps Buy3, because Buy3 needs both planes &gt;= 7 and levels &gt;= 10.
	/// </summary>
	void checkLocks()
	{
		// The no-ads flag is a string and is compared with "true"; any other stored value leaves
		// Buy1 visible.
		if(PlayerPrefs.GetString(gameConfigs.NoAdsDone)=="true")
		{
		Btn_Buy1.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes)>=7)
		{
		Btn_Buy2.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes)>=7 && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels)>=10)
		{
		Btn_Buy3.gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Runs after a purchase started in MenuClickTransmission completes. It maps the product id to
	/// PlayerPrefs values, hides the matching button, and then re-checks every lock.
	/// </summary>
	void purchaseSucceededEvent( GooglePurchase purchase )
	{
		onTimeclick = false;
		if (purchase.productId == "com.integer.planeparking3d.noads")
		{
		PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
		Btn_Buy1.gameObject.SetActive(false);
		}

		if (purchase.productId == "com.integer.planeparking3d.unlockallplanes")
		{
		PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedPlanes,7);
		Btn_Buy2.gameObject.SetActive(false);
		}

		// The bundle sets both counts, so checkLocks then hides Buy2 as well because planes
		// reaches 7.
		if (purchase.productId == "com.integer.planeparking3d.unlockalllevelsandplanes")
		{
		PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedPlanes,7);
		PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedLevels,10);
		Btn_Buy3.gameObject.SetActive(false);
		}		
	checkLocks();
	}

	void purchaseFailedEvent( string error, int errorCode )
	{
	string[] skus = new string[]
	{
		"com.integer.planeparking3d.noads",
		"com.integer.planeparking3d.unlockallplanes",
		"com.integer.planeparking3d.unlockalllevelsandplanes",
	};
	}
	
	void queryInventoryFailedEvent( string error )
	{
	}

	/// <summary>
	/// Restores owned items on startup by replaying every returned purchase into PlayerPrefs with
	/// the same mapping as purchaseSucceededEvent. It only raises flags and counts and never clears
	/// them, so an empty list changes nothing.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
	Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
	Prime31.Utils.logObject( purchases );
	Prime31.Utils.logObject( skus );
	foreach (GooglePurchase purchase in purchases)
	{
		if (purchase.productId == "com.integer.planeparking3d.noads")
		{
		PlayerPrefs.SetString(gameConfigs.NoAdsDone,"true");
		}

		if (purchase.productId == "com.integer.planeparking3d.unlockallplanes")
		{
		PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedPlanes,7);
		}

		if (purchase.productId == "com.integer.planeparking3d.unlockalllevelsandplanes")
		{
		PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedPlanes,7);
		PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedLevels,10);
		}
	}		
	// Runs even when no purchases come back, so buttons still reflect values set earlier.
	checkLocks();
	}
	
 	/// <summary>
 	/// Sets the texture's drawn size in pixels from its source size relative to the 1280x800
 	/// reference, with the inset origin at 0,0.
 	/// </summary>
 	void GuiTextureSizer(GUITexture GUITextureName)
	{     
	   // The divisions are float because the page sizes are floats. Example: a 256 px wide texture
	   // on a 1920 px screen gives 1920 * (256/1280) = 384 px, and a 100 px tall texture on 1080
	   // px gives 1080 * (100/800) = 135 px.
	   GUITextureName.pixelInset = new Rect(0f, 0f, Screen.width * (GUITextureName.texture.width/GUIPageWidth) , Screen.height * (GUITextureName.texture.height/GUIPageHeight));
	}	 		
 
	void Update () 
	{
		
	// Clicks act on button release, not press, and only for the primary button or touch.
	if(Input.GetMouseButtonUp (0))
		{
		MenuClickTransmission(Input.mousePosition);
		}	

	}
	
	/// <summary>
	/// Returns the settings widgets to their recorded positions and moves the main buttons to fixed
	/// viewport coordinates (GUITexture x,y run from 0 to 1). Delays rise from 0 to 0.8 s, so with
	/// 0.5 s moves the last buttons arrive at 1.3 s.
	/// </summary>
	public void MenuTweenIN()
	{
	iTween.MoveTo(Settings_panel.gameObject, iTween.Hash("x", Settings_panel_posi.x, "y",Settings_panel_posi.y, "time", 0.5, "islocal",true, "delay", 0,
 			           "easetype", iTween.EaseType.easeInOutSine));	
	iTween.MoveTo(Btn_Home.gameObject, iTween.Hash("x", Home_posi.x, "y",Home_posi.y, "time", 0.5, "islocal",true, "delay", 0,
 			           "easetype", iTween.EaseType.easeInOutSine));	
	iTween.MoveTo(Btn_Sound.gameObject, iTween.Hash("x", Sound_Posi.x, "y",Sound_Posi.y, "time", 0.5, "islocal",true, "delay", 0,
 			           "easetype", iTween.EaseType.easeInOutSine));	
	iTween.MoveTo(Btn_MG_Set.gameObject, iTween.Hash("x", MG_Set_posi.x, "y",MG_Set_posi.y, "time", 0.5, "islocal",true, "delay", 0,
 			           "easetype", iTween.EaseType.easeInOutSine));	   			                    
	iTween.MoveTo(Settings_Title.gameObject, iTween.Hash("x", Settings_Title_posi.x, "y",Settings_Title_posi.y, "time", 0.5, "islocal",true, "delay", 0,
 			           "easetype", iTween.EaseType.easeInOutElastic));
	iTween.MoveTo(Btn_PromoCode.gameObject, iTween.Hash("x", Btn_PromoCode_posi.x, "y",Btn_PromoCode_posi.y, "time", 0.5, "islocal",true, "delay", 0f,
 			           "easetype", iTween.EaseType.easeInOutElastic));                    
	// Fixed targets rather than recorded positions: the main menu layout is set here, not in the
	// scene.
	iTween.MoveTo(Game_Title.gameObject, iTween.Hash("x", 0.243f, "y",0.6f, "time", 0.5, "islocal",true, "delay", 0,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Play.gameObject, iTween.Hash("x", 0.4f, "y",0.35f, "time", 0.5, "islocal",true, "delay", 0,
 			           "easetype",      iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Store.gameObject, iTween.Hash("x", 0.355f, "y",0.1f, "time", 0.5, "islocal",true, "delay", 0.2f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Settings.gameObject, iTween.Hash("x", 0.455f, "y",0.1f, "time", 0.5, "islocal",true, "delay", 0.4f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_MoreGames.gameObject, iTween.Hash("x", 0.558f, "y",0.1f, "time", 0.5, "islocal",true, "delay", 0.6f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Achievements.gameObject, iTween.Hash("x", 0.9f, "y",0.8f, "time", 0.5, "islocal",true, "delay", 0.8f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_LeaderBoard.gameObject, iTween.Hash("x", 0.9f, "y",0.68f, "time", 0.5, "islocal",true, "delay", 0.8f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	}
	
	/// <summary>
	/// The mirror of MenuTweenIN. Main buttons and the title return to their recorded positions,
	/// and the settings title, panel, promo, home, sound and more-games buttons move to fixed
	/// targets, staggered from 0.1 to 0.5 s.
	/// </summary>
	void SettingsTweenIN()
	{
	iTween.MoveTo(Btn_Play.gameObject, iTween.Hash("x", Play_Posi.x, "y",Play_Posi.y, "time", 1, "islocal",true, "delay", 0,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Store.gameObject, iTween.Hash("x", Store_Posi.x, "y",Store_Posi.y, "time", 1, "islocal",true, "delay", 0.2f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Settings.gameObject, iTween.Hash("x", Settings_Posi.x, "y",Settings_Posi.y, "time", 1, "islocal",true, "delay", 0.4f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_MoreGames.gameObject, iTween.Hash("x", MoreGames_Posi.x, "y",MoreGames_Posi.y, "time", 1, "islocal",true, "delay", 0.6f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Achievements.gameObject, iTween.Hash("x", Acvhievements_Posi.x, "y",Acvhievements_Posi.y, "time", 1, "islocal",true, "delay", 0.8f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_LeaderBoard.gameObject, iTween.Hash("x", Ldr_Posi.x, "y",Ldr_Posi.y, "time", 1, "islocal",true, "delay", 0.8f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Settings_Title.gameObject, iTween.Hash("x", 0.4f, "y",0.8f, "time", 1, "islocal",true, "delay", 0.1f,
 			           "easetype", iTween.EaseType.easeInOutElastic)); 			                    
	iTween.MoveTo(Settings_panel.gameObject, iTween.Hash("x", 0.18f, "y",0.2f, "time", 1, "islocal",true, "delay", 0.1f,
 			           "easetype", iTween.EaseType.easeInOutElastic));
	iTween.MoveTo(Btn_PromoCode.gameObject, iTween.Hash("x", 0.05f, "y",0.05f, "time", 1, "islocal",true, "delay", 0.25f,
 			           "easetype", iTween.EaseType.easeInOutElastic));  			                    
	iTween.MoveTo(Btn_Home.gameObject, iTween.Hash("x", 0.38f, "y",0.05f, "time", 1f, "islocal",true, "delay", 0.3f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Sound.gameObject, iTween.Hash("x", 0.48f, "y",0.05f, "time", 1f, "islocal",true, "delay", 0.4f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_MG_Set.gameObject, iTween.Hash("x", 0.58f, "y",0.05f, "time", 1f, "islocal",true, "delay", 0.5f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Game_Title.gameObject, iTween.Hash("x", Game_Title_posi.x, "y",Game_Title_posi.y, "time", 0.5, "islocal",true, "delay", 0,
 			           "easetype", iTween.EaseType.easeInOutSine));
	}
	
	/// <summary>
	/// Sends the title and main buttons back to their recorded positions and leaves the settings
	/// and store elements alone, so callers run the tween for the next screen as well.
	/// </summary>
	void MenuExit()
	{
	iTween.MoveTo(Game_Title.gameObject, iTween.Hash("x",Game_Title_posi.x, "y", Game_Title_posi.y, "time", 0.5, "islocal",true, "delay", 0,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Play.gameObject, iTween.Hash("x", Play_Posi.x, "y", Play_Posi.y, "time", 0.5, "islocal",true, "delay", 0,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Store.gameObject, iTween.Hash("x", Store_Posi.x, "y", Store_Posi.y, "time", 0.5, "islocal",true, "delay", 0.2f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Settings.gameObject, iTween.Hash("x", Settings_Posi.x, "y", Settings_Posi.y, "time", 0.5, "islocal",true, "delay", 0.4f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_MoreGames.gameObject, iTween.Hash("x", MoreGames_Posi.x, "y", MoreGames_Posi.y, "time", 0.5, "islocal",true, "delay", 0.6f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Achievements.gameObject, iTween.Hash("x", Acvhievements_Posi.x, "y", Acvhievements_Posi.y, "time", 0.5, "islocal",true, "delay", 0.8f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_LeaderBoard.gameObject, iTween.Hash("x", Ldr_Posi.x, "y", Ldr_Posi.y, "time", 0.5, "islocal",true, "delay", 0.8f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	}

	/// <summary>
	/// Brings the store panel, buy buttons, navigation buttons and item labels to fixed targets.
	/// The labels sit slightly left and below each buy button, for example Buy1 at 0.31,0.32 and
	/// No_Ads at 0.28,0.3.
	/// </summary>
	void StoreTweenIN()
	{
	iTween.MoveTo(Store_Panel.gameObject, iTween.Hash("x", 0.17f, "y", 0.15f, "time", 1, "islocal",true, "delay", 0f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Store_Title.gameObject, iTween.Hash("x", 0.42, "y", 0.8f, "time", 1, "islocal",true, "delay", 0f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Buy1.gameObject, iTween.Hash("x", 0.31f, "y", 0.32f, "time", 1, "islocal",true, "delay", 0.1f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Buy2.gameObject, iTween.Hash("x", 0.47f, "y", 0.32f, "time", 1, "islocal",true, "delay", 0.2f,
 			           "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Btn_Buy3.gameObject, iTween.Hash("x", 0.63f, "y", 0.32f, "time", 1, "islocal",true, "delay", 0.3f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_MoreGames_Store.gameObject, iTween.Hash("x", 0.9f, "y", 0.82f, "time", 1, "islocal",true, "delay", 0.6f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Home_Store.gameObject, iTween.Hash("x", 0.02f, "y", 0.82f, "time", 1, "islocal",true, "delay", 0.8f,
 			           "easetype", iTween.EaseType.easeInOutSine));
			           
	iTween.MoveTo(No_Ads.gameObject, iTween.Hash("x", 0.28f, "y", 0.3f, "time", 1, "islocal",true, "delay", 0.8f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Buy_Levels.gameObject, iTween.Hash("x", 0.44f, "y", 0.3f, "time", 1, "islocal",true, "delay", 0.8f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Buy_Levels_Planes.gameObject, iTween.Hash("x", 0.6f, "y", 0.3f, "time", 1, "islocal",true, "delay", 0.8f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	
	}
	
	/// <summary>
	/// Returns every store element to the position recorded in Awake; the home-store click pairs it
	/// with MenuTweenIN.
	/// </summary>
	void StoreTweenOUT()
	{
	iTween.MoveTo(Btn_Buy1.gameObject, iTween.Hash("x",Buy1_posi.x, "y", Buy1_posi.y, "time", 1, "islocal",true, "delay", 0.1f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Buy2.gameObject, iTween.Hash("x", Buy2_posi.x, "y", Buy2_posi.y , "time", 1, "islocal",true, "delay", 0.1f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Buy3.gameObject, iTween.Hash("x", Buy3_posi.x, "y", Buy3_posi.y , "time", 1, "islocal",true, "delay", 0.1f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	
	 				           
	iTween.MoveTo(Btn_MoreGames_Store.gameObject, iTween.Hash("x", MG_Store_posi.x, "y", MG_Store_posi.y , "time", 1, "islocal",true, "delay", 0f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Btn_Home_Store.gameObject, iTween.Hash("x", Home_Store_Posi.x,"y", Home_Store_Posi.y , "time", 1, "islocal",true, "delay", 0f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(No_Ads.gameObject, iTween.Hash("x", No_Ads_Posi.x, "y", No_Ads_Posi.y, "time", 1, "islocal",true, "delay", 0f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Buy_Levels.gameObject, iTween.Hash("x", Buy_Levels_posi.x, "y", Buy_Levels_posi.y, "time", 1, "islocal",true, "delay",0f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Buy_Levels_Planes.gameObject, iTween.Hash("x", Buy_LP_Posi.x, "y", Buy_LP_Posi.y, "time", 1, "islocal",true, "delay", 0f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Store_Panel.gameObject, iTween.Hash("x", Store_Panel_posi.x, "y", Store_Panel_posi.y, "time", 1, "islocal",true, "delay", 0.1f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	iTween.MoveTo(Store_Title.gameObject, iTween.Hash("x", Store_Title_posi.x, "y", Store_Title_posi.y, "time", 1, "islocal",true, "delay",0.1f,
 			           "easetype", iTween.EaseType.easeInOutSine));
	}
	
	 /// <summary>
	 /// Every button is tested on its own with no else, so a point inside overlapping rectangles
	 /// fires each of them. Both GetScreenRect and mousePosition are in screen pixels, and the
	 /// activeInHierarchy check keeps hidden buttons, such as owned buy buttons, from reacting.
	 /// </summary>
	 void MenuClickTransmission (Vector3 mousePosition)
    {
        // Play hands over to LevelSelection: it sets ShowLevel to 1, shows the first page by
        // disabling Previous and enabling Next, tweens the level list in, then clears the menu.
        if (Btn_Play.GetScreenRect().Contains(mousePosition) && Btn_Play.gameObject.activeInHierarchy)
        {
        	print("playbutton pressed");
            LevelSelection.ShowLevel = 1;
            LevelSelection.LS_Script.Btn_Previous.gameObject.SetActive(false);
            LevelSelection.LS_Script.Btn_Next.gameObject.SetActive(true);
            LevelSelection.LS_Script.LS_TweenIN();
            print("ShowLevel"+ LevelSelection.ShowLevel);
 			Btn_Audio.audio.Play(); 
 			MenuExit();
        }
       	
       		
       	
		// The store and settings both set ShowLevel to -1. Settings does not call MenuExit,
		// because SettingsTweenIN already moves the main buttons away itself.
		if (Btn_Store.GetScreenRect().Contains(mousePosition) && Btn_Store.gameObject.activeInHierarchy)
        {		print("store pressed");
				StoreTweenIN();
				Btn_Audio.audio.Play(); 
				MenuExit();
				LevelSelection.ShowLevel=-1;
		}
		if (Btn_Settings.GetScreenRect().Contains(mousePosition) && Btn_Settings.gameObject.activeInHierarchy)
		{
			print("Settings");
			Btn_Audio.audio.Play(); 
			LevelSelection.ShowLevel=-1;
			SettingsTweenIN(); 
		}
		if(Btn_MoreGames.GetScreenRect().Contains(mousePosition) && Btn_MoreGames.gameObject.activeInHierarchy)
		{
		print("MoreGames pressed");
		Btn_Audio.audio.Play();
		gameConfigs.moreGames();
		}
		if (Btn_Achievements.GetScreenRect().Contains(mousePosition) && Btn_Achievements.gameObject.activeInHierarchy)
		{
		print("Achievements pressed");
		Btn_Audio.audio.Play();
		}
		if (Btn_LeaderBoard.GetScreenRect().Contains(mousePosition) && Btn_LeaderBoard.gameObject.activeInHierarchy)
		{
		print("LeaderBoardbutton pressed");
		Btn_Audio.audio.Play();
		}
		/*
		Settings stuffs
		*/
        if (Btn_Home.GetScreenRect().Contains(mousePosition) && Btn_Home.gameObject.activeInHierarchy)
        {
        // Home from settings restores the menu layout, sets ShowLevel to 0, and refreshes level
        // locks in LevelSelection, since purchases may have changed the counts.
        print("Homebutton pressed");
 		Btn_Audio.audio.Play();
		MenuTweenIN();
		LevelSelection.ShowLevel=0;
		LevelSelection.mee.checkLevelsUnlock();
        }
        /*
		Store Stuffs
		*/
		
		if (Btn_Buy1.GetScreenRect().Contains(mousePosition) && Btn_Buy1.gameObject.activeInHierarchy)
        {
		// The purchase result arrives later through purchaseSucceededEvent or purchaseFailedEvent;
		// unlock values are only written in those callbacks.
		print("Buy1 pressed No Ads");
		GoogleIAB.purchaseProduct( "com.integer.planeparking3d.noads" , "payload that gets stored and returned");
		onTimeclick =true;
		Btn_Audio.audio.Play();
		}
		if (Btn_Buy2.GetScreenRect().Contains(mousePosition) && Btn_Buy2.gameObject.activeInHierarchy)
        {
		print("Buy2 pressed unlock all Planes");
		GoogleIAB.purchaseProduct( "com.integer.planeparking3d.unlockallplanes" , "payload that gets stored and returned");
		onTimeclick =true;
		Btn_Audio.audio.Play();
		}
		if (Btn_Buy3.GetScreenRect().Contains(mousePosition) && Btn_Buy3.gameObject.activeInHierarchy)
        {
		print("Buy3 pressed unlock all Planes and Levels");
		GoogleIAB.purchaseProduct( "com.integer.planeparking3d.unlockalllevelsandplanes" , "payload that gets stored and returned");
		onTimeclick =true;
		Btn_Audio.audio.Play();
		}
		if (Btn_MoreGames_Store.GetScreenRect().Contains(mousePosition) && Btn_MoreGames_Store.gameObject.activeInHierarchy)
        {
		print("Moregames_Store pressed");
		gameConfigs.moreGames();
 		Btn_Audio.audio.Play();
		}
		if (Btn_MG_Set.GetScreenRect().Contains(mousePosition) && Btn_MG_Set.gameObject.activeInHierarchy)
        {
		print("Moregames_Set pressed");
		gameConfigs.moreGames();
 		Btn_Audio.audio.Play();
		}
		
		// Store home runs StoreTweenOUT and MenuTweenIN together, so both animations play at the
		// same time.
		if (Btn_Home_Store.GetScreenRect().Contains(mousePosition) && Btn_Home_Store.gameObject.activeInHierarchy)
        {
		print("Home_Store pressed");
 		Btn_Audio.audio.Play();
		LevelSelection.ShowLevel=0;
		StoreTweenOUT();
		MenuTweenIN();
		}
		if (Btn_PromoCode.GetScreenRect().Contains(mousePosition) && Btn_PromoCode.gameObject.activeInHierarchy)
        {
		print("PomoCode");
 		// Prompt text and code are both passed to gameConfigs, which handles checking and
 		// unlocking. Unlike the other buttons, this one plays no click sound.
 		gameConfigs.mee.usePromoCode("Enter Promo Code to unlock all Levels and Planes, worth $5.99","YOUR_PROMO_CODE");
		}

    }

}
