// The jobs of ../shared/JOBS.md, each played through the host's own scenes, frames and commands.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The tests run one at a time because Host, the scene list and PlayerPrefs are static. Play resets
/// the scene and input through Host.Start but never clears PlayerPrefs.
/// </summary>
public class JobTests {
	/// <summary>
	/// Kept after Play returns, so a test can read everything printed by later Host.Run calls as
	/// well, as the missing-skidmarks test does.
	/// </summary>
	static StringWriter output;

	// A fresh game, then the commands; what the host printed.
	static string Play (params string[] commands) {
		// Redirected before Host.Start, so text printed while the game starts is captured too;
		// Console stays redirected after the test ends.
		Console.SetOut(output = new StringWriter());
		Host.Start();
		foreach (string command in commands)
			Host.Run(command);
		return output.ToString();
	}

	/// <summary>
	/// The first active component of type T in scene order, or null when none is active.
	/// </summary>
	static T Find<T> () where T : Object {
		return (T)Object.FindObjectOfType(typeof(T));
	}

	[Fact]
	public void J1_LevelSelect () {
		Play();
		for (int level = 1; level <= 32; level++) {
			// A click sends the button's message to UI and then runs EndFrame at once, so the load
			// is done before the assert. "levelN" is at build index N + 1, after "Main" and
			// "levelselect".
			Host.Run("click selectlevel");
			Host.Run("click loadlevel" + level);
			Assert.Equal("level" + level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void J2_MenuNavigation () {
		Play("click selectlevel");
		Assert.Equal("levelselect", Application.loadedLevelName);
		Host.Run("click mainmenu");
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void J3_NextLevel_InBuildOrder_AfterTheLastToMain () {
		Play("click loadlevel5", "click nextlevel");
		Assert.Equal("level6", Application.loadedLevelName);
		Host.Run("click loadlevel32");
		// level32 is the last of the 34 build names, so the next level is expected to wrap to
		// Main.
		Host.Run("click nextlevel");
		Assert.Equal("Main", Application.loadedLevelName);
	}

	[Fact]
	public void J4_Restart_ByButtonAndByRKey () {
		foreach (string restart in new[] { "click restart", "key R" }) {
			// "click restart" loads at once, while "key R" stays in Input.keysDown until the first
			// of the two frames reads it. Four gates, one for each spawn point, are expected
			// again. The hidden "checkPoint" prefab is not counted because FindGameObjectsWithTag
			// skips inactive objects.
			Play("click loadlevel2", "frames 10", "enter gate", restart, "frames 2");
			gamemanager game = Find<gamemanager>();
			Assert.Equal("level2", Application.loadedLevelName);
			Assert.Equal(new float[] { 39, 0, 0 }, new[] { game.totalTime, game.totalScore, game.currentGate });
			Assert.Equal(4, GameObject.FindGameObjectsWithTag("gate").Length);
		}
	}

	[Fact]
	public void J5_Escape_LoadsMain_QuitSurvives () {
		Play("click loadlevel7", "frames 1", "key Escape", "frames 1");
		Assert.Equal("Main", Application.loadedLevelName);
		// Exactly one is expected, so the quit object made in Host.Start is neither lost in the
		// load nor duplicated.
		Assert.Single(Object.FindObjectsOfType(typeof(quit)));
	}

	[Fact]
	public void J6_PlayALevel () {
		Play("click loadlevel3", "frames 1");
		gamemanager game = Find<gamemanager>();
		// Both lists are in scene order, so each gate should sit on its spawn point: (-30, 0, 40),
		// (-10, 0, 65), (10, 0, 90) and (30, 0, 115).
		Assert.Equal(GameObject.FindGameObjectsWithTag("checkpoint").Select(point => point.transform.position), GameObject.FindGameObjectsWithTag("gate").Select(gate => gate.transform.position));
		Assert.Equal(39, game.totalTime);
		Host.Run("slip 12");
		Host.Run("frames 1");
		for (int gate = 0; gate < 4; gate++)
			Host.Run("enter gate");
		Assert.Empty(GameObject.FindGameObjectsWithTag("gate"));
		Assert.Equal(new float[] { 400, 4 }, new[] { game.totalScore, game.currentGate });
		Assert.False(game.gameFinishmenu.activeInHierarchy);
		Host.Run("frames 1");
		Assert.True(game.gameFinishmenu.activeInHierarchy);
		Assert.False(game.araba.activeInHierarchy);
		Assert.Equal(1, PlayerPrefs.GetInt("level3acikmi"));
		Assert.Equal(439, PlayerPrefs.GetFloat("level3puan"));
		for (int frame = 0; frame < 2000; frame++)	// a manager that stays active beside the hidden car
			game.gameObject.SendMessage("Update");
		Assert.Equal(439, PlayerPrefs.GetFloat("level3puan"));
		Assert.False(game.gameOverMenu.activeInHierarchy);
	}

	[Fact]
	public void J7_TimeOut () {
		// 1900 frames of 0.02 s are 38 s, and the next 100 bring the total to 40 s, so game over
		// is expected only after the 39 of totalTime have run out.
		Play("click loadlevel1", "frames 1900");
		gamemanager game = Find<gamemanager>();
		Assert.False(game.gameOverMenu.activeInHierarchy);
		Host.Run("frames 100");
		Assert.True(game.gameOverMenu.activeInHierarchy);
		Assert.False(game.araba.activeInHierarchy);
	}

	[Fact]
	public void J8_OffRoad_WarnsAndScoresNoDrift () {
		Play("click loadlevel1", "frames 1", "slip 12", "frames 10", "enter engel", "frames 1");
		gamemanager game = Find<gamemanager>();
		float score = game.totalScore;
		Host.Run("frames 10");
		Assert.True(GameObject.Find("UI/backtext"));
		// Off the road, ten frames of slip 12 add no drift and no score. After "exit engel", one
		// frame gives 4: one for each of the four wheels, in line with the 40 over ten frames in
		// the drift test.
		Assert.Equal(new[] { 0, score }, new[] { game.driftScore, game.totalScore });
		Host.Run("exit engel");
		Host.Run("frames 1");
		Assert.False(GameObject.Find("UI/backtext"));
		Assert.Equal(4, game.driftScore);
	}

	[Fact]
	public void J9_Hud_InEnglish_ElseInTurkish () {
		CultureInfo before = CultureInfo.CurrentUICulture;
		try {
			// Application.systemLanguage reads this culture: en-US gives English, and tr-TR gives
			// Turkish, which the second run checks.
			CultureInfo.CurrentUICulture = new CultureInfo("en-US");
			string hud = Play("click loadlevel12", "frames 1", "enter gate", "gui");
			foreach (string label in new[] { "Total Score: 100", "Drift: 0", "Time: 39", "Level: 12", "Collect:4/1" })
				Assert.Contains(label, hud);
			CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
			hud = Play("click loadlevel12", "frames 1", "gui");
			foreach (string label in new[] { "Toplam Puan: 0", "Drift: 0", "Sure: 39", "Seviye: 12", "Toplanan:4/0" })
				Assert.Contains(label, hud);
		} finally {
			CultureInfo.CurrentUICulture = before;
		}
	}

	[Fact]
	public void J10_DriftScore_AndSkidMarks () {
		Play("click loadlevel1", "frames 1", "slip 12", "frames 10");
		gamemanager game = Find<gamemanager>();
		Skidmarks skidmarks = Find<Skidmarks>();
		Assert.Equal(new float[] { 40, 11 }, new[] { game.driftScore, game.totalScore });
		// Four wheels each add one section a frame, so ten frames give 40. Each wheel's first
		// section starts a strip (-1), and every later one joins the index four back, its own
		// wheel's previous section.
		Assert.Equal(40, skidmarks.added);
		Assert.Equal(Enumerable.Range(-4, 40).Select(last => Math.Max(last, -1)), skidmarks.sections.Take(40).Select(section => section.lastIndex));
		Assert.Equal(0.48f, skidmarks.sections[0].intensity);
		Host.Run("slip 5");
		Host.Run("frames 1");
		// At slip 5, no drift is scored and no section is added. The next frame at slip 12 makes
		// every wheel start a new strip.
		Assert.Equal(new float[] { 0, 40 }, new float[] { game.driftScore, skidmarks.added });
		Host.Run("slip 12");
		Host.Run("frames 1");
		Assert.All(skidmarks.sections.Skip(40).Take(4), section => Assert.Equal(-1, section.lastIndex));
	}

	[Fact]
	public void J10_WithoutSkidmarks_LogsAndLaysNoMarks () {
		Play("click loadlevel1");
		// No frame has run yet, so the scripts are still unstarted when the Skidmarks object is
		// removed.
		Object.Destroy(GameObject.Find("Skidmarks"));
		Host.Run("slip 12");
		Host.Run("frames 5");
		Assert.Contains("No skidmarks object found", output.ToString());
		Assert.Equal(0, Find<gamemanager>().driftScore);
	}

	// The wheel's rect is x 25 to 281 and y 25 to 281 in touch space, centred on (153, 153).
	[Fact]
	public void J11_SteeringWheel_GrabTurnDrawAndSnapBack () {
		// Touch 1 begins at x 400, outside the wheel, so its move must not turn the wheel.
		Play("click loadlevel1", "frames 1", "touch 1 Began 400 153", "frames 1", "touch 1 Moved 250 153", "frames 1");
		Direction wheel = Find<Direction>();
		Assert.Equal(0, wheel.GetAngle());
		Host.Run("touch 2 Began 153 250");
		Host.Run("frames 1");
		// Touch 2 grabs the wheel 97 px above the centre and moves to 97 px right of it, a quarter
		// turn.
		Host.Run("touch 2 Moved 250 153");
		Host.Run("frames 1");
		Assert.Equal(-0.18f, wheel.GetAngle(), 4);
		// This point is only a few pixels from the centre, and the angle is expected to stay as it
		// was.
		Host.Run("touch 2 Moved 160 150");
		Host.Run("frames 1");
		Assert.Equal(-0.18f, wheel.GetAngle(), 4);
		Host.Run("gui");
		// The pivot's y is 1080 - 153 = 927, with Screen.height 1080, so it is measured from the
		// top.
		Assert.Contains("turned 90.0 degrees about (153.0, 927.0)", output.ToString());
		Host.Run("touch 2 Ended 250 153");
		Host.Run("frames 30");
		Assert.Equal(0, wheel.GetAngle());
	}

	[Fact]
	public void J11_SteeringWheel_ClampAndSpringBack () {
		Play("click loadlevel1", "frames 1", "touch 1 Began 153 250", "frames 1");
		// These moves go around the centre more than once; the angle is expected to stop at -1.
		foreach (string position in new[] { "250 153", "163 56", "56 153", "143 250", "250 153", "163 56", "56 153" }) {
			Host.Run("touch 1 Moved " + position);
			Host.Run("frames 1");
		}
		Direction wheel = Find<Direction>();
		Assert.Equal(-1, wheel.GetAngle());
		Host.Run("touch 1 Ended 56 153");
		Host.Run("frames 11");
		Assert.Equal(-0.92f, wheel.GetAngle(), 4);
	}

	[Fact]
	public void J12_GateArrow_FacesAGateEveryFrame () {
		Play("click loadlevel1", "frames 2");
		// The loop's step enters the current gate and runs two frames, so the arrow is checked
		// against a new first gate three times. The expected yaw uses the same atan2 form as
		// Quaternion.eulerAngles in the stub.
		for (int gate = 0; gate < 3; gate++, Host.Run("enter gate"), Host.Run("frames 2")) {
			Transform arrow = GameObject.Find("arrow").transform;
			Vector3 to = GameObject.FindGameObjectWithTag("gate").transform.position - arrow.position;
			Assert.Equal((MathF.Atan2(to.x, to.z) * 180 / MathF.PI + 360) % 360, arrow.eulerAngles.y, 2);
		}
	}

	[Fact]
	public void J13_SpinningGate () {
		Play("click loadlevel1", "frames 51");
		Assert.Equal(15, GameObject.FindGameObjectWithTag("gate").transform.eulerAngles.y, 2);
	}

	[Fact]
	public void J14_WaypointGizmos () {
		// No frame has run, so the gizmos come from Host's waypoints at z 0, 30 and 60. Each
		// point's line goes to the point before it, and the first point's line goes to itself.
		string drawn = Play("click loadlevel1", "gizmos");
		string[] points = { "(0.0, 0.0, 0.0)", "(10.0, 0.0, 30.0)", "(20.0, 0.0, 60.0)" };
		for (int point = 0; point < 3; point++) {
			Assert.Contains("Gizmos.DrawSphere " + points[point] + " radius 0.5 " + Color.green, drawn);
			Assert.Contains("Gizmos.DrawLine " + points[point] + " to " + points[Math.Max(point - 1, 0)] + " " + Color.yellow, drawn);
		}
	}

	[Fact]
	public void J15_MobileControls () {
		Play("click loadlevel1", "frames 1");
		Assert.True(Find<CarControllerV2>().mobileController);
	}
}
