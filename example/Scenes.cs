/*
 * Builds the game's two scenes in code and registers their builders with the host by name, so a
 * level load can clear the old scene and rebuild one. Objects made with new GameObject enter the
 * scene at once. Everything made through Thing, Host.Prefab or Child stays out of it as an
 * original for Instantiate, and its scripts get no Start or Update until copied. The level wires
 * these prefabs together: lane spawners hold the enemy prefabs, and each enemy prefab holds its
 * own explosion, coin, pickups and popups.
 */
using UnityEngine;

/// <summary>
/// The host's part of the game: its two scenes and their prefabs, composed in code from the game's
/// own scripts, as the Unity editor would hold them. Art is blank.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Keys under which Register stores the builders; a load asking for any other name is only
	/// logged by the host, and the current scene stays.
	/// </summary>
	public const string Selection = "carSelection", Level = "level01";

	/// <summary>Points inside carSelecting's buttons, in GUI coordinates.</summary>
	public static Vector2 UpButton => new Vector2(Screen.width * 0.46f, Screen.height * 0.78f);
	/// <summary>
	/// Fractions of the screen, so the points follow any screen size; GUI y grows downward, so the
	/// down button at 0.28 of the height sits above the up button at 0.78.
	/// </summary>
	public static Vector2 DownButton => new Vector2(Screen.width * 0.46f, Screen.height * 0.28f);
	public static Vector2 PlayButton => new Vector2(Screen.width * 0.5f, Screen.height * 0.9f);

	/// <summary>
	/// Must run before any level load; on a load the host first removes every object, routine,
	/// timer and pending destroy, then calls the builder stored here.
	/// </summary>
	public static void Register()
	{
		Host.Scenes[Selection] = () => CarSelection();
		Host.Scenes[Level] = () => Level01();
	}

	public static void MainCamera(float size)
	{
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>().orthographicSize = size;
	}

	public static carSelecting CarSelection()
	{
		MainCamera(5f);
		// The fields are filled after AddComponent, which has already run Awake because the object
		// is in the scene, so only Start, on the next Host.Step, sees the styles set.
		var selecting = new GameObject("Cars").AddComponent<carSelecting>();
		selecting.up = new GUIStyle();
		selecting.down = new GUIStyle();
		selecting.play = new GUIStyle();
		return selecting;
	}

	public static GameController Level01()
	{
		MainCamera(8f);
		new GameObject("Road").AddComponent<Renderer>().gameObject.AddComponent<BG_Scrolling>();

		GameController controller = Controller();

		var score = new GameObject("Score").AddComponent<DisplayScore>();
		score.coin = new Texture2D();
		score.distance = score.coins_Collection = score.highScore = new GUIStyle();

		var healthBar = new GameObject("HealthBar").AddComponent<Player_healthBar>();
		healthBar.redBar = new GameObject("RedBar");
		healthBar.redBar.AddComponent<SpriteRenderer>();
		healthBar.redBar.transform.parent = healthBar.transform;

		new GameObject("Timer").AddComponent<Timer>();

		// The enemy car starts with 10 life and the truck with 15; both carry the enemyCar tag.
		GameObject enemyCar = Enemy<enemyCar01_AI>("EnemyCar", 10f), truck = Enemy<truck_Move>("Truck", 15f);
		GameObject tank = Thing("Tank", "enemyTank", 1.6f, 2f);
		var cannon = tank.AddComponent<enemy_Tank>();
		cannon.bomb = Mover("Bomb", "enemyBullet", 5f, 0.3f);
		// The spawn point is a child of the tank prefab, so Instantiate points the copy's cannon
		// at the copy's own child rather than at the prefab's.
		cannon.bombSpawn = Child(tank, "bombSpawn", new Vector3(0, 1.2f, 0));
		cannon.fireRate = 0.6f;
		GameObject divider = Thing("Divider", "divider", 1.4f, 0.4f);
		divider.AddComponent<Divider_Mve>().explosion = Explosion();
		// Width 0 gives no collider, so the warning never takes part in trigger contacts.
		GameObject warning = Thing("RocketWarning", "Untagged", 0, 0);
		var rocket = warning.AddComponent<rocket_Spawn>();
		rocket.timer = 1.5f;
		rocket.rocket = Mover("Rocket", "Rocket", -8f, 0.4f);

		// Six lanes 1.5 apart, from lane 1 at x -3.75 to lane 6 at x 3.75, all at y 15; only odd
		// lanes get startingSpawn.
		for (int lane = 1; lane <= 6; lane++) {
			var spawner = new GameObject("Lane" + lane).AddComponent<spawn_Enemy>();
			spawner.transform.position = new Vector3(-5.25f + lane * 1.5f, 15f, 0);
			spawner.enemies = new[] { enemyCar, truck };
			spawner.enemyBoss = tank;
			spawner.divider = divider;
			spawner.rocketSpawner = warning;
			spawner.selectOption = lane;
			spawner.startingSpawn = lane % 2 == 1;
		}
		return controller;
	}

	/// <summary>The GameController with the four car prefabs, which makes the chosen car on its Start.</summary>
	public static GameController Controller()
	{
		var controller = new GameObject("GameController") { tag = "GameController" }.AddComponent<GameController>();
		// Indexed by GameController.carNum, which must therefore be 0 to 3; only the fourth car
		// uses selectShooting 2.
		controller.cars = new[] { Car("PlayerCar_001", 1), Car("PlayerCar_002", 1), Car("PlayerCar_003", 1), Car("PlayerCar_004", 2) };
		return controller;
	}

	/// <summary>A prefab with a blank sprite and, where a size is given, a box collider.</summary>
	public static GameObject Thing(string name, string tag, float width, float height)
	{
		// A prefab is not in the scene, so AddComponent on it runs no Awake.
		GameObject go = Host.Prefab(name);
		go.tag = tag;
		go.AddComponent<SpriteRenderer>();
		if (width > 0)
			go.AddComponent<Collider2D>().size = new Vector2(width, height);
		return go;
	}

	/// <summary>Something no script of the game moves: moveBall carries it along its heading.</summary>
	public static GameObject Mover(string name, string tag, float speed, float size)
	{
		GameObject go = Thing(name, tag, size, size);
		go.AddComponent<moveBall>().Speed = speed;
		return go;
	}

	public static Transform Child(GameObject parent, string name, Vector3 offset)
	{
		// Host.Prefab links the child under the parent, so a clone of the parent copies it and
		// remaps references to it; the offset is added to the parent's world position.
		GameObject child = Host.Prefab(name, parent.transform);
		child.transform.position = parent.transform.position + offset;
		return child.transform;
	}

	public static GameObject Explosion()
	{
		GameObject explosion = Thing("Explosion", "Untagged", 0, 0);
		explosion.AddComponent<explosionDestroyer>();
		return explosion;
	}

	public static GameObject Car(string name, int selectShooting)
	{
		GameObject car = Thing(name, "Player", 0.9f, 1.6f);
		// Inside the car's boundary: x 0 lies within -3.9 to 3.9, and y -5 within -6 to -4.
		car.transform.position = new Vector3(0, -5f, -0.01f);
		car.AddComponent<Rigidbody2D>();
		var move = car.AddComponent<PlayerMove>();
		move.boundary = new Boundary { xMin = -3.9f, xMax = 3.9f, yMin = -6f, yMax = -4f };
		move.Explosion = Explosion();
		move.bullet = Mover("Bullet", "bullet", 12f, 0.2f);
		move.magnetEffect = Thing("MagnetEffect", "Untagged", 0, 0);
		// With selectShooting 2 the two front spawns sit at x -0.25 and 0.25; otherwise both sit
		// at the centre, x 0.
		float gun = selectShooting == 2 ? 0.25f : 0f;
		move.bulletSpawn01 = Child(car, "bulletSpawn01", new Vector3(-gun, 1f, 0));
		move.bulletSpawn02 = Child(car, "bulletSpawn02", new Vector3(gun, 1f, 0));
		move.sideShooter01 = Child(car, "sideShooter01", new Vector3(-0.4f, 0.5f, 0));
		move.sideShooter02 = Child(car, "sideShooter02", new Vector3(0.4f, 0.5f, 0));
		move.fireRate = 0.25f;
		move.selectShooting = selectShooting;
		move.car = new Sprite { name = "car" };
		move.carWithArmor = new Sprite { name = "carWithArmor" };
		move.carArmorAndSideweapons = new Sprite { name = "carArmorAndSideweapons" };
		move.carwithSideweapons = new Sprite { name = "carwithSideweapons" };
		return car;
	}

	/// <summary>An enemy car or truck with its stats, health-bar child and everything it leaves behind.</summary>
	public static GameObject Enemy<T>(string name, float life) where T : MonoBehaviour, new()
	{
		GameObject enemy = Thing(name, "enemyCar", 0.9f, 1.6f);
		var stats = enemy.AddComponent<enemyStats>();
		stats.enemyCurrLife = stats.enemyMaxLife = life;
		// dynamic lets both enemy scripts take the same fields by name; a T that lacks any field
		// assigned below throws a RuntimeBinderException at run time.
		var s = (dynamic)enemy.AddComponent<T>();
		s.healthBar = Child(enemy, "healthBar", new Vector3(0, 1f, 0)).gameObject;
		s.healthBar.transform.localScale = new Vector3(4, 4, 4);
		s.explosion = Explosion();
		// Each Enemy call makes its own coin, pickup, repair, explosion and popup prefabs, so the
		// car and the truck share none.
		GameObject coin = Thing("Coin", "coin", 0.5f, 0.5f);
		coin.AddComponent<coinMove>();
		s.coin = coin;
		s.magnet = Pickup("Magnet", "magnet", 1);
		s.boost = Pickup("Boost", "boost", 3);
		s.powerUp = Pickup("PowerUp", "powerUp", 4);
		s.DoubleScore = Pickup("DoubleScore", "double Score", 5);
		s.repair = Mover("Repair", "repair", -3f, 0.6f);
		s.score_20 = Popup("Score20");
		s.score_x40 = Popup("ScoreX40");
		return enemy;
	}

	public static GameObject Pickup(string name, string tag, int option)
	{
		GameObject pickup = Thing(name, tag, 0.6f, 0.6f);
		var move = pickup.AddComponent<moveMagnet>();
		move.selectOption = option;
		move.speed = 1f;
		move.explosion = Explosion();
		return pickup;
	}

	static GameObject Popup(string name)
	{
		GameObject popup = Thing(name, "Untagged", 0, 0);
		var fade = popup.AddComponent<fadingScore>();
		// The reference points into the prefab; Instantiate remaps it to the clone's own
		// SpriteRenderer.
		fade.sprite = popup.GetComponent<SpriteRenderer>();
		fade.limitDistance = 2f;
		return popup;
	}
}
