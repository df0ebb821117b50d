/*
 * Drives whole levels through the host's text commands and checks what the player would see: the
 * landing approach, driving and gauges, camera views and clock, pause, crash, parking and scoring,
 * obstacles and traffic, plane colours, the ghost and the visual effects. Each test builds on
 * GameTest's fresh start, so the order within a test matters: saved score and unlocks carry from
 * one level to the next inside one test but never between tests. Most helpers wrap Run, which
 * fails on the first command the host rejects, and lookups by name, which are repeated after every
 * load.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	/// <summary>
	/// Looked up again on every use, so it finds the new clone after each level load.
	/// </summary>
	static GameObject Plane { get { return Named("Plane01_new(Clone)"); } }

	/// <summary>Loads the level and lands at once by tapping the screen (the skip).</summary>
	static void Land(string level = "Level01")
	{
		Application.LoadLevel(level);
		// The short wait lets the level start before the tap; the assert fails fast if the skip
		// did not land the plane.
		Run("wait 0.2", "tap tap");
		Assert.True(waypoints.islanded);
	}

	/// <summary>Both wheels on their markers, then the 4 s to the win screen.</summary>
	static void Park()
	{
		// The wait runs a little past the 4 s so the scene change has happened before the check.
		Run("touch WheelFrontLeft front", "touch WheelBackLeft Back", "wait 4.1");
		Assert.Equal("WinLevel", Application.loadedLevelName);
	}

	/// <summary>
	/// Angle between two rotations in degrees: |dot| treats q and -q as the same rotation, and
	/// Min(1, …) keeps rounding above 1 from making Acos return NaN. For identity against a 90°
	/// turn about y, dot is cos 45° ≈ 0.7071, acos gives 45°, doubled 90°.
	/// </summary>
	static float Angle(Quaternion a, Quaternion b)
	{
		float dot = Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w);
		return 2 * (float)Math.Acos(Math.Min(1, dot)) * Mathf.Rad2Deg;
	}

	static void Turned(string gauge, Quaternion expected)
	{
		// Half a degree of tolerance; the message shows the actual rotation on failure.
		Assert.True(Angle(expected, Named(gauge).transform.localRotation) < 0.5f, gauge + " " + Named(gauge).transform.localRotation);
	}

	/// <summary>Runs frames; returns those (counted from 1) in which on() held, and checks off() held in the rest.</summary>
	static int[] Frames(int count, Func<bool> on, Func<bool> off)
	{
		var found = new System.Collections.Generic.List<int>();
		for (int frame = 1; frame <= count; frame++)
		{
			// One host frame per step, so the counts below are in frames, not seconds.
			Host.Wait(Host.FrameTime);
			// A frame where neither on() nor off() holds fails the test.
			if (on()) found.Add(frame);
			else Assert.True(off(), "frame " + frame);
		}
		return found.ToArray();
	}

	/// <summary>Twice, each time after that many frames (one more for rounding).</summary>
	static void Every(int period, int[] frames)
	{
		// Exactly two hits in the window, so a third early flash also fails.
		Assert.Equal(2, frames.Length);
		Assert.InRange(frames[0], period, period + 1);
		Assert.InRange(frames[1] - frames[0], period, period + 1);
	}

	/// <summary>
	/// Only sees the previous frame's labels and buttons, since GUI.Last holds just those.
	/// </summary>
	static bool Drawn(string text) { return GUI.Last.Any(d => d.text == text); }

	[Fact]
	public void LandingFliesTheApproachThenShowsTheControlsAndReleasesTheTraffic()
	{
		Application.LoadLevel("Level01");
		Run("wait 1");
		// One second in, the plane is still on its approach and the help is up.
		Assert.True(OnScreen("helpPop"));
		Assert.False(Named("Spotlight").activeSelf);
		Run("wait 1.1");
		Assert.True(Vector3.Distance(Named("w2").transform.position, Plane.transform.position) < 1);
		Run("wait 1.8");
		// At 3.9 s the plane is close but not down, and the driving controls and traffic sound are
		// still off.
		Assert.False(waypoints.islanded);
		Assert.False(Named("pause").activeSelf || Named("Time_panel").activeSelf || Named("Controls").activeSelf);
		Assert.False(Named("AI_BUS").audio.isPlaying);
		Run("wait 0.6");
		Assert.True(waypoints.islanded);
		// A flown landing only has to end within half a unit of w4; the tap skip below puts it
		// exactly there.
		Assert.True(Vector3.Distance(Named("w4").transform.position, Plane.transform.position) <= 0.5f);
		Assert.True(Angle(Quaternion.identity, Plane.transform.rotation) < 0.5f); // level, heading on
		Assert.True(OnScreen("pause") && OnScreen("Time_panel") && OnScreen("Accelerate"));
		Assert.True(Named("AI_BUS").audio.isPlaying);
		// The bus stays kinematic until somewhere between 1.5 and 2 s after landing.
		Assert.True(Named("AI_BUS").rigidbody.isKinematic);
		Run("wait 1.5");
		Assert.True(Named("AI_BUS").rigidbody.isKinematic);
		Run("wait 0.5");
		Assert.False(Named("AI_BUS").rigidbody.isKinematic);

		// Level 2: a tap skips to w4 and lands; the spotlight shows, the help does not.
		Application.LoadLevel("Level02");
		Run("wait 1", "tap tap");
		Assert.True(waypoints.islanded);
		Assert.Equal(Named("w4").transform.position, Plane.transform.position);
		Assert.True(Angle(Quaternion.identity, Plane.transform.rotation) < 0.5f);
		Assert.True(Named("Spotlight").activeSelf);
		Assert.False(OnScreen("helpPop"));
	}

	[Fact]
	public void DrivingShiftsDrivesTheWheelsAndTheGaugesFollow()
	{
		Land();
		JControlledCar car = Plane.GetComponent<JControlledCar>();
		WheelCollider front = Named("WheelFrontLeft").GetComponent<WheelCollider>(), back = Named("WheelBackLeft").GetComponent<WheelCollider>();
		Vector3 w4 = Plane.transform.position;
		// Gear 0 drives forward through the back wheels only.
		Run("hold Accelerate", "wait 2");
		Assert.Equal(0, car.CurrentGear);
		Assert.Equal(11 * -3.5f * 50, back.motorTorque);
		Assert.Equal(0, front.motorTorque);
		// Drag is 0.5 while accelerating and 2 while braking.
		Assert.Equal(0.5f, Plane.rigidbody.drag);
		// Nose first, in the direction it landed; the gauges follow.
		Vector3 ahead = Plane.transform.position - w4;
		Assert.True(ahead.z > 15 && Math.Abs(ahead.x) < 0.01f, ahead.ToString());
		float speed = car.CurrentSpeed;
		Assert.True(car.MotorRPM > 1000, car.MotorRPM.ToString());
		// 1000 × 0.0372 gives a floor of 37.2 degrees on the gauge's y angle.
		Assert.True(Named("RPMGauge").transform.localRotation.eulerAngles.y > 1000 * 0.0372f);
		Turned("SpeedGauge", Quaternion.Euler(0, speed * 1.2f, 0));
		Turned("GearGauge", Quaternion.identity);
		// 2 × 51 is 102 degrees about x.
		Turned("DriveGauge", Quaternion.Euler(2 * 51, 0, 0));
		Run("release", "hold Brake", "wait 0.5");
		Assert.Equal(2, Plane.rigidbody.drag);
		// Braking for half a second must cut the speed by more than half.
		Assert.True(car.CurrentSpeed < speed / 2, car.CurrentSpeed.ToString());
		// The reverse lever drives it back, tail first; steering turns its heading.
		Run("release", "tap GearLever", "hold Accelerate", "wait 2");
		// After the lever, gear 1 gives positive torque and the plane moves back, z falling.
		Assert.Equal(1, car.CurrentGear);
		Assert.Equal(5 * 3.5f * 50, back.motorTorque);
		float z = Plane.transform.position.z;
		Run("wait 0.5");
		Assert.True(Plane.transform.position.z < z - 1);
		Assert.True(Angle(Quaternion.identity, Plane.transform.rotation) < 0.5f);
		Run("axis Horizontal 1", "wait 1", "axis Horizontal 0");
		Assert.True(Angle(Quaternion.identity, Plane.transform.rotation) > 10);
		// Key g turns off the automatic box, then page up shifts to gear 2; the gear gauge reads 2
		// × -36 = -72 degrees.
		Run("release", "key g", "key page up", "wait 1");
		Assert.False(car.automatic);
		Assert.Equal(2, car.CurrentGear);
		Turned("GearGauge", Quaternion.Euler(2 * -36, 0, 0));
		Turned("GearModeGauge", Quaternion.Euler(35, 0, 0));
		// Page down returns to gear 1, and each t steps the drive from Back to Front to All and
		// back to Back.
		Run("key page down", "key t", "hold Accelerate", "wait 1");
		Assert.Equal(1, car.CurrentGear);
		Assert.Equal(JWheelType.Front, car.wheelDrive);
		Assert.Equal(5 * 3.5f * 50, front.motorTorque);
		Assert.Equal(0, back.motorTorque);
		Turned("DriveGauge", Quaternion.identity);
		Run("release", "key t");
		Assert.Equal(JWheelType.All, car.wheelDrive);
		Run("key t");
		Assert.Equal(JWheelType.Back, car.wheelDrive);

		Plane.transform.rotation = Quaternion.Euler(30, 90, 70); // tipped over
		Vector3 at = Plane.transform.position;
		// Key r keeps the heading of 90°, drops the pitch and roll, lifts the plane one unit and
		// zeroes its velocity.
		Run("key r");
		Assert.True(Angle(Quaternion.Euler(0, 90, 0), Plane.transform.rotation) < 0.5f);
		// Compared to 3 decimal places.
		Assert.Equal(at.y + 1, Plane.transform.position.y, 3);
		Assert.Equal(Vector3.zero, Plane.rigidbody.velocity);
	}

	[Fact]
	public void CameraButtonCyclesTheViewsAndTheClockCountsFromTheLanding()
	{
		Application.LoadLevel("Level01");
		Run("wait 4");
		Assert.Equal(1, JControlledCar.camview);
		// Before the landing the clock reads 0 and no label is drawn.
		Assert.Equal(0, newsmoothfollow.roundedRestSeconds);
		Assert.DoesNotContain(GUI.Last, d => d.kind == "Label");
		Run("wait 3.5");
		// 3 s after the landing, not 7.5 from the load.
		Assert.Equal(3, newsmoothfollow.roundedRestSeconds);
		Assert.True(Drawn("3"));
		// The button's GUI rect is (W/90, H/25, W/10, H/10) from the top; click its centre from the bottom.
		string click = "click " + (Screen.width / 90 + Screen.width / 20) + " " + (Screen.height - Screen.height / 25 - Screen.height / 20);
		// Starting from view 1, four clicks step through 2, 3 and 4, then wrap to 2 rather than
		// back to 1.
		foreach (int view in new int[] { 2, 3, 4, 2 })
		{
			Run(click, "wait 0.05");
			Assert.Equal(view, JControlledCar.camview);
			if (view == 4) Assert.Equal(Named("Driverposition").transform.position, Named("Main Camera").transform.position);
		}
	}

	[Fact]
	public void PauseButtonShowsThePauseScreenStopsTimeAndMutes()
	{
		Land();
		// With time stopped, the clock stays at 1 through the 2 s wait.
		Run("wait 1.5", "tap pause", "wait 2");
		Assert.True(Named("pausescreen").activeSelf);
		Assert.False(Named("pause").activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(1, newsmoothfollow.roundedRestSeconds);
	}

	[Fact]
	public void CrashShowsFireAndTheFailMenuWhoseButtonsReplayOrGoHome()
	{
		Land();
		// Accelerate stays held, so the later check that the plane has not moved shows the crash
		// stops it.
		Run("hold Accelerate", "wait 0.5", "touch Plane01_new(Clone) obstacle");
		Vector3 crashed = Plane.transform.position;
		Assert.True(Named("crashsound").audio.isPlaying);
		Assert.True(Named("BackFire").activeSelf);
		Assert.True(Named("FailMenu").activeSelf);
		// Right after the crash the buttons are off screen and the dim panel is fully clear.
		Assert.False(OnScreen("Btn_RePlay"));
		Assert.Equal(0, Named("Fail_Panel").guiTexture.color.a);
		Run("wait 2.1");
		Assert.Equal(crashed, Plane.transform.position);
		Assert.True(OnScreen("Btn_RePlay") && OnScreen("Btn_Home"));
		// The dim panel covers the screen and fades in.
		Assert.Equal(new Rect(0, 0, Screen.width, Screen.height), Named("Fail_Panel").guiTexture.GetScreenRect());
		// After 2.1 s the fade is part way, not finished.
		Assert.InRange(Named("Fail_Panel").guiTexture.color.a, 0.25f, 0.45f);
		Run("tap Btn_RePlay");
		Assert.Equal("Level01", Application.loadedLevelName);
		Assert.False(Named("FailMenu").activeSelf || Named("BackFire").activeSelf);

		// A second crash after the replay checks the Home button on a reloaded level.
		Run("wait 0.2", "tap tap", "touch Plane01_new(Clone) obstacle", "wait 2.1", "tap Btn_Home");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ParkingOpensTheWinScreenWhoseStarsAndScoreFollowTheTime()
	{
		// Driven onto the spot, where the wheels touch their markers; parked, it stays put.
		Land();
		Run("hold Accelerate", "wait 3.6", "touch WheelFrontLeft front", "touch WheelBackLeft Back");
		Vector3 parked = Plane.transform.position;
		// Accelerate is still held, so the equality after the wait shows parking holds the plane.
		Assert.InRange(parked.z, 55, 65);
		Run("wait 3.9");
		Assert.Equal(parked, Plane.transform.position);
		Assert.True(JControlledCar.levelcomplete);
		// The win screen has not opened at 3.9 s; by 4.1 s it has.
		Assert.Equal("Level01", Application.loadedLevelName);
		Run("wait 0.2");
		Assert.Equal("WinLevel", Application.loadedLevelName);
		Run("wait 2.7");
		// A star counts as earned when its z is 1, so this is three stars.
		Assert.Equal(new float[] { 1, 1, 1 }, new[] { "OneStar", "TwoStar", "ThreeStar" }.Select(s => Named(s).transform.position.z));
		// The first win gives 500 and opens level 2 and plane 2.
		Assert.Equal(500, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels));
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes));

		// Replay: 51 s is 2 stars and 200.
		Run("tap Btn_Replay", "wait 0.1");
		Assert.Equal("Level01", Application.loadedLevelName);
		Run("tap tap", "wait 51");
		Park();
		Run("wait 2.7");
		Assert.Equal(new float[] { 1, 1, 0 }, new[] { "OneStar", "TwoStar", "ThreeStar" }.Select(s => Named(s).transform.position.z));
		// 200 for this run and 700 in total, both drawn as labels; the saved score matches the
		// total.
		Assert.True(Drawn("200") && Drawn("700"));
		Assert.Equal(700, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels));

		// Next: through the loading scene to the menu's level selection.
		Run("tap Btn_Next", "wait 0.1");
		Assert.Equal("MainMenu", Application.loadedLevelName);
		// Next leads back to the menu with level selection showing.
		Assert.Equal(1, LevelSelection.ShowLevel);

		// Level 2 in 171 s: 1 star and 100; level 3 opens, but no plane.
		Land("Level02");
		Run("wait 171");
		Park();
		Run("wait 2.7");
		Assert.Equal(new float[] { 1, 0, 0 }, new[] { "OneStar", "TwoStar", "ThreeStar" }.Select(s => Named(s).transform.position.z));
		// 700 + 100 makes 800; level 3 opens, but the plane count stays at 2.
		Assert.Equal(800, PlayerPrefs.GetInt(gameEnum.Score));
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedLevels));
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnumsAeroplane.totalUnlockedPlanes));

		// The win celebration lets the plane through the spot, then opens the final win screen.
		Land();
		// Set directly to start the celebration, with no parking.
		JControlledCar.lvlcomplete = true;
		Run("wait 0.1");
		Assert.True(Named("Finish").collider.isTrigger);
		Run("wait 8");
		Assert.Equal("WinLevel", Application.loadedLevelName);
		Assert.Equal(3, JControlledCar.sceen);
	}

	[Fact]
	public void NextAfterTheLastLevelShowsTheGameCompletePage()
	{
		Land("Level15");
		Park();
		Run("wait 1.5");
		Assert.True(Named("LevelCompletePage").activeSelf);
		// A press where the hidden page's Home and More Games lie does nothing.
		Host.Tap(Host.ScreenPoint(Named("Game_Complete_Home")));
		Assert.Equal("WinLevel", Application.loadedLevelName);
		Assert.DoesNotContain("gameConfigs: moreGames", Log);
		Run("tap Btn_Next", "wait 0.1");
		// The first Next stays in WinLevel and swaps the pages.
		Assert.Equal("WinLevel", Application.loadedLevelName);
		Assert.True(Named("GameWinPage").activeSelf);
		Assert.False(Named("LevelCompletePage").activeSelf);
		// The wait lets the game-complete page settle before its Home works.
		Run("wait 1.6", "tap Game_Complete_Home");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ObstaclesMoveAndStopAndTheTrafficStops()
	{
		Land();
		Run("wait 2.1");
		GameObject bus = Named("AI_BUS"), mover = Named("MovingObstacle");
		Assert.False(bus.rigidbody.isKinematic);
		Vector3 start = mover.transform.position;
		// Two touches of the trigger half a second apart start the mover.
		Run("touch Plane01_new(Clone) ObstacleTrigger", "wait 0.5", "touch Plane01_new(Clone) ObstacleTrigger", "wait 0.5");
		Assert.True(mover.GetComponent<wpobstacle>().enabled);
		Assert.NotEqual(start, mover.transform.position);
		// The old arrows give way to the new ones.
		for (int i = 1; i <= 4; i++) Assert.True(Named("NewArrow" + i).activeSelf && !Named("OldArrow" + i).activeSelf);
		Run("touch Plane01_new(Clone) MovingObstacle");
		Vector3 stopped = mover.transform.position;
		Run("wait 0.5");
		Assert.False(mover.GetComponent<wpobstacle>().enabled);
		Assert.Equal(stopped, mover.transform.position);

		Run("touch Plane01_new(Clone) AI_BUS");
		// Touching the bus stops it, but its sound keeps playing, unlike at AIStop.
		Assert.True(bus.rigidbody.isKinematic);
		Assert.True(bus.audio.isPlaying);
		Run("touch Plane01_new(Clone) front");
		DestinationCheck marks = Plane.GetComponent<DestinationCheck>();
		// Front and back marks are exclusive: setting one clears the other.
		Assert.True(marks.front && !marks.back);
		Run("touch Plane01_new(Clone) Back");
		Assert.True(marks.back && !marks.front);
		Run("touch Plane01_new(Clone) AIDeactivate");
		Assert.False(bus.activeSelf);

		// On a fresh level the bus, once released, halts at its marker and falls silent.
		Land();
		// Waiting 2.1 s releases the bus before it reaches its stop marker.
		Run("wait 2.1", "touch AI_BUS AIStop");
		Assert.True(Named("AI_BUS").rigidbody.isKinematic);
		Assert.False(Named("AI_BUS").audio.isPlaying);
	}

	[Fact]
	public void EachPlaneWearsTheChosenColourOrItsOwnDefault()
	{
		PlaneSelection.PlaneName = "Plane01_new";
		PlaneSelection.planeTextureNumber = 2;
		PlaneSelection.ColorTap = true;
		Application.LoadLevel("Level01");
		Run("wait 0.1");
		Assert.Equal("Plane 01 Red", Plane.renderer.sharedMaterial.name);
		// Same instance, not just an equal texture.
		Assert.Same(Scenes.PlaneTextures[0][2], Plane.renderer.sharedMaterial.mainTexture);

		// Per plane, the texture index each one wears when no colour was tapped.
		int[] defaults = { 0, 1, 2, 0, 1, 2, 2 };
		PlaneSelection.ColorTap = false;
		for (int p = 0; p < 7; p++)
		{
			PlaneSelection.PlaneName = Scenes.PlaneNames[p];
			// The chosen number always differs from the default (plane 2: default 2, chosen 0), so
			// wearing the default proves the choice is ignored while ColorTap is false.
			PlaneSelection.planeTextureNumber = p == 3 ? 1 : (defaults[p] + 1) % 3;
			Application.LoadLevel("Level01");
			Run("wait 0.1");
			Assert.Same(Scenes.PlaneTextures[p][defaults[p]], Named(Scenes.PlaneNames[p] + "(Clone)").renderer.sharedMaterial.mainTexture);
		}
	}

	[Fact]
	public void GhostReplaysTheRecordedStretchThenGoes()
	{
		Application.LoadLevel("Level01");
		Run("wait 0.5");
		Vector3 from = Plane.transform.position;
		// DoSpawn is sent twice a second apart; the ghost then has to start near the plane's
		// position at the first send and pass near the halfway position about half a second later.
		Run("send GhostSpawner DoSpawn", "wait 0.5");
		Vector3 halfway = Plane.transform.position;
		Run("wait 0.5", "send GhostSpawner DoSpawn");
		GameObject ghost = Named("Ghost(Clone)");
		Assert.True(ghost.activeSelf);
		// A NaN here would mean the replayed engine speed was computed from bad data.
		Assert.False(float.IsNaN(ghost.GetComponent<JGhostCar>().MotorRPM));
		Assert.True(Vector3.Distance(from, ghost.transform.position) < 1, ghost.transform.position.ToString());
		Run("wait 0.48");
		Assert.True(Vector3.Distance(halfway, ghost.transform.position) < 1, ghost.transform.position.ToString());
		Run("wait 0.6");
		// Once the stretch ends the ghost is destroyed, so the lookup finds nothing.
		Assert.Null(Named("Ghost(Clone)"));
	}

	[Fact]
	public void EffectsBlinkTurnFlashScaleFillPointAndTeleport()
	{
		// Menu: the camera turns 10 degrees a second, the lightning flashes one frame in 3 s, the background fits the view.
		Quaternion camera = Named("Main Camera").transform.rotation;
		Light lightning = Script<Light>("Lightning");
		Every(180, Frames(400, () => lightning.intensity == 0.25f, () => lightning.intensity == 0));
		// The expected turn is 400/60 × 10 ≈ 66.7 degrees.
		Assert.True(Math.Abs(Angle(camera, Named("Main Camera").transform.rotation) - 400 / 60f * 10) < 0.5f);
		// 2 × 0.3 × tan 30° ≈ 0.3464, so the expected scale is x ≈ 0.0443 (× 1.6 / 12.5) and y ≈
		// 0.0433 (/ 8).
		float height = 2 * 0.3f * Mathf.Sin(30 * Mathf.Deg2Rad) / Mathf.Cos(30 * Mathf.Deg2Rad);
		Vector3 scale = Named("Background").transform.localScale;
		Assert.True(Math.Abs(scale.x - height * 1.6f / 12.5f) < 1e-4f && Math.Abs(scale.y - height / 8) < 1e-4f, scale.ToString());

		// The loading picture fills the screen for a frame, then the level loads.
		LoadingFinal.levelName = "Level01";
		Application.LoadLevel("LevelLoading");
		// After two short waits the loading scene still shows; the third leads into the level.
		Run("wait 0.01", "wait 0.01");
		Assert.Equal("LevelLoading", Application.loadedLevelName);
		Assert.Equal(new Rect(0, 0, Screen.width, Screen.height), Named("LoadingPicture").guiTexture.pixelInset);
		Run("wait 0.01");

		// Level: the arrows blink, a second lit and a second dark; the propeller turns 500 degrees a second.
		Assert.Equal("Level01", Application.loadedLevelName);
		Renderer arrow = Named("OldArrow1").renderer;
		Quaternion propeller = Named("Propeller").transform.localRotation;
		// The shader name tells lit from dark; any other shader fails.
		int[] lit = Frames(126, () => arrow.material.shader.name == "Self-Illumin/Diffuse", () => arrow.material.shader.name == "Diffuse");
		Assert.InRange(lit[0], 60, 61);
		Assert.InRange(lit.Length, 59, 61);
		// The lit frames must be one unbroken run, first lit about one second in.
		Assert.Equal(lit[0] + lit.Length - 1, lit[lit.Length - 1]);
		Assert.True(Math.Abs(Angle(propeller, Named("Propeller").transform.localRotation) - 30) < 0.5f); // 2.1 s * 500 = 3 turns less 30 degrees

		// A teleport moves the plane; the direction arrow points from it to the finish.
		Run("tap tap");
		Vector3 before = Plane.transform.position;
		Run("touch Plane01_new(Clone) Teleport");
		// The teleport sets an exact spot, only lifting y by 0.1.
		Assert.Equal(new Vector3(-30, before.y + 0.1f, 30), Plane.transform.position);
		Quaternion pointing = Named("DirectionArrow").transform.rotation * Plane.transform.rotation;
		// The arrow's rotation is combined with the plane's, and the forward of the result must
		// lie within 0.01 of the normalized (1, 0, 1) diagonal.
		Assert.True(Vector3.Distance(new Vector3(1, 0, 1).normalized, pointing * Vector3.forward) < 0.01f);
	}
}
