/*
 * Shows the end-of-level screen and records the player's progress when the scene starts. Start
 * sizes every GUITexture to the screen and uses the current level to pick one of two pages: the
 * level-complete page for levels up to 15, or the game-complete page beyond that. It then slides
 * the chosen page's widgets in with iTween, rates the time taken, and writes score, unlocked
 * levels and unlocked planes to PlayerPrefs. After that, Update sends each mouse press to
 * clickcontrol, which hit-tests the buttons of whichever page is active.
 */
using System;
using UnityEngine;

public class LevelWinScript : MonoBehaviour
{
    public GameObject Btn_Audio;

    public Camera cam;

    public GUITexture Win_BG;
    public GUITexture Win_Panel;
    public GUITexture Btn_Next;
    public GUITexture Btn_Replay;
    public GUITexture Btn_Home;
    public GUITexture Btn_MoreGames;
    public GUITexture Btn_Achv;
    public GUITexture Btn_LdrBrd;
    public GUITexture gameWin_BG;
    public GUITexture gameWin_Panel;
    public GUITexture OneStar;
    public GUITexture TwoStar;
    public GUITexture ThreeStar;
    public GUITexture Game_Complete_Home;
    public GUITexture Game_Complete_MoreGames;
    public GUITexture Btn_fb_Share;
    public GUIText GameCompleteMsg;
    public GUITexture Your_Score;
    public GUITexture Total_Score;
    public GUITexture LvlComplete_Title;
    public GUITexture Btn_FbMsg;
    public GUITexture Btn_WhatsApp;
    public GUITexture Btn_Twitter;
    /// <summary>
    /// These counters are static, so their values survive scene loads and can be read through the
    /// class without an instance. unlocklevel is always one more than the level that was just
    /// finished.
    /// </summary>
    public static int nextlevel = 0;
    public static int unlocklevel;
    private int ScoreTOTALRAVI;
    private int levelscore;
    public static bool levelcomplete;
    public static int maxunlocked;
    private bool scoreDelay;
    GUIStyle textStyle = new GUIStyle();
    public Font scoreFont;
    private float _totalSecs;
    private bool draw2Stars;
    private bool draw3Stars;
    private bool draw1Stars;
    public static int nextGame;
    private float GUITextureHeight;
    private float GUITextureWidth;
    private GameObject levelfailsounds;
    private GameObject levelcompletesounds;
    private GameObject GameComplete;
    private GameObject LevelComplete;
    /// <summary>
    /// Reference layout size that GuiTextureSizer scales against, so each texture keeps the same
    /// share of the screen at any resolution.
    /// </summary>
    float GUIPageWidth = 1280f;
    float GUIPageHeight = 800f;
    /// <summary>
    /// Starts at 0, and OnGUI raises it toward 1 to fade the score labels in.
    /// </summary>
    float scoreAlpha;

    /// <summary>
    /// The pages are looked up here, before Start switches one of them off. GameObject.Find only
    /// returns active objects, so a page that is already inactive would not be found.
    /// </summary>
    void Awake()
    {
        GameComplete = GameObject.Find("GameWinPage");
        LevelComplete = GameObject.Find("LevelCompletePage");
    }

    /// <summary>
    /// Sets the pixel size from the texture's share of the 1280x800 layout, with a zero offset so
    /// the transform alone places it. For example, a 256x128 texture on a 1920x1080 screen becomes
    /// 1920*0.2 = 384 by 1080*0.16 = 172.8 pixels.
    /// </summary>
    void GuiTextureSizer(GUITexture GUITextureName)
    {
        GUITextureName.pixelInset = new Rect(0f, 0f, Screen.width * (GUITextureName.texture.width / GUIPageWidth), Screen.height * (GUITextureName.texture.height / GUIPageHeight));
    }

    void Start()
    {
        // The background is stretched to fill the whole screen rather than scaled by texture size.
        Win_BG.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
        GuiTextureSizer(Win_Panel);
        GuiTextureSizer(Btn_Next);
        GuiTextureSizer(Btn_Replay);
        GuiTextureSizer(Btn_Home);
        GuiTextureSizer(Btn_MoreGames);
        GuiTextureSizer(Btn_Achv);
        GuiTextureSizer(Btn_LdrBrd);
        GuiTextureSizer(Btn_fb_Share);
        GuiTextureSizer(Your_Score);
        GuiTextureSizer(Total_Score);
        GuiTextureSizer(Btn_WhatsApp);
        GuiTextureSizer(Btn_FbMsg);
        GuiTextureSizer(Btn_Twitter);

        GuiTextureSizer(gameWin_Panel);
        GuiTextureSizer(OneStar);
        GuiTextureSizer(TwoStar);
        GuiTextureSizer(ThreeStar);
        GuiTextureSizer(Game_Complete_Home);
        GuiTextureSizer(Game_Complete_MoreGames);
        GuiTextureSizer(LvlComplete_Title);

        // Level 5 gives nextlevel 5 and unlocklevel 6, which is the level that finishing this one
        // opens.
        nextlevel = JControlledCar.currentlevel;
        unlocklevel = nextlevel;
        unlocklevel++;
        // Level 15 is the last level that gets the normal complete page. Anything above it shows
        // the game-complete page instead.
        if (JControlledCar.currentlevel <= 15)
        {
            LevelComplete.SetActive(true);
            GameComplete.SetActive(false);
            
            // Positions are viewport fractions, since GUITextures lay out in 0..1 screen space.
            // The staggered delays bring the widgets in one after another.
            iTween.MoveTo(this.Win_Panel.gameObject, iTween.Hash("x", 0.2f, "y", 0.15f, "time", 0.7f, "delay", 0, "easetype", "easeOutExpo"));

            iTween.MoveTo(this.Btn_Next.gameObject, iTween.Hash("x", 0.5575f, "y", 0.1325f, "time", 1, "delay", 0.2f, "easetype", "easeOutExpo"));

            iTween.MoveTo(this.Btn_Replay.gameObject, iTween.Hash("x", 0.43f, "y", 0.1275f, "time", 1, "delay", 0.2f, "easetype", "easeOutExpo"));

            iTween.MoveTo(this.Btn_Home.gameObject, iTween.Hash("x", 0.02f, "y", 0.82f, "time", 1, "delay", 0.6f, "easetype", "easeOutExpo"));

            iTween.MoveTo(this.Btn_MoreGames.gameObject, iTween.Hash("x", 0.895f, "y", 0.82, "time", 1, "delay", 0.8f, "easetype", "easeOutExpo"));

            iTween.MoveTo(this.Btn_Achv.gameObject, iTween.Hash("x", 0.01f, "y", 0.01f, "time", 0.6f, "delay", 0.1f, "easetype", "easeOutExpo"));

            iTween.MoveTo(this.Btn_LdrBrd.gameObject, iTween.Hash("x", 0.12f, "y", 0.01f, "time", 0.6f, "delay", 0.2f, "easetype", "easeOutExpo"));

            iTween.MoveTo(this.Btn_fb_Share.gameObject, iTween.Hash("x", 0.32, "y", -0.01, "time", 1f, "delay", 0.2f, "easetype", "easeOutExpo"));
            iTween.MoveTo(this.Btn_FbMsg.gameObject, iTween.Hash("x", 0.425, "y", -0.01, "time", 1f, "delay", 0.3f, "easetype", "easeOutExpo"));
            iTween.MoveTo(this.Btn_WhatsApp.gameObject, iTween.Hash("x", 0.535, "y", -0.01, "time", 1f, "delay", 0.4f, "easetype", "easeOutExpo"));
            iTween.MoveTo(this.Btn_Twitter.gameObject, iTween.Hash("x", 0.64, "y", -0.01, "time", 1f, "delay", 0.5f, "easetype", "easeOutExpo"));
            levelcomplete = true;
            // Must run before the star checks below, because it sets the draw flags and levelscore
            // that they read.
            showRating();
            // Only z is tweened here, so the stars keep their placed x and y. The 0.5 s steps in
            // delay reveal each earned star one after another.
            if (draw1Stars)
            {
                iTween.MoveTo(this.OneStar.gameObject, iTween.Hash("z", 1, "time", 0.6f, "delay", 1.0, "easetype", "easeOutExpo"));
            }
            else if (draw2Stars)
            {
                iTween.MoveTo(this.OneStar.gameObject, iTween.Hash("z", 1, "time", 0.6f, "delay", 1.0, "easetype", "easeOutExpo"));

                iTween.MoveTo(this.TwoStar.gameObject, iTween.Hash("z", 1, "time", 0.6f, "delay", 1.5, "easetype", "easeOutExpo"));
            }
            else if (draw3Stars)
            {
                iTween.MoveTo(this.OneStar.gameObject, iTween.Hash("z", 1, "time", 0.6f, "delay", 1.0, "easetype", "easeOutExpo"));

                iTween.MoveTo(this.TwoStar.gameObject, iTween.Hash("z", 1, "time", 0.6f, "delay", 1.5, "easetype", "easeOutExpo"));

                iTween.MoveTo(this.ThreeStar.gameObject, iTween.Hash("z", 1, "time", 0.6f, "delay", 2.0, "easetype", "easeOutExpo"));
            }

            // The level's points are added to the saved running total. This happens only on this
            // branch, so finishing past the last level adds nothing.
            PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore);

            // The stored value only ever grows, so replaying an earlier level does not lower saved
            // progress.
            if (unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
            {
                PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
            }
            print(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));

        }
        else
        {
            // On the game-complete page a single star image is shown. Its texture is chosen by the
            // rating, and all three share one spot.
            LevelComplete.SetActive(false);
            GameComplete.SetActive(true);
            gameWin_BG.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
            iTween.MoveTo(this.gameWin_Panel.gameObject, iTween.Hash("x", 0.175f, "y", 0.3f, "time", 1, "delay", 0.5f, "easetype", "easeOutExpo"));
            iTween.MoveTo(this.Game_Complete_Home.gameObject, iTween.Hash("x", 0.15f, "y", 0.1958023f, "time", 0.6f, "delay", 1, "easetype", "easeOutExpo"));

            iTween.MoveTo(this.Game_Complete_MoreGames.gameObject, iTween.Hash("x", 0.7679902f, "y", 0.1958023f, "time", 0.6f, "delay", 1, "easetype", "easeOutExpo"));
            iTween.MoveTo(this.GameCompleteMsg.gameObject, iTween.Hash("x", 0.2f, "y", 0.65f, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
            showRating();
            if (draw1Stars)
            {
                iTween.MoveTo(this.OneStar.gameObject, iTween.Hash("x", 0.4f, "y", 0.75f, "time", 0.6f, "delay", 2.0, "easetype", "easeOutExpo"));
            }
            else if (draw2Stars)
            {
                iTween.MoveTo(this.TwoStar.gameObject, iTween.Hash("x", 0.4f, "y", 0.75f, "time", 0.6f, "delay", 2.0, "easetype", "easeOutExpo"));
            }
            else if (draw3Stars)
            {
                iTween.MoveTo(this.ThreeStar.gameObject, iTween.Hash("x", 0.4f, "y", 0.75f, "time", 0.6f, "delay", 2.0, "easetype", "easeOutExpo"));
            }
            // Reads the accumulated total from PlayerPrefs, only for logging.
            ScoreTOTALRAVI = PlayerPrefs.GetInt(gameEnum.Score);
            Debug.Log(PlayerPrefs.GetInt(gameEnum.Score) + "ne bondha");
            print("Score" + ScoreTOTALRAVI);
        }
        // A second unlock key is kept in step on both branches, with the same only-if-higher rule.
        if (unlocklevel > PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels))
        {
            PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedLevels, unlocklevel);
        }

        
        print("level complete add is Working");
        CheckPlaneUnLocking();
        // Invoke calls the method by name after 1.5 s, so renaming LevelConpRunactions would
        // silently stop this call.
        Invoke("LevelConpRunactions", 1.5f);
        print("Pltaerprefs Levels:" + gameEnumsAeroplane.totalUnlockedLevels);
    }

    /// <summary>
    /// Runs the level-complete page actions through gameConfigs only on Android builds. On any
    /// other platform it just logs a message.
    /// </summary>
    void LevelConpRunactions()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
            print("Ad_Menu_RunAction is Called");
        }
        else
        {
            print("Ad_Menu_RunAction is Calling But You Dont Have Device!!!");
        }
        print("Calling Menu Run Action");
    }

    /// <summary>
    /// The checks run in order and the last one that matches wins. unlocklevel 7 writes 2, then 3,
    /// then 4, leaving 4. Below 2 nothing is written, and from 12 upward the value is 7.
    /// </summary>
    public void CheckPlaneUnLocking()
    {
        if (unlocklevel >= 2)
        {
            PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedPlanes, 2);
        }
        if (unlocklevel >= 4)
        {
            PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedPlanes, 3);
        }
        if (unlocklevel >= 6)
        {
            PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedPlanes, 4);
        }
        if (unlocklevel >= 8)
        {
            PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedPlanes, 5);
        }
        if (unlocklevel >= 10)
        {
            PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedPlanes, 6);
        }
        if (unlocklevel >= 12)
        {
            PlayerPrefs.SetInt(gameEnumsAeroplane.totalUnlockedPlanes, 7);
        }
    }



    /// <summary>
    /// The rating uses the absolute value of the level time in seconds. 50 or less gives three
    /// stars and 500 points, more than 50 up to 170 gives two stars and 200, and above 170 gives
    /// one star and 100. For example, 120 s yields two stars and 200 points.
    /// </summary>
    void showRating()
    {
        print("On ShowRating Fun");
        _totalSecs = Math.Abs(JControlledCar.timeseconds);
        print("time" + _totalSecs);
        if (_totalSecs > 50 && _totalSecs <= 170)
        {

            draw2Stars = true;
            levelscore = 200;
        }
        else if(_totalSecs > 170 )
        {
            draw1Stars = true;
            levelscore = 100;

        } else if (_totalSecs <= 50)
        {
            print("GREAT.....SHOW 5 STARS");
            draw3Stars = true;
            levelscore = 500;
        }

        
    }


    /// <summary>
    /// Draws the total and level score as text over the level-complete page. Nothing is drawn on
    /// the game-complete page.
    /// </summary>
    void OnGUI()
    {

        // Screen.width / 32 is integer division, so s is always a whole number and its string
        // parses as an int. A 1280-wide screen gives a font size of 40.
        float s = Screen.width / 32;
        textStyle.fontSize = int.Parse(s.ToString());
        // The increase happens once per OnGUI call, not per second, so the fade takes 400 calls.
        // Its speed depends on how many GUI events arrive each frame.
        if (scoreAlpha < 1)
            scoreAlpha += 0.0025f;
        textStyle.normal.textColor = new Color(1, 1, 1, scoreAlpha);
        textStyle.font = scoreFont;
        if (JControlledCar.currentlevel <= 15)
        {
            // GUI rects measure y from the top, so the total sits above the level score at
            // height/2.
            GUI.Label(new Rect(Screen.width / 1.55f, Screen.height / 1.7f, 200, 100), PlayerPrefs.GetInt(gameEnum.Score).ToString(), textStyle);

            GUI.Label(new Rect(Screen.width / 1.55f, Screen.height / 2f, 200, 100), levelscore.ToString(), textStyle);
        }

    }

    /// <summary>
    /// Polls only the left mouse button, which Unity also reports for a single touch.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            clickcontrol(Input.mousePosition);
        }
    }

    /// <summary>
    /// Both GetScreenRect and Input.mousePosition use bottom-left-origin screen pixels, so they can
    /// be compared directly. Every button is tested independently, so a press inside overlapping
    /// rects triggers each of them. The activeInHierarchy check keeps the buttons on the hidden
    /// page from responding.
    /// </summary>
    void clickcontrol(Vector2 position)
    {
        if (Btn_Home.guiTexture.GetScreenRect().Contains(position) && Btn_Home.gameObject.activeInHierarchy)
        {
            Btn_Audio.audio.Play();
            MenuFinal.check = 2;
            LevelSelection.ShowLevel = 0;
            Application.LoadLevel("MainMenu");
        }

        if (Btn_Replay.guiTexture.GetScreenRect().Contains(position) && Btn_Replay.gameObject.activeInHierarchy)
        {
            Btn_Audio.audio.Play();
            // Scene names are zero-padded to two digits, so level 7 loads Level07 and level 12
            // loads Level12.
            if (JControlledCar.currentlevel < 10)
            {
                LoadingFinal.levelName = "Level0" + JControlledCar.currentlevel;
            }
            else
            {
                LoadingFinal.levelName = "Level" + JControlledCar.currentlevel;
            }

            waypoints.islanded = false;
            Application.LoadLevel("LevelLoading");
        }

        if (Btn_Next.guiTexture.GetScreenRect().Contains(position) && Btn_Next.gameObject.activeInHierarchy)
        {
            Btn_Audio.audio.Play();
            MenuFinal.cameFromLevelCompeter = true;
            waypoints.islanded = false;
            MenuFinal.check = 1;
            // The level counter advances before the range check below, so pressing Next on level
            // 15 moves to 16 and leads to the game-complete page.
            JControlledCar.currentlevel++;
            nextGame = 5;
            
            waypoints.islanded = false;
            
            // Instead of loading the next level directly, this loads the loading scene with
            // MainMenu as its target and ShowLevel set to 1.
            if (JControlledCar.currentlevel <= 15)
            {
                LoadingFinal.levelName = "MainMenu";
                LevelSelection.ShowLevel = 1;
                print("Level0" + JControlledCar.currentlevel);
                Application.LoadLevel("LevelLoading");
            }
            else
            {
                // Past the last level, the pages are swapped in place and animated without loading
                // a new scene.
                GameComplete.gameObject.SetActive(true);
                LevelComplete.gameObject.SetActive(false);
                GameCompletMenu();
            }

        }

        // The leaderboard and achievement buttons only play the click sound.
        if (Btn_LdrBrd.guiTexture.GetScreenRect().Contains(position) && Btn_LdrBrd.gameObject.activeInHierarchy)
        {
            print("leaderBoard pressed");
            Btn_Audio.audio.Play();
        }

        if (Btn_Achv.guiTexture.GetScreenRect().Contains(position) && Btn_Achv.gameObject.activeInHierarchy)
        {
            print("Achievement pressed");
            Btn_Audio.audio.Play();
        }

        if (Btn_MoreGames.guiTexture.GetScreenRect().Contains(position) && Btn_MoreGames.gameObject.activeInHierarchy)
        {
            print("MoreGames pressed");
            gameConfigs.moreGames();
            Btn_Audio.audio.Play();
        }

        if (Btn_fb_Share.guiTexture.GetScreenRect().Contains(position) && Btn_fb_Share.gameObject.activeInHierarchy)
        {
            print("fb pressed");
            GameConfigs2015.shareNew();
        }
        if (Btn_WhatsApp.guiTexture.GetScreenRect().Contains(position) && Btn_WhatsApp.gameObject.activeInHierarchy)
        {
            print("WhatsApp pressed");
            Btn_Audio.audio.Play();
            gameConfigs.mee.shareWhatsapp("I am Playing this game http://games.example/pp3d/wa/");
        }

        if (Btn_FbMsg.guiTexture.GetScreenRect().Contains(position) && Btn_FbMsg.gameObject.activeInHierarchy)
        {
            print("fbMsg pressed");
            Btn_Audio.audio.Play();
            gameConfigs.mee.shareFBMessenger("I am Playing this game http://games.example/pp3d/fm/");
        }

        if (Btn_Twitter.guiTexture.GetScreenRect().Contains(position) && Btn_Twitter.gameObject.activeInHierarchy)
        {
            print("Twitter pressed");
            gameConfigs.mee.shareTwitter("I am Playing this game http://games.example/pp3d/tw/");
        }

        // The game-complete Home sets check to 3, while the level page Home sets it to 2. The menu
        // can use this value to tell which screen the player came from.
        if (Game_Complete_Home.guiTexture.GetScreenRect().Contains(position) && Game_Complete_Home.gameObject.activeInHierarchy)
        {
            MenuFinal.check = 3;
            LevelSelection.ShowLevel = 0;
            Btn_Audio.audio.Play();
            Application.LoadLevel("MainMenu");
        }

        if (Game_Complete_MoreGames.guiTexture.GetScreenRect().Contains(position) && Game_Complete_MoreGames.gameObject.activeInHierarchy)
        {
            Btn_Audio.audio.Play();
            gameConfigs.moreGames();
        }
    }

    /// <summary>
    /// Repeats the game-complete entrance animation from Start. It is used when the page is opened
    /// from the Next button rather than at scene start.
    /// </summary>
    void GameCompletMenu()
    {
        gameWin_BG.pixelInset = new Rect(0f, 0f, Screen.width, Screen.height);
        iTween.MoveTo(this.gameWin_Panel.gameObject, iTween.Hash("x", 0.175f, "y", 0.3f, "time", 1, "delay", 0.5f, "easetype", "easeOutExpo"));
        iTween.MoveTo(this.Game_Complete_Home.gameObject, iTween.Hash("x", 0.15f, "y", 0.1958023f, "time", 0.6f, "delay", 1, "easetype", "easeOutExpo"));

        iTween.MoveTo(this.Game_Complete_MoreGames.gameObject, iTween.Hash("x", 0.7679902f, "y", 0.1958023f, "time", 0.6f, "delay", 1, "easetype", "easeOutExpo"));
        iTween.MoveTo(this.GameCompleteMsg.gameObject, iTween.Hash("x", 0.2f, "y", 0.65f, "time", 0.6f, "delay", 0.5f, "easetype", "easeOutExpo"));
    }
}
