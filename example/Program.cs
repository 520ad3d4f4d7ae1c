// The host's part for one track scene, which the engine would load: it builds the objects the scene
// holds, then runs frames of the engine stand-in with the keys read from standard input, one line per
// half second of play, and prints what the game shows after each line.
using System;
using UnityEngine;

public static class Program
{
	static void Main()
	{
		Application.LoadLevel("Track0");
		Engine.Frame(0.02f);
		GameControl control = Track();
		Transform cam = UnityEngine.Camera.main.transform;

		float time = 0;
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Input.held.Clear();
			foreach (string name in line.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				KeyCode key;
				if (Enum.TryParse(name, true, out key)) Input.held.Add(key);
			}
			Engine.Run(0.5f);
			time += 0.5f;
			Transform car = GameObject.FindWithTag("Player").transform;
			CarController driver = car.gameObject.GetComponent<CarController>();
			Console.WriteLine("t={0:F1}s car {1} rot {2:F1} | front tyre spin {3:F1} | camera size {4:F2} at {5} | {6}",
				time, (Vector2)car.position, car.eulerAngles.z, driver.agla_tyre.rigidbody2D.angularVelocity,
				UnityEngine.Camera.main.orthographicSize, (Vector2)cam.position,
				control.gameOver_ ? "game over" : control.pause_ ? "paused" : "driving");
		}
	}

	/// <summary>The objects a track scene holds: the main camera following the player, the ground under the tyres,
	/// and a GameControl with its spawn point at (0, 5), music, ad object and one car prefab. The tests build their tracks with it too.</summary>
	public static GameControl Track()
	{
		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<UnityEngine.Camera>().orthographicSize = 15;
		CameraScript follow = cam.AddComponent<CameraScript>();
		follow.isNoTarget = true;
		follow.settings = new Camera();
		new GameObject("Ground").AddComponent<Collider2D>().box = new Rect(-100, 2.5f, 2100, 1);

		GameControl control = new GameObject("GameControl") { tag = "GameControl" }.AddComponent<GameControl>();
		control.uad = new GameObject("uad");
		control.uad.AddComponent<AdManager>();
		control.spawnpoint = new GameObject("SpawnPoint").transform;
		control.spawnpoint.position = new Vector3(0, 5, 0);
		control.game_sound = new GameObject("Music");
		control.game_sound.AddComponent<AudioSource>();
		control.bg_ = control.pause_title = control.gameover_title = new Texture();
		control.Vehicles = new[] { Car() };
		return control;
	}

	/// <summary>The vehicle prefab: body, raycast point, two tyres with bodies, engine sound.</summary>
	static GameObject Car()
	{
		GameObject car = Engine.Prefab("Car");
		car.tag = "Player";
		car.AddComponent<Rigidbody2D>();
		car.AddComponent<Collider2D>();
		car.AddComponent<AudioSource>();
		car.AddComponent<MotorPitch>();
		CarController driver = car.AddComponent<CarController>();
		driver.car = car.transform;
		driver.raycast = Part(car, "RaycastPoint", 0, -1).transform;
		driver.agla_tyre = Part(car, "FrontTyre", 1.5f, -1);
		driver.pichla_tyre = Part(car, "RearTyre", -1.5f, -1);
		driver.agla_tyre.AddComponent<Rigidbody2D>();
		driver.pichla_tyre.AddComponent<Rigidbody2D>();
		driver.power_force = 100;
		return car;
	}

	static GameObject Part(GameObject car, string name, float x, float y)
	{
		GameObject part = new GameObject(name);
		part.transform.parent = car.transform;
		part.transform.position = new Vector3(x, y, 0);
		return part;
	}
}
