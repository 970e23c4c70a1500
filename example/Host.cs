/*
 * Plays the Unity host from a text console: each input line becomes engine frames, or an event
 * reported inside one, and after each line the scene's labels, positions and time scale are
 * printed. The static constructor hooks Build into Engine.load_scene, so every Engine.Load clears
 * the scene and rebuilds it here. That covers the level command as well as a script's
 * Application.LoadLevel. Build keeps the result screens, shark and pearl out of Engine.scene as
 * prefabs, reachable only through the fields it sets on scripts, so lookups by name or tag find
 * only their spawned copies.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the part of Unity, the host that loads these scripts: builds the game scene's objects and
/// prefabs by the names the scripts look up, runs frames, and reports to the scripts what Unity's
/// input, physics and NGUI would, from commands typed one a line.
/// </summary>
public static class Host
{
	/// <summary>
	/// Holds the name of the last scene Build was asked for, game or not; the tests read it to see
	/// where a level command led.
	/// </summary>
	public static string scene;

	static Host ()
	{
		// Any first use of Host, such as a test calling Command, runs this first, so Build is
		// hooked in before the first load.
		Engine.load_scene = Build;
	}

	static void Main ()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Command(line);
			Show();
		}
	}

	public static void Command (string line)
	{
		// A limit of two keeps the rest of the line whole, so click can name an object with
		// spaces, such as Control - Replay Button.
		string[] words = line.Trim().Split(' ', 2);
		int n = 0;
		bool number = words.Length > 1 && int.TryParse(words[1], out n);
		switch (words[0])
		{
		case "level" when number:
			// As the level menu would.
			GlobalValues.current_level = n;
			Engine.Load("game");
			// The new scene's scripts get Start only inside a frame, so this frame readies the
			// level before Show prints it.
			Engine.Frame();
			break;
		case "frames" when number:
			for (int i = 0; i < n; i++)
			{
				Engine.Frame();
			}
			break;
		case "escape":
			// Frame clears keys_down at its end, so Escape reads as pressed for exactly this one
			// frame.
			Engine.keys_down.Add(KeyCode.Escape);
			Engine.Frame();
			break;
		case "shark":
			// The prefab shark is outside Engine.scene, so only spawned copies can be picked;
			// Instantiate copies the asteroid tag to them.
			Touch(GameObject.FindGameObjectsWithTag("asteroid").FirstOrDefault());
			break;
		case "pearl":
			Touch(Engine.All().FirstOrDefault(o => o.GetComponent<point_script>() != null));
			break;
		case "click" when words.Length > 1:
			GameObject target = GameObject.Find(words[1]);
			if (target == null)
			{
				Console.WriteLine("nothing named " + words[1] + " in the scene");
				break;
			}
			// OnClick runs among the frame's events, and LoadLevel only records the scene name,
			// which Frame loads at the end of this frame.
			Engine.Frame(() => target.SendMessage("OnClick"));
			// The frame after a click starts a scene it loaded.
			Engine.Frame();
			break;
		default:
			Console.WriteLine("usage: level N | frames N | escape | shark | pearl | click NAME");
			break;
		}
	}

	static void Touch (GameObject other)
	{
		GameObject player = GameObject.Find("player");
		if (player == null || other == null)
		{
			Console.WriteLine("no player, or nothing of that kind left to touch");
			return;
		}
		// The collision is reported in the physics step of a frame, after bodies move and before
		// Update, and goes to every component of the player.
		Engine.Frame(() => player.SendMessage("OnCollisionEnter2D", new Collision2D(other)));
	}

	/// <summary>
	/// What the screen would show: the labels, the time scale, and the player, sharks and pearls.
	/// </summary>
	static void Show ()
	{
		foreach (GameObject o in Engine.All())
		{
			UILabel label = o.GetComponent<UILabel>();
			if (label != null)
			{
				Console.WriteLine("  " + o.name + ": " + label.text);
			}
			if (o.GetComponent<player_script>() != null || o.GetComponent<enemy_script>() != null || o.GetComponent<point_script>() != null)
			{
				Console.WriteLine("  " + o.name + " at " + o.transform.position);
			}
		}
		Console.WriteLine("  timeScale: " + Time.timeScale);
	}

	static GameObject Make (string name, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		if (parent != null)
		{
			o.transform.SetParent(parent.transform);
		}
		return o;
	}

	static GameObject Screen (string name, params string[] labels)
	{
		GameObject screen = Make(name);
		foreach (string label in labels)
		{
			Make(label, screen).AddComponent<UILabel>();
		}
		Make("Control - Replay Button", screen).AddComponent<ButtonState>();
		return screen;
	}

	static GameObject Drifter (string name)
	{
		GameObject o = Make(name);
		o.AddComponent<random_move>();
		o.AddComponent<Rigidbody2D>();
		o.AddComponent<outofbounds>();
		return o;
	}

	/// <summary>
	/// Builds the scene "game"; any other scene is not part of this code, and is left empty.
	/// </summary>
	public static void Build (string name)
	{
		scene = name;
		Console.WriteLine("scene " + name + " loaded" + (name == "game" ? "" : ": it is not part of this code, so it is empty"));
		if (name != "game")
		{
			return;
		}
		// Neither screen is added to Engine.scene, so their scripts get no frames and Find misses
		// them until a copy is instantiated.
		GameObject level_failed = Screen("level_failed", "PointResultLabel", "AsteroidResultLabel");
		GameObject level_success = Screen("level_success", "LevelLabel", "PointResultLabel", "AsteroidResultLabel");
		Make("Control - Next Button", level_success).AddComponent<ButtonState>();

		GameObject shark = Drifter("shark");
		shark.tag = "asteroid";
		shark.AddComponent<enemy_script>();
		health_script shark_health = shark.AddComponent<health_script>();
		shark_health.total_hp = 1;
		shark_health.current_hp = 1;
		Make("health_bar", shark);
		GameObject pearl = Drifter("pearl");
		pearl.AddComponent<point_script>();

		GameObject camera = Make("Main Camera");
		camera.AddComponent<Camera>();
		// With the Camera defaults this view spans x from -10 to 10 and y from -5 to 5, the edges
		// the wrapping test checks.
		camera.transform.position = new Vector3(0f, 0f, -10f);
		GameObject player = Make("player");
		health_script health = player.AddComponent<health_script>();
		health.isEnemy = false;
		health.level_failed_prefab = level_failed;
		player.AddComponent<player_script>().level_success_prefab = level_success;
		player.AddComponent<outofbounds>();
		Make("health_bar", player);
		GameObject admob_controller = Make("admob_controller");
		admob_controller.AddComponent<GoogleMobileAdsDemoScript>();
		GameObject game_controller = Make("game_controller");
		load_level loader = game_controller.AddComponent<load_level>();
		loader.asteroid_prefab = shark;
		loader.point_prefab = pearl;
		loader.level_paused_prefab = Make("level_paused");
		game_controller.AddComponent<call_interstitial_ads>();
		// Frame calls Start in this order, so admob_controller's Start, which fills
		// GlobalValues.banner_inter, runs before game_controller's scripts start.
		Engine.scene.AddRange(new[] { camera, player, admob_controller, game_controller, Make("joystick1"), Make("joystick2"), Make("help") });
		foreach (string label in new[] { "gui_level", "gui_points", "gui_asteroids", "gui_health" })
		{
			Engine.scene.Add(Make(label));
			Engine.scene.Last().AddComponent<UILabel>();
		}
	}
}
