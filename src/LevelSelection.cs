/*
 * Drives a paged level-select menu built from legacy GUITexture elements: fifteen level tiles
 * shown three per page over five pages, with Next, Previous, Home and MoreGames buttons. The
 * static ShowLevel picks the page, and 0 means the whole panel sits off screen. Start and each
 * Next/Previous click call LS_TweenIN, which uses iTween to slide the current page's tiles into
 * view and other tiles away, then toggle which arrows are active. A count of unlocked levels read
 * from PlayerPrefs sets each tile's locked or unlocked art and also decides which tile clicks load
 * a level. Update passes each left-button release to MenuClickTransmission, which hit-tests the
 * elements in pixel space.
 */
using UnityEngine;

/// <summary>
/// Levels must hold at least 15 GUITextures, and UnLockedLevels and LockedLevels at least 15
/// textures each, because Awake, Start, checkLevelsUnlock and the click handler index 0 through 14
/// directly.
/// </summary>
public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// Static handle to the instance, assigned in Start together with mee, so both are null until
    /// this component's Start has run.
    /// </summary>
    public static LevelSelection LS_Script;
    public GameObject Btn_Audio;
    /// <summary>
    /// LS_BG is stretched to the full screen in Start; the other elements are sized by
    /// GuiTextureSizer against the 1280 x 800 layout.
    /// </summary>
    public GUITexture Btn_Next, Btn_Previous, Btn_MoreGames, Btn_Home, LS_BG, LS_Panel, LS_Panel2, LS_Title;
    /// <summary>
    /// Starting transform positions, captured in Awake before any tween has moved the elements.
    /// </summary>
    private Vector3 Next_Posi, Previous_Posi, Home_Posi, MoreGames_Posi, Level1_Posi, Level2_Posi, Level3_Posi, Level4_Posi, Level5_Posi, Level6_Posi, Level7_Posi, Level8_Posi, Level9_Posi, Level10_Posi, Level11_Posi, Level12_Posi, Level13_Posi, Level14_Posi, Level15_Posi;
    public GUITexture[] Levels;
    /// <summary>
    /// Current page: 0 keeps the panel hidden, and 1 to 5 each show three tiles. Because the field
    /// is static, it keeps its value when this scene loads again, so Start reopens the last page.
    /// Next is deactivated at 5 or above, so clicks never push the page past 5. The Home click sets
    /// it back to 0.
    /// </summary>
    public static int ShowLevel = 0;
    /// <summary>
    /// Parallel to Levels: entry k is the art for tile k when unlocked, and the matching entry in
    /// LockedLevels is its art when locked.
    /// </summary>
    public Texture[] UnLockedLevels;
	public Texture[] LockedLevels;
    /// <summary>
    /// Reference layout size in pixels; GuiTextureSizer scales each texture by the ratio of the
    /// real screen size to this size.
    /// </summary>
    float GUIPageWidth = 1280;
    float GUIPageHeight = 800;
    float GUITextureHeight, GUITextureWidth;
    public static LevelSelection mee;
    /// <summary>
    /// Reads transforms only. The nextGame test just logs a message and changes no state.
    /// </summary>
    void Awake()
    {
        if (LevelWinScript.nextGame == 5)
        {
            print("level selection");
        }
		Next_Posi = Btn_Next.transform.position;
        Previous_Posi = Btn_Previous.transform.position;
        Home_Posi = Btn_Home.transform.position;
        MoreGames_Posi = Btn_MoreGames.transform.position;
        // Levels must already contain 15 entries at this point, or this block throws an
        // IndexOutOfRangeException.
        Level1_Posi = Levels[0].transform.position;
        Level2_Posi = Levels[1].transform.position;
        Level3_Posi = Levels[2].transform.position;
        Level4_Posi = Levels[3].transform.position;
        Level5_Posi = Levels[4].transform.position;
        Level6_Posi = Levels[5].transform.position;
        Level7_Posi = Levels[6].transform.position;
        Level8_Posi = Levels[7].transform.position;
        Level9_Posi = Levels[8].transform.position;
        Level10_Posi = Levels[9].transform.position;
        Level11_Posi = Levels[10].transform.position;
        Level12_Posi = Levels[11].transform.position;
        Level13_Posi = Levels[12].transform.position;
        Level14_Posi = Levels[13].transform.position;
        Level15_Posi = Levels[14].transform.position;
    }
    /// <summary>
    /// Sizes every element before the first tween so iTween moves rectangles that are already
    /// scaled. It then places the page and the arrows from ShowLevel, applies lock art and finally
    /// stretches the background.
    /// </summary>
    void Start()
    {
        // Both static references are published here rather than in Awake.
        mee = this;
        LS_Script = this;

        GuiTextureSizer(Btn_Next);
        GuiTextureSizer(Btn_Previous);
        GuiTextureSizer(Btn_Home);
        GuiTextureSizer(Btn_MoreGames);
        GuiTextureSizer(LS_Panel);
        GuiTextureSizer(LS_Panel2);
        GuiTextureSizer(LS_Title);
        // Fixed at 15 tiles, matching the index range used in every other method.
        for (int i = 0; i < 15; i++)
        {
            GuiTextureSizer(Levels[i]);
        }

        // With ShowLevel 0 this first call matches no branch and does nothing, and the else branch
        // below slides everything off screen. With ShowLevel 1 to 5 the page's tweens start here
        // and are issued again, with the same targets, by the call that follows.
        LS_TweenIN();
        if (ShowLevel >= 1)
        {
            LS_TweenIN();
        }
        else if (ShowLevel <= 0)
        {
            LS_TweenOUT();
        }
        // Arrow rules, applied again after each Next or Previous click: at page 1 or below
        // Previous is hidden, at 5 or above Next is hidden, and otherwise both show. For example,
        // ShowLevel 3 activates both arrows, while ShowLevel 0 shows only Next.
        if (ShowLevel <= 1)
        {
            Btn_Previous.gameObject.SetActive(false);
            Btn_Next.gameObject.SetActive(true);
        }
        else
        {
            Btn_Previous.gameObject.SetActive(true);
        }
        if (ShowLevel >= 5)
        {
            Btn_Next.gameObject.SetActive(false);
            Btn_Previous.gameObject.SetActive(true);
        }
        else
        {
            Btn_Next.gameObject.SetActive(true);
        }
        // Runs after the tweens start; it changes only textures, not positions.
        checkLevelsUnlock();
		// The background is not scaled by GuiTextureSizer. Its inset starts at the bottom-left
		// corner and spans the whole screen.
		LS_BG.pixelInset = new Rect(0, 0, Screen.width,Screen.height);
        print("Levels :" + PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels));
    }

    /// <summary>
    /// Tile k counts as unlocked when k is below the stored count, so the count is the number of
    /// leading levels that are open. For example, a count of 3 gives tiles 0, 1 and 2 their
    /// unlocked art and tiles 3 to 14 their locked art. PlayerPrefs.GetInt returns 0 when the key
    /// is absent, which leaves all fifteen tiles locked, and a count above 15 unlocks them all. The
    /// method is public, so other code can call it to refresh the art.
    /// </summary>
    public void checkLevelsUnlock() {
        int i = PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels);
        print("J :" + i);
        for(int k=0;k<=14;k++){
            if (k < i)
            {
 Levels[k].texture = UnLockedLevels[k];            
            }
            else
            {
                Levels[k].texture = LockedLevels[k];

            }
        }
    }
    /// <summary>
    /// Sets the inset so the element keeps its size relative to the 1280 x 800 layout, anchored at
    /// its own position with a 0,0 offset. For example, a 256 x 100 texture on a 1920 x 1200 screen
    /// becomes 1920 * 256 / 1280 = 384 by 1200 * 100 / 800 = 150 pixels. The int texture size is
    /// divided by a float, so the ratio is not truncated. Width and height scale separately, so the
    /// aspect ratio follows the screen's. The element must already have a texture assigned.
    /// </summary>
    void GuiTextureSizer(GUITexture GUITextureName)
    {
        GUITextureName.pixelInset = new Rect(0, 0, Screen.width * (GUITextureName.texture.width / GUIPageWidth), Screen.height * (GUITextureName.texture.height / GUIPageHeight));
    }
    /// <summary>
    /// Acts only when button 0 is released, so each click is handled once, on release.
    /// </summary>
    void Update()
    {
        if (Input.GetMouseButtonUp(0))
        {
            MenuClickTransmission(Input.mousePosition);
        }


    }
    /// <summary>
    /// Each page branch drops its three tiles to local y 0.35 with delays of 0.1, 0.2 and 0.3 so
    /// they arrive one after another. It sends other tiles to y 1.5, above the visible 0 to 1
    /// viewport range of a GUITexture. Page 1 shows tiles 0-2, page 2 shows 3-5, page 3 shows 6-8,
    /// page 4 shows 9-11 and page 5 shows 12-14. Only tiles named in a branch move, and any other
    /// tile stays where its last tween left it. A ShowLevel outside 1 to 5 matches no branch.
    /// </summary>
    public void LS_TweenIN()
    {
        // Page 1 is the only branch that also brings the title, panel and all four buttons into
        // view; the other pages move tiles only.
        if (ShowLevel == 1)
        {
            iTween.MoveTo(LS_Title.gameObject, iTween.Hash("x", 0.38, "y", 0.82f, "time", 1, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(LS_Panel.gameObject, iTween.Hash("x", 0.15, "y", 0.18f, "time", 1, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));

            iTween.MoveTo(Levels[0].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[1].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[2].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[3].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[4].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[5].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[6].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[7].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[8].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[9].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));


            // Next at x 0.85 and Previous at 0.07 sit on either side of the tiles, while Home and
            // MoreGames share the title's height of 0.82 at the left and right edges.
            iTween.MoveTo(Btn_Next.gameObject, iTween.Hash("x", 0.85f, "time", 1, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Btn_Previous.gameObject, iTween.Hash("x", 0.07f, "time", 1, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Btn_Home.gameObject, iTween.Hash("x", 0.02, "y", 0.82f, "time", 1, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Btn_MoreGames.gameObject, iTween.Hash("x", 0.9f, "y", 0.82, "time", 1, "islocal", true, "delay", 0.4f, "easetype", iTween.EaseType.easeInOutSine));
        }
        // Shows tiles 3-5 and lifts tiles 0-2 and 6-9, the pages on either side.
        if (ShowLevel == 2)
        {
            iTween.MoveTo(Levels[3].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[4].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[5].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[0].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[1].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[2].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[7].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[8].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[9].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[6].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
        }
        // Shows tiles 6-8 and lifts tiles 0-5 and 9-11.
        if (ShowLevel == 3)
        {
            iTween.MoveTo(Levels[6].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[7].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[8].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[1].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[2].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[3].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[4].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[5].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[0].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[9].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[10].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[11].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
        }
        // Shows tiles 9-11 and lifts tiles 0-3, 5-8 and 12-14.
        if (ShowLevel == 4)
        {
            iTween.MoveTo(Levels[0].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[1].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[2].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[3].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));

            iTween.MoveTo(Levels[5].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[6].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[7].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[8].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            
            iTween.MoveTo(Levels[12].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[13].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[14].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            
            iTween.MoveTo(Levels[9].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[10].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[11].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
        }
        // Last page: shows tiles 12-14 and lifts tiles 0-3 and 5-11.
        if (ShowLevel == 5)
        {
            iTween.MoveTo(Levels[0].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[1].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[2].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[3].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));

            iTween.MoveTo(Levels[5].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[6].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[7].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[8].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));

            iTween.MoveTo(Levels[9].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[10].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[11].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[12].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[13].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Levels[14].gameObject, iTween.Hash("y", 0.35f, "time", 0.5, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
        }
    }
    /// <summary>
    /// Does nothing unless ShowLevel is already 0, so the caller must set it first, as the Home
    /// click does. It hides the whole menu: every tile goes to y 1.5, the panel drops below the
    /// screen to y -1, the title and the Home and MoreGames buttons rise above it, Next leaves to
    /// the right and Previous to the left.
    /// </summary>
    public void LS_TweenOUT()
    {
        if (ShowLevel == 0)
        {
            for (int i = 0; i < 15; i++)
            {
                iTween.MoveTo(Levels[i].gameObject, iTween.Hash("y", 1.5f, "time", 0.5, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            }
            iTween.MoveTo(LS_Panel.gameObject, iTween.Hash("y", -1f, "time", 1, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(LS_Title.gameObject, iTween.Hash("y", 1.15f, "time", 1, "islocal", true, "delay", 0f, "easetype", iTween.EaseType.easeInOutSine));

            iTween.MoveTo(Btn_Next.gameObject, iTween.Hash("x", 1.5f, "time", 1, "islocal", true, "delay", 0.1f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Btn_Previous.gameObject, iTween.Hash("x", -0.5f, "time", 1, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Btn_Home.gameObject, iTween.Hash("y", 1.1f, "time", 1, "islocal", true, "delay", 0.3f, "easetype", iTween.EaseType.easeInOutSine));
            iTween.MoveTo(Btn_MoreGames.gameObject, iTween.Hash("y", 1.1f, "time", 1, "islocal", true, "delay", 0.4f, "easetype", iTween.EaseType.easeInOutSine));
        }
    }
    /// <summary>
    /// Hit-tests in screen pixels; Input.mousePosition and GetScreenRect both measure from the
    /// bottom-left corner. Each element is checked in its own if rather than an else-if, so one
    /// release can trigger more than one branch wherever rectangles overlap. The activeInHierarchy
    /// test makes hidden arrows ignore clicks. Tiles are never deactivated here, so a tile parked
    /// at y 1.5 is missed only because its rectangle lies off screen.
    /// </summary>
    void MenuClickTransmission(Vector3 mousePosition)
    {
        if ((Btn_Next.GetScreenRect().Contains(mousePosition)) && (Btn_Next.gameObject.activeInHierarchy))
        {
            // Next is active only while the page is below 5, so this increment keeps ShowLevel at
            // 5 or less. LS_TweenIN must run after the increment so the new page is the one
            // animated.
            ShowLevel++;
            LS_TweenIN();
            print("Next pressed");
            Btn_Audio.audio.Play();
            // The same arrow rules as in Start, applied again for the new page. For example, going
            // from page 1 to 2 activates Previous, and going from 4 to 5 deactivates Next.
            if (ShowLevel <= 1)
            {
                Btn_Previous.gameObject.SetActive(false);
                Btn_Next.gameObject.SetActive(true);
            }
            else
            {
                Btn_Previous.gameObject.SetActive(true);
            }
            if (ShowLevel >= 5)
            {
                Btn_Next.gameObject.SetActive(false);
                Btn_Previous.gameObject.SetActive(true);
            }
            else
            {
                Btn_Next.gameObject.SetActive(true);
            }
        }
        if ((Btn_Previous.GetScreenRect().Contains(mousePosition)) && (Btn_Previous.gameObject.activeInHierarchy))
        {
            // Decrements and replays the page tween; the arrow rules below then hide Previous once
            // the page reaches 1.
            ShowLevel--;
            LS_TweenIN();
            print("Prev pressed");
            Btn_Audio.audio.Play();
            if (ShowLevel <= 1)
            {
                Btn_Previous.gameObject.SetActive(false);
                Btn_Next.gameObject.SetActive(true);
            }
            else
            {
                Btn_Previous.gameObject.SetActive(true);
            }
            if (ShowLevel >= 5)
            {
                Btn_Next.gameObject.SetActive(false);
                Btn_Previous.gameObject.SetActive(true);
            }
            else
            {
                Btn_Next.gameObject.SetActive(true);
            }
        }
        if ((Btn_Home.GetScreenRect().Contains(mousePosition)) && (Btn_Home.gameObject.activeInHierarchy))
        {
            // ShowLevel must be 0 before LS_TweenOUT runs, because that method does nothing
            // otherwise. The arrows' active states are left unchanged here; TweenOUT moves them
            // off screen instead.
            ShowLevel = 0;
            LS_TweenOUT();
			MenuSript.myScript.MenuTweenIN();
			Btn_Audio.audio.Play();
        }
        if ((Btn_MoreGames.GetScreenRect().Contains(mousePosition)) && (Btn_MoreGames.gameObject.activeInHierarchy))
        {
            print("MoreGames pressed");
			Btn_Audio.audio.Play();
            gameConfigs.moreGames();
        }
        // Tile k loads only when the stored unlocked count is at least k + 1, the same rule
        // checkLevelsUnlock uses for the art, so a tile showing locked art ignores clicks. The
        // count is read from PlayerPrefs again on every check rather than cached. The LoadingFinal
        // static fields are set before Application.LoadLevel so they already hold the chosen level
        // when the LevelLoading scene starts. Level names are zero-padded to two digits.
        if (Levels[0].GetScreenRect().Contains(mousePosition) && ((Levels[0]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 1)
        {
            print("Level1 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level01";
			Application.LoadLevel("LevelLoading");
			

        }
        // Same pattern as tile 0, one index higher: this tile needs a count of at least 2 and
        // loads Level02.
        if (Levels[1].GetScreenRect().Contains(mousePosition) && ((Levels[1]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 2)	
        {
            print("Level2 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level02";
			Application.LoadLevel("LevelLoading");
        }
        if (Levels[2].GetScreenRect().Contains(mousePosition) && ((Levels[2]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 3)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level03";
			Application.LoadLevel("LevelLoading");
        }
        if (Levels[3].GetScreenRect().Contains(mousePosition) && ((Levels[3]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 4)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level04";
			Application.LoadLevel("LevelLoading");
        }
        if (Levels[4].GetScreenRect().Contains(mousePosition) && ((Levels[4]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 5)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level05";
			Application.LoadLevel("LevelLoading");
        }
        if (Levels[5].GetScreenRect().Contains(mousePosition) && ((Levels[5]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 6)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level06";
			Application.LoadLevel("LevelLoading");
        }
        if (Levels[6].GetScreenRect().Contains(mousePosition) && ((Levels[6]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 7)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level07";
			Application.LoadLevel("LevelLoading");
        }
        if (Levels[7].GetScreenRect().Contains(mousePosition) && ((Levels[7]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 8)	
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level08";
			Application.LoadLevel("LevelLoading");
        }
        if (Levels[8].GetScreenRect().Contains(mousePosition) && ((Levels[8]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 9)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level09";
			Application.LoadLevel("LevelLoading");
        }
        if (Levels[9].GetScreenRect().Contains(mousePosition) && ((Levels[9]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 10)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level10";
			Application.LoadLevel("LevelLoading");
        }
        // The print text here does not follow the tile index, so the level name, not the log line,
        // shows which tile was pressed.
        if (Levels[10].GetScreenRect().Contains(mousePosition) && ((Levels[10]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 11)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level11";
			Application.LoadLevel("LevelLoading");
        }
        if (Levels[11].GetScreenRect().Contains(mousePosition) && ((Levels[11]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 12)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level12";
			Application.LoadLevel("LevelLoading");
        }
        if (Levels[12].GetScreenRect().Contains(mousePosition)&& ((Levels[12]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 13)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level13";
			Application.LoadLevel("LevelLoading");
        }
        if (Levels[13].GetScreenRect().Contains(mousePosition) && ((Levels[13]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 14)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level14";
			Application.LoadLevel("LevelLoading");
        }
        // The last tile needs all 15 levels unlocked, that is, a stored count of 15 or more.
        if (Levels[14].GetScreenRect().Contains(mousePosition) && ((Levels[14]).gameObject.activeInHierarchy) && PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels) >= 15)
        {
            print("Level3 pressed");
			Btn_Audio.audio.Play();
			LoadingFinal.GoToPlaneSelection = true;
			LoadingFinal.levelName = "Level15";
			Application.LoadLevel("LevelLoading");
        }
    }
}
