// The host: plays Unity's part for the game's scripts, since Unity is not here. It builds each scene
// in code (scene files are not written), runs the frames and delivers keys, touches, wheel contacts
// and trigger events, from commands read one a line; the README lists them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

Host.Start();
for (string line; (line = Console.ReadLine()) != null;) {
	try {
		Host.Run(line);
	} catch (Exception e) {
		Console.WriteLine(line + ": " + e.Message);
	}
}

public static class Host {
	static HashSet<GameObject> started = new HashSet<GameObject>();
	static float slip;

	// A fresh game in "Main", its first frame run, as Unity starts it.
	public static void Start () {
		foreach (quit survivor in Object.FindObjectsOfType(typeof(quit)))
			Object.Destroy(survivor.gameObject);
		Application.levels = new[] { "Main", "levelselect" }.Concat(Enumerable.Range(1, 32).Select(level => "level" + level)).ToArray();
		Input.keysDown.Clear();
		Input.touches.Clear();
		slip = 0;
		Application.LoadLevel(0);
		EndFrame();
		new GameObject("quit").AddComponent<quit>();
		Frame();
	}

	public static void Run (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault()) {
		case null:
			break;
		case "frames":
			for (int frame = int.Parse(words[1]); frame > 0; frame--)
				Frame();
			break;
		case "click":	// a button's event comes within a frame, so a load it asks for follows at once
			GameObject.Find("UI").SendMessage(words[1]);
			EndFrame();
			break;
		case "key":
			Input.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
			break;
		case "touch":
			Input.touches.Add(new Touch { fingerId = int.Parse(words[1]), phase = Enum.Parse<TouchPhase>(words[2]), position = new Vector2(Number(words[3]), Number(words[4])) });
			break;
		case "slip":
			slip = Number(words[1]);
			break;
		case "enter":
		case "exit":
			GameObject car = GameObject.Find("murat131"), other = words[1] == "gate" ? GameObject.FindGameObjectWithTag("gate") : GameObject.Find(words[1]);
			if (car && other)
				car.SendMessage(words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider>());
			else
				Console.WriteLine("no active murat131 and " + words[1]);
			break;
		case "gui":
			Send(Active(), "OnGUI");
			break;
		case "gizmos":
			Send(Active(), "OnDrawGizmos");
			break;
		case "scene":
			Console.WriteLine("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
			foreach (GameObject go in Active())
				Console.WriteLine("  " + go.name + " " + go.transform.position + " " + go.transform.eulerAngles);
			Skidmarks skidmarks = (Skidmarks)Object.FindObjectOfType(typeof(Skidmarks));
			Console.WriteLine("skid marks stored: " + (skidmarks ? Math.Min(skidmarks.added, Skidmarks.maxMarks) : 0));
			break;
		case "prefs":
			Console.WriteLine(words[1] + ": int " + PlayerPrefs.GetInt(words[1]) + ", float " + PlayerPrefs.GetFloat(words[1]).ToString(CultureInfo.InvariantCulture));
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			break;
		}
	}

	// Awake and Start for what has not started, then the physics step, Update and LateUpdate; keys
	// and touches count in this frame only, and a requested load is carried out at its end.
	public static void Frame () {
		Time.deltaTime = 0.02f;
		foreach (WheelCollider wheel in Object.FindObjectsOfType(typeof(WheelCollider)))
			wheel.groundHit = new WheelHit { point = wheel.transform.position, normal = Vector3.up, sidewaysSlip = slip };
		GameObject[] fresh = Array.FindAll(Active(), started.Add);
		Send(fresh, "Awake");
		Send(fresh, "Start");
		foreach (string message in new[] { "FixedUpdate", "Update", "LateUpdate" })
			Send(Array.FindAll(Active(), started.Contains), message);
		Input.keysDown.Clear();
		Input.touches.Clear();
		EndFrame();
	}

	static GameObject[] Active () {
		return Object.FindObjectsOfType(typeof(Transform)).Select(transform => ((Transform)transform).gameObject).ToArray();
	}

	static void Send (GameObject[] objects, string message) {
		foreach (GameObject go in objects)
			if (go && go.activeInHierarchy)
				go.SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
	}

	static float Number (string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void EndFrame () {
		if (!Application.EndFrame())
			return;
		GameObject ui = new GameObject("UI");
		ui.AddComponent<menu>();
		ui.AddComponent<loadlevel>();
		if (Application.loadedLevel < 2)	// "Main" and "levelselect" hold just their buttons
			return;
		foreach (string panel in new[] { "Gameover", "finishmenu", "backtext" })
			Place(panel, ui, Vector3.zero);
		GameObject gate = new GameObject("checkPoint") { tag = "gate" };	// the prefab, kept out of sight
		gate.AddComponent<Collider>();
		gate.AddComponent<rotation>();
		gate.SetActive(false);
		GameObject car = Place("murat131", null, Vector3.zero);
		car.AddComponent<Rigidbody>();
		car.AddComponent<CarControllerV2>();
		car.AddComponent<mobileenabler>();
		gamemanager game = car.AddComponent<gamemanager>();
		game.checkPoint = gate;
		game.guiStyle = new GUIStyle();
		for (int i = 0; i < 4; i++) {
			GameObject wheel = Place("wheel" + i, car, new Vector3(i % 2 * 2 - 1, 0, i / 2 * 3 - 1.5f));
			wheel.AddComponent<WheelCollider>();
			drifter marks = wheel.AddComponent<drifter>();
			marks.vehicle = car;
			marks.GameManager = game;
		}
		Place("arrow", car, new Vector3(0, 2, 0)).AddComponent<target>();
		new GameObject("Skidmarks").AddComponent<Skidmarks>();
		for (int i = 0; i < 4; i++)
			Place("spawnpoint" + i, null, new Vector3(i * 20 - 30, 0, 40 + i * 25)).tag = "checkpoint";
		Place("engel", null, new Vector3(0, 0, -20)).AddComponent<Collider>();
		GameObject waypoints = Place("waypoints", null, Vector3.zero);
		waypoints.AddComponent<WaypointManager>();
		for (int i = 0; i < 3; i++)
			Place("waypoint" + i, waypoints, new Vector3(i * 10, 0, i * 30));
		Place("steeringwheel", null, Vector3.zero).AddComponent<Direction>().wheelTexture = new Texture2D(256, 256);
	}

	static GameObject Place (string name, GameObject parent, Vector3 position) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.transform.position = position;
		return go;
	}
}
