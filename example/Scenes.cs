// The host's part: builds each scene that the game's scripts load around the real scripts, as
// Unity's scene files would. Missing art is a blank texture named after its field or asset.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Every scene builder follows the same order: it creates each object a script must point at,
/// assigns it, and only then calls Fill, because Fill skips any field that is no longer null.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The index is what links the three tables: PlaneNames[i], MaterialNames[i] and
	/// PlaneTextures[i] belong to the same plane, and Level finds that index by looking up the
	/// chosen name here.
	/// </summary>
	public static readonly string[] PlaneNames = { "Plane01_new", "Plane02_new", "Plane03_new", "Plane04_new", "Plane05_new", "Plane06_new", "Plane07_new" };
	/// <summary>
	/// Each entry serves both as the Resources key and as the material's own name, so Model,
	/// ChoosePlane and Level all load the same Material object for a given plane.
	/// </summary>
	static readonly string[] MaterialNames = { "Plane 01 Red", "Plan02BodyRed", "Plane_03_Red", "Plane_04_Pink", "Plane_05_Blue", "Plane_06_Blue", "Plane_07_blue" };
	/// <summary>
	/// This order fixes the column order of every PlaneTextures row; for example,
	/// PlaneTextures[2][2] is named "Plane03_new_Yellow".
	/// </summary>
	static readonly string[] ColourNames = { "Red", "Blue", "Yellow" };
	/// <summary>Each plane's three colours, shared by plane selection and the level, as one asset would be.</summary>
	public static readonly Texture[][] PlaneTextures = new Texture[7][];
	/// <summary>Where the scripts slide their GUI in from.</summary>
	static readonly Vector3 OffScreen = new Vector3(-2, -2, 0);

	/// <summary>
	/// The shared art is built first and the scene builders are registered after it, so
	/// PlaneTextures and the materials already exist when any scene is built.
	/// </summary>
	public static void Register()
	{
		for (int i = 0; i < 7; i++)
		{
			PlaneTextures[i] = new Texture[3];
			// For example, i = 0 and c = 1 produce a blank texture named "Plane01_new_Blue".
			for (int c = 0; c < 3; c++) PlaneTextures[i][c] = Blank(PlaneNames[i] + "_" + ColourNames[c]);
			Resources.Add(MaterialNames[i], new Material(Shader.Find("Diffuse")) { name = MaterialNames[i] });
		}
		Resources.Add("CAM", Blank("CAM"));
		Resources.Add("PAUSE BTNH", Blank("PAUSE BTNH"));
		Engine.RegisterScene("MainMenu", MainMenu);
		Engine.RegisterScene("LevelLoading", LevelLoading);
		Engine.RegisterScene("PlaneSelection", ChoosePlane);
		// The "00" format pads the number to two digits, so 1 becomes "Level01" and 15 becomes
		// "Level15"; all fifteen names share the single Level builder.
		for (int level = 1; level <= 15; level++) Engine.RegisterScene("Level" + level.ToString("00"), Level);
		Engine.RegisterScene("WinLevel", WinLevel);
	}

	static void MainMenu()
	{
		MainCamera(new Vector3(0, 1, -10)).AddComponent<MenuCameraMovement>();
		Make("Background", new Vector3(0, 1, 0)).AddComponent<BackGround>();
		GameObject lightning = Make("Lightning", new Vector3(0, 10, 0));
		lightning.AddComponent<Light>();
		lightning.AddComponent<LightningEffect>();

		MenuSript menu = Make("Menu", Vector3.zero).AddComponent<MenuSript>();
		menu.Btn_Audio = Sound("Btn_Audio", menu.transform);
		// Fill must run before the next line, because Btn_Sound is still null until Fill creates
		// an object for it.
		Fill(menu);
		Sound_RS sound = menu.Btn_Sound.gameObject.AddComponent<Sound_RS>();
		// Btn_Sound is assigned before Fill(sound), so Fill keeps the menu's object and does not
		// create a second one for this field.
		sound.Btn_Sound = menu.Btn_Sound;
		Fill(sound);

		LevelSelection levels = Make("LevelSelection", Vector3.zero).AddComponent<LevelSelection>();
		levels.Btn_Audio = Sound("Btn_Audio", levels.transform);
		// These arrays are created with 15 entries before Fill; left null, Fill would turn a
		// Texture[] field into three blanks.
		levels.Levels = new GUITexture[15];
		levels.UnLockedLevels = new Texture[15];
		levels.LockedLevels = new Texture[15];
		for (int i = 0; i < 15; i++)
		{
			// i % 3 cycles x through 0.2, 0.45 and 0.7 (i = 4 gives 0.45); a y of 1.5 puts every
			// level button above the top of the screen.
			levels.Levels[i] = Gui("Level" + (i + 1), 0.2f + 0.25f * (i % 3), 1.5f, levels.transform);
			levels.UnLockedLevels[i] = Blank("Level" + (i + 1) + "_Unlocked");
			levels.LockedLevels[i] = Blank("Level" + (i + 1) + "_Locked");
		}
		// An x of 1.5 places Next beyond the right edge of the screen, and an x of -0.5 places
		// Previous beyond the left edge.
		levels.Btn_Next = Gui("Btn_Next", 1.5f, 0.45f, levels.transform);
		levels.Btn_Previous = Gui("Btn_Previous", -0.5f, 0.45f, levels.transform);
		levels.LS_BG = Gui("LS_BG", 0, 0, levels.transform);
		levels.LS_Panel2 = Gui("LS_Panel2", 0.15f, 0.6f, levels.transform);
		Fill(levels);
	}

	static void LevelLoading()
	{
		Gui("LoadingPicture", 0, 0).gameObject.AddComponent<FulScreen>();
		Make("Loading", Vector3.zero).AddComponent<LoadingFinal>();
	}

	static void ChoosePlane()
	{
		Vector3 display = new Vector3(41.35328f, -39.0f, -4.172384f);
		// The camera sits 4 units above and 20 behind the display point and looks at it.
		MainCamera(display + new Vector3(0, 4, -20)).transform.LookAt(display);
		PlaneSelection choose = Make("PlaneSelection", Vector3.zero).AddComponent<PlaneSelection>();
		choose.Btn_Audio = Sound("Btn_Audio", choose.transform);
		choose.PlaneDisplay = new GameObject[7];
		for (int i = 0; i < 7; i++)
		{
			choose.PlaneDisplay[i] = Model(PlaneNames[i], i);
			// Model creates each plane at the origin, so all seven are moved here to the same
			// display spot.
			choose.PlaneDisplay[i].transform.position = new Vector3(0, -39, -4.172384f);
			// Set requires a public field with exactly this name, such as "Plane1Mat" or
			// "Plane1_Tex"; otherwise GetField returns null and the call throws.
			Set(choose, "Plane" + (i + 1) + "Mat", Resources.Load(MaterialNames[i]));
			// These are the same array objects that Level hands to its colour scripts.
			Set(choose, "Plane" + (i + 1) + "_Tex", PlaneTextures[i]);
		}
		choose.PlaneInfo = new GUITexture[7];
		for (int i = 0; i < 7; i++) choose.PlaneInfo[i] = Gui("PlaneInfo" + (i + 1), 0.05f, 0.6f, choose.transform);
		choose.Plane_Lock = Gui("Plane_Lock", 0.45f, 0.45f, choose.transform);
		choose.Btn_Store = Gui("Btn_Store", 0.45f, 0.03f, choose.transform);
		choose.PS_Panel2 = Gui("PS_Panel2", 0.05f, 0.3f, choose.transform);
		// The colour buttons start at OffScreen with a fixed inset of 40 × 40 pixels.
		choose.Btn_ColourRed = Gui("Btn_ColourRed", OffScreen.x, OffScreen.y, choose.transform, 40, 40);
		choose.Btn_ColourBlue = Gui("Btn_ColourBlue", OffScreen.x, OffScreen.y, choose.transform, 40, 40);
		choose.Btn_ColourYellow = Gui("Btn_ColourYellow", OffScreen.x, OffScreen.y, choose.transform, 40, 40);
		Fill(choose);
	}

	static void Level()
	{
		GameObject camera = MainCamera(new Vector3(0, 40, -120));
		newsmoothfollow follow = camera.AddComponent<newsmoothfollow>();

		// The player's plane: a clone of the prefab chosen on plane selection.
		string planeName = PlaneSelection.PlaneName ?? PlaneNames[0];
		int p = Array.IndexOf(PlaneNames, planeName);
		GameObject prefab = Model(planeName, p);
		// The prefab is deactivated so that only the clone takes part in the level, which is why
		// the clone is activated explicitly.
		prefab.SetActive(false);
		GameObject plane = (GameObject)Object.Instantiate(prefab);
		plane.SetActive(true);
		// The plane starts in the air, behind and above w1.
		plane.transform.position = new Vector3(0, 20, -80);
		// With this mass, holding Accelerate carries the plane from w4 to the parking spot in under 4 s.
		plane.AddComponent<Rigidbody>().mass = 500;
		JControlledCar car = plane.AddComponent<JControlledCar>();
		car.wheels = new JCar.WheelData[4];
		// GetChild(i) returns the i-th wheel because Model adds the four wheels, front ones first,
		// before any other child; steer is true for children 0 and 1.
		for (int i = 0; i < 4; i++) car.wheels[i] = new JCar.WheelData { col = plane.transform.GetChild(i).GetComponent<WheelCollider>(), steer = i < 2 };
		plane.AddComponent<waypoints>();
		InGameColorChange colours = plane.AddComponent<InGameColorChange>();
		// The field names follow the pattern "Plane01Texture" through "Plane07Texture".
		for (int i = 0; i < 7; i++) Set(colours, "Plane0" + (i + 1) + "Texture", PlaneTextures[i]);
		Game_PlaneColorChange body = plane.AddComponent<Game_PlaneColorChange>();
		// Index p picks the chosen plane's own material and its row of textures.
		body.PlaneMaterial = (Material)Resources.Load(MaterialNames[p]);
		body.PlaneTexture = PlaneTextures[p];
		plane.AddComponent<JFlipBack>();
		JRecordRoute route = plane.AddComponent<JRecordRoute>();
		plane.AddComponent<DestinationCheck>();
		follow.target = plane.transform;

		// The four waypoints descend from a height of 15 to 0.5 while moving toward z = 0; they
		// are named w1 through w4.
		Vector3[] path = { new Vector3(0, 15, -60), new Vector3(0, 8, -40), new Vector3(0, 3, -20), new Vector3(0, 0.5f, 0) };
		for (int i = 0; i < 4; i++) Make("w" + (i + 1), path[i]);

		// The fail screen's dim panel covers the screen, transparent until FailScript fades it in.
		FailScript fail = Make("FailMenu", Vector3.zero).AddComponent<FailScript>();
		fail.Fail_Panel = Gui("Fail_Panel", 0, 0, fail.transform);
		// The texture matches the screen size and the colour's alpha is 0, which is what keeps the
		// panel transparent at first.
		fail.Fail_Panel.texture = new Texture2D(Screen.width, Screen.height) { name = "Fail_Panel" };
		fail.Fail_Panel.color = new Color(0.5f, 0.5f, 0.5f, 0);
		Fill(fail);
		// The crash sound is created at the root of the scene because its parent is null.
		Sound("crashsound", null);
		Gui("tap", 0, 0);
		Gui("pause", 0.93f, 0.88f);
		follow.timePanel = Gui("Time_panel", 0.45f, 0.9f);
		// This inset is the full screen size, so the pause screen covers everything.
		Gui("pausescreen", 0, 0, null, Screen.width, Screen.height);
		// A y of -0.5 puts the help popup below the bottom of the screen.
		Gui("helpPop", 0.2f, -0.5f);
		Make("Spotlight", new Vector3(0, 20, 0)).AddComponent<Light>();
		Make("BackFire", Vector3.zero);
		Make("ParkGreen", new Vector3(0, 0, 60));
		Make("ParkYellow", new Vector3(0, 0, 60));

		// The driving controls.
		multitouch controls = Make("Controls", Vector3.zero).AddComponent<multitouch>();
		// Here the insets are in pixels: 96 × 96 for each pedal, 160 × 160 for the wheel and 64 ×
		// 96 for the lever.
		controls.accelerate = Gui("Accelerate", 0.85f, 0.1f, controls.transform, 96, 96);
		controls.brake = Gui("Brake", 0.72f, 0.1f, controls.transform, 96, 96);
		Gui("SteeringWheel", 0.05f, 0.05f, controls.transform, 160, 160).gameObject.AddComponent<steerworking>();
		// Fill creates the lever's forward and reverse textures.
		Fill(Gui("GearLever", 0.6f, 0.1f, controls.transform, 64, 96).gameObject.AddComponent<changetexture>());

		// The parking spot and the way there.
		Trigger("front", new Vector3(0, 0, 64));
		Trigger("Back", new Vector3(0, 0, 56));
		// The parking spot itself: solid, until a celebration lets the plane through it.
		JFinish finish = Make("Finish", new Vector3(0, 0, 60)).AddComponent<JFinish>();
		// This collider is not a trigger, so the spot is solid.
		finish.gameObject.AddComponent<Collider>();
		JShowDirection arrow = Make("DirectionArrow", new Vector3(0, 5, 0)).AddComponent<JShowDirection>();
		arrow.finish = finish;
		arrow.car = car;
		JTeleport teleport = Trigger("Teleport", new Vector3(30, 0, 30)).AddComponent<JTeleport>();
		// The destination mirrors the teleport trigger on x, moving from 30 to -30.
		teleport.dest = Make("TeleportDestination", new Vector3(-30, 0, 30)).transform;

		// Traffic and obstacles.
		GameObject bus = Make("AI_BUS", new Vector3(20, 0, 20));
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<Collider>();
		bus.AddComponent<AudioSource>();
		bus.AddComponent<AIStopper>();
		bus.AddComponent<StopAIVehicle>().AIVehicle = bus;
		// This trigger is found through its tag "AIStop", not through its name.
		Trigger("AIStop", new Vector3(20, 0, 40)).tag = "AIStop";
		Trigger("AIDeactivate", new Vector3(10, 0, 20)).AddComponent<AIvehicleDeactivate>().AI_BUS = bus;
		Make("obstacle", new Vector3(-10, 0, 20)).AddComponent<Collider>();
		GameObject moving = Trigger("MovingObstacle", new Vector3(-20, 0, 40));
		wpobstacle mover = moving.AddComponent<wpobstacle>();
		// The obstacle's mover starts disabled; its two points lie along z 40 at x -10 and x 0.
		mover.enabled = false;
		mover.points = new Transform[] { Make("ObstaclePoint1", new Vector3(-10, 0, 40)).transform, Make("ObstaclePoint2", new Vector3(0, 0, 40)).transform };
		moving.AddComponent<ObstacleOnImpact>().ObstacleMovement = moving;
		ObstacleTrigger obstacles = Trigger("ObstacleTrigger", new Vector3(0, 0, 20)).AddComponent<ObstacleTrigger>();
		obstacles.PlaneObstacle = moving;
		obstacles.OldArrows = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			obstacles.OldArrows[i] = Arrow("OldArrow" + (i + 1), new Vector3(-5, 0, 25 + 5 * i));
			// arrows is written by index and is not created here, so it must already hold at least
			// four slots; the arrows stand at z 25, 30, 35 and 40, with the old ones at x -5 and
			// the new ones at x 5.
			obstacles.arrows[i] = Arrow("NewArrow" + (i + 1), new Vector3(5, 0, 25 + 5 * i));
		}
		// OldArrows and arrows are filled before this call, so Fill leaves them alone.
		Fill(obstacles);

		// The ghost of an earlier run, and the gauges.
		GameObject ghost = Make("Ghost", Vector3.zero);
		ghost.AddComponent<Rigidbody>();
		JGhostCar ghostCar = ghost.AddComponent<JGhostCar>();
		ghostCar.playback = route;
		ghostCar.wheels = new JCar.WheelData[4];
		for (int i = 0; i < 4; i++)
		{
			Transform model = plane.transform.GetChild(i);
			// Each ghost wheel copies the local position and rotation of the matching plane wheel,
			// including the 180° yaw.
			GameObject wheel = Make(model.name, model.localPosition, ghost.transform);
			wheel.transform.localRotation = model.localRotation;
			ghostCar.wheels[i] = new JCar.WheelData { col = wheel.AddComponent<WheelCollider>(), steer = i < 2 };
		}
		// The ghost is deactivated only after its wheels exist, and the spawner receives it as an
		// inactive template.
		ghost.SetActive(false);
		JSpawnGhosts spawner = Make("GhostSpawner", Vector3.zero).AddComponent<JSpawnGhosts>();
		spawner.original = ghostCar;
		spawner.record = route;
		JDisplaySpeed speed = Make("SpeedGauge", Vector3.zero).AddComponent<JDisplaySpeed>();
		speed.car = car;
		speed.dials = new Transform[3];
		for (int i = 0; i < 3; i++) speed.dials[i] = Make("Dial" + (i + 1), Vector3.zero, speed.transform).transform;
		Make("RPMGauge", Vector3.zero).AddComponent<JDisplayRPM>().car = car;
		Make("GearGauge", Vector3.zero).AddComponent<JDisplayGear>().car = car;
		Make("GearModeGauge", Vector3.zero).AddComponent<JDisplayGearMode>().car = car;
		Make("DriveGauge", Vector3.zero).AddComponent<JDisplayDrive>().car = car;
	}

	static void WinLevel()
	{
		MainCamera(Vector3.zero);
		LevelWinScript win = Make("WinLevel", Vector3.zero).AddComponent<LevelWinScript>();
		win.Btn_Audio = Sound("Btn_Audio", win.transform);
		win.cam = Camera.main;
		Transform levelPage = Make("LevelCompletePage", Vector3.zero, win.transform).transform;
		Transform gamePage = Make("GameWinPage", Vector3.zero, win.transform).transform;
		foreach (string name in new string[] { "Win_Panel", "Btn_Next", "Btn_Replay", "Btn_Home", "Btn_MoreGames", "Btn_Achv", "Btn_LdrBrd", "Btn_fb_Share", "Your_Score", "Total_Score", "LvlComplete_Title", "Btn_FbMsg", "Btn_WhatsApp", "Btn_Twitter" })
			Set(win, name, Gui(name, OffScreen.x, OffScreen.y, levelPage));
		win.Win_BG = Gui("Win_BG", 0, 0, levelPage);
		string[] stars = { "OneStar", "TwoStar", "ThreeStar" };
		// The stars sit at x 0.4, 0.47 and 0.54 and keep z 0, because the loop below skips them.
		for (int i = 0; i < 3; i++) Set(win, stars[i], Gui(stars[i], 0.4f + 0.07f * i, 0.6f, levelPage));
		foreach (string name in new string[] { "gameWin_Panel", "Game_Complete_Home", "Game_Complete_MoreGames" })
			Set(win, name, Gui(name, OffScreen.x, OffScreen.y, gamePage));
		win.gameWin_BG = Gui("gameWin_BG", 0, 0, gamePage);
		// GUI textures draw back to front by z. A star is earned at z 1 and not at 0, so the
		// backgrounds sit between, and the panels and buttons in front of them.
		foreach (GameObject o in Engine.Objects)
			if (o.guiTexture != null && Array.IndexOf(stars, o.name) < 0) o.transform.localPosition += new Vector3(0, 0, o.name.EndsWith("_BG") ? 0.25f : 0.5f);
		win.GameCompleteMsg = Make("GameCompleteMsg", OffScreen, gamePage).AddComponent<GUIText>();
		Fill(win);
	}

	static Texture2D Blank(string name) { return new Texture2D(128, 64) { name = name }; }

	static GameObject Make(string name, Vector3 position, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		// The parent is set before localPosition, so the position is read relative to the parent,
		// or to the world when the parent is null.
		go.transform.parent = parent;
		go.transform.localPosition = position;
		return go;
	}

	static GameObject MainCamera(Vector3 position)
	{
		GameObject go = Make("Main Camera", position);
		// The "MainCamera" tag is how Camera.main finds this camera, and Host.ScreenPoint projects
		// through Camera.main.
		go.tag = "MainCamera";
		go.AddComponent<Camera>();
		return go;
	}

	/// <summary>A GUITexture at a fraction of the screen; an inset left at 0 is for the scripts to size.</summary>
	static GUITexture Gui(string name, float x, float y, Transform parent = null, float width = 0, float height = 0)
	{
		// x and y are screen fractions stored in the object's position; the object itself is
		// created with z 0.
		GUITexture g = Make(name, new Vector3(x, y, 0), parent).AddComponent<GUITexture>();
		g.texture = Blank(name);
		g.pixelInset = new Rect(0, 0, width, height);
		return g;
	}

	static GameObject Sound(string name, Transform parent)
	{
		GameObject go = Make(name, Vector3.zero, parent);
		go.AddComponent<AudioSource>();
		return go;
	}

	static GameObject Trigger(string name, Vector3 position)
	{
		GameObject go = Make(name, position);
		// Because the collider is a trigger, frontcheck and backcheck get OnTriggerEnter when a
		// wheel passes into it.
		go.AddComponent<Collider>().isTrigger = true;
		return go;
	}

	static GameObject Arrow(string name, Vector3 position)
	{
		GameObject go = Make(name, position);
		go.AddComponent<Renderer>().sharedMaterial = new Material(Shader.Find("Diffuse")) { name = name };
		go.AddComponent<ArrowRenderer>();
		return go;
	}

	/// <summary>A plane's model: body, four wheels (front ones first), the cab, the driver's seat and the propeller.</summary>
	static GameObject Model(string name, int index)
	{
		GameObject plane = Make(name, Vector3.zero);
		plane.tag = "PlayerPlane";
		// The body collider measures 8 × 3 × 10.
		plane.AddComponent<Collider>().size = new Vector3(8, 3, 10);
		plane.AddComponent<Renderer>().sharedMaterial = (Material)Resources.Load(MaterialNames[index]);
		string[] wheels = { "WheelFrontLeft", "WheelFrontRight", "WheelBackLeft", "WheelBackRight" };
		for (int i = 0; i < 4; i++)
		{
			// For example, i = 0 gives (-2, -1, 4), the front left wheel, and i = 3 gives (2, -1,
			// -3), the back right wheel.
			GameObject wheel = Make(wheels[i], new Vector3(i % 2 == 0 ? -2 : 2, -1, i < 2 ? 4 : -3), plane.transform);
			// The wheels face the tail: the scripts' gears give driving nose first a negative torque.
			wheel.transform.localRotation = Quaternion.Euler(0, 180, 0);
			wheel.AddComponent<WheelCollider>().radius = 0.5f;
			// The front wheels get frontcheck and the back wheels get backcheck.
			if (i < 2) wheel.AddComponent<frontcheck>();
			else wheel.AddComponent<backcheck>();
		}
		// These parts are added after the wheels so the wheels stay children 0 to 3.
		Make("truck", Vector3.zero, plane.transform);
		Make("Driverposition", new Vector3(0, 2, 3), plane.transform);
		Make("Propeller", new Vector3(0, 0, 5), plane.transform).AddComponent<FanRotation>();
		return plane;
	}

	static void Set(object script, string field, object value) { script.GetType().GetField(field).SetValue(script, value); }

	/// <summary>
	/// Fills a script's empty public fields that point at objects or art, as a scene file would: one
	/// object per field, named after it, under the script's object; GUI textures start off screen.
	/// </summary>
	static T Fill<T>(T script) where T : MonoBehaviour
	{
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// A field that already holds a value is kept, which is why the builders assign their
			// own objects before calling Fill.
			if (f.GetValue(script) != null) continue;
			Type t = f.FieldType;
			// The new object is placed at OffScreen in local coordinates under the script's
			// object.
			if (t == typeof(GameObject)) f.SetValue(script, Make(f.Name, OffScreen, script.transform));
			else if (t == typeof(GUITexture)) f.SetValue(script, Gui(f.Name, OffScreen.x, OffScreen.y, script.transform));
			else if (t == typeof(Texture) || t == typeof(Texture2D)) f.SetValue(script, Blank(f.Name));
			else if (t == typeof(Texture[])) f.SetValue(script, new Texture[] { Blank(f.Name + "0"), Blank(f.Name + "1"), Blank(f.Name + "2") });
			else if (t == typeof(Material)) f.SetValue(script, new Material(Shader.Find("Diffuse")) { name = f.Name });
			else if (t == typeof(Font)) f.SetValue(script, new Font { name = f.Name });
		}
		return script;
	}
}
