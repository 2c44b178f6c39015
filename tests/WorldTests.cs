/*
 * Scripted play tests drive the game's static state through the Play, Scenes and Host helpers,
 * advancing simulated time and then asserting positions, flags, labels and object counts. Each
 * test starts with Play.Fresh, so static fields such as score, speed and game-over flags are
 * expected not to leak between tests. Some tests chain phases in which a later expectation depends
 * on the timers left running by the earlier ones.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>Pickups, coins, score, road and dividers, effects, timers, test-scene toys.</summary>
public class WorldTests
{
	[Fact]
	public void Pickups_touching_the_car_start_the_magnet_double_score_power_shot_and_boost()
	{
		Play.Fresh(0.99);
		Play.Road(0);
		Play.Put(Scenes.Pickup("Magnet", "magnet", 1), 0, -5);
		Play.Put(Scenes.Pickup("DoubleScore", "double Score", 5), 0, -5);
		Play.Put(Scenes.Pickup("PowerUp", "powerUp", 4), 0, -5);
		Host.Step();
		Assert.True(PlayerMove.magnetic_Effect && enemyCar01_AI.double_Score && truck_Move.doubleScore);
		Assert.Equal(1, Play.Count("MagnetEffect(Clone)"));
		Assert.Equal(0, Play.Count("Magnet(Clone)") + Play.Count("DoubleScore(Clone)") + Play.Count("PowerUp(Clone)"));
		// The power-up pickup is expected to make Play.Volley report 2.
		Assert.Equal(2, Play.Volley());

		Play.Put(Scenes.Pickup("Boost", "boost", 3), 0, -5);
		Host.Step();
		Assert.True(moveMagnet.speedUP);
		Assert.Equal(2f, BG_Scrolling.speed);
		Assert.False(spawn_Enemy.stopSpawn);
		GameObject obstacle = Play.Put(Scenes.Pickup("Obstacle", "obstacle", 2), 3, 8);
		Host.Step();
		Assert.True(moveMagnet.speedUP);
		// The obstacle is moved into the car's column while the boost is active, and the bar must
		// stay at 1, so contact during boost must not hurt.
		obstacle.transform.position = new Vector3(0, obstacle.transform.position.y, 0);
		Play.Seconds(0.5f);
		Assert.True(obstacle == null);
		Assert.Equal(1f, PlayerMove.barLength);

		// Five more seconds end the boost: speed returns to 0.6 and spawning is reported stopped.
		Play.Seconds(5f);
		Assert.False(moveMagnet.speedUP);
		Assert.Equal(0.6f, BG_Scrolling.speed);
		Assert.True(spawn_Enemy.stopSpawn);
		// About ten seconds after pickup, double score has lapsed but the magnet is still on. Two
		// more seconds end the magnet and remove its effect clone.
		Play.Seconds(5f);
		Assert.False(enemyCar01_AI.double_Score || truck_Move.doubleScore);
		Assert.True(PlayerMove.magnetic_Effect);
		Play.Seconds(2f);
		Assert.False(PlayerMove.magnetic_Effect);
		Assert.Equal(0, Play.Count("MagnetEffect(Clone)"));

		// With the boost gone, an obstacle on the car sets both the collision flag and game over.
		Play.Put(Scenes.Pickup("Obstacle", "obstacle", 2), 0, -5);
		Host.Step();
		Assert.True(moveMagnet.collides);
		Assert.True(PlayerMove.gameOVer);
	}

	[Fact]
	public void Coins_fall_are_pulled_to_the_car_by_the_magnet_and_count_on_contact()
	{
		Play.Fresh(0.99);
		Play.Road(0);
		int before = coinMove.coinCollections;
		GameObject prefab = Scenes.Thing("Coin", "coin", 0.5f, 0.5f);
		prefab.AddComponent<coinMove>();
		GameObject coin = Play.Put(prefab, -3, 5);
		GameObject low = Play.Put(prefab, 3, -8.4f);
		Play.Seconds(1);
		// The coin drops from y=5 to about y=1 in one second, which is about 4 units per second.
		Assert.Equal(1f, coin.transform.position.y, 0.1f);
		// The coin placed at y=-8.4 must be gone within that second.
		Assert.True(low == null);
		// Turning the magnet on should pull the coin at x=-3 onto the car within two seconds, and
		// each coin that touches the car adds one to the collection count.
		GameObject.FindWithTag("GameController").GetComponent<GameController>().magnetEffect();
		Play.Seconds(2);
		Assert.True(coin == null);
		Assert.Equal(before + 1, coinMove.coinCollections);
	}

	[Fact]
	public void The_score_label_shows_distance_plus_kill_scores_beside_the_coin_count()
	{
		Play.Fresh(0.99);
		GameController.carNum = 0;
		Scenes.Level01();
		Play.Seconds(1);
		enemyCar01_AI.score = 40;
		truck_Move.scoreTruck = 30;
		Host.Step();
		// Kill scores 40 and 30 add 70 to the whole distance in the first label. The second label
		// shows the coin count.
		Assert.Equal(new[] { ((int)GameController.distance + 70).ToString(), coinMove.coinCollections.ToString() }, Host.Labels.GetRange(0, 2));
	}

	[Fact]
	public void The_road_scrolls_and_wraps_and_dividers_fall_by_level_and_boost_and_hurt_or_explode()
	{
		Play.Fresh(0.99);
		var road = new GameObject("Road");
		Material material = road.AddComponent<Renderer>().sharedMaterial;
		material.SetTextureOffset("_MainTex", new Vector2(0.3f, 0.1f));
		road.AddComponent<BG_Scrolling>();
		Play.Seconds(2);
		// The horizontal offset keeps its start value of 0.3, and only the vertical offset tracks
		// time times 0.6 minus one.
		Assert.Equal(0.3f, material.GetTextureOffset("_MainTex").x);
		Assert.Equal(Time.time * 0.6f - 1f, material.GetTextureOffset("_MainTex").y, 4);
		Object.Destroy(road);
		Host.Step();
		// After the scroller is destroyed, the material's vertical offset must go back to its
		// start value of 0.1.
		Assert.Equal(0.1f, material.GetTextureOffset("_MainTex").y);

		Play.Road(0);
		GameObject prefab = Scenes.Thing("Divider", "divider", 1.4f, 0.4f);
		prefab.AddComponent<Divider_Mve>().explosion = Scenes.Explosion();
		GameObject divider = Play.Put(prefab, 3, 8);
		Play.Seconds(1);
		// At level speed the divider falls from y=8 to y=-3 in one second, about 11 units per
		// second.
		Assert.Equal(-3f, divider.transform.position.y, 0.1f);
		moveMagnet.speedUP = true;
		Play.Seconds(0.1f);
		// Boost speeds the fall to about 38 units per second: from -3 to -6.8 in 0.1 seconds.
		Assert.Equal(-6.8f, divider.transform.position.y, 0.1f);
		DisplayScore.enemyAndDistance = 1200;
		Host.Step();
		Play.Seconds(0.1f);
		// The expected 13.5 units per second at score 1200 assumes the one Host.Step lasts 1/60 of
		// a second, added to the 0.1 seconds.
		Assert.Equal(-6.8f - 13.5f * (1f / 60 + 0.1f), divider.transform.position.y, 0.1f);

		DisplayScore.enemyAndDistance = 0;
		Play.Put(prefab, 0, -5);
		Host.Step();
		Assert.Equal(1f, PlayerMove.barLength);
		// During boost a divider on the car leaves the bar at 1 and produces an explosion. Exactly
		// two objects with these names must then exist.
		Assert.Equal(2, Play.Count("Explosion(Clone)") + Play.Count("Divider(Clone)"));
		moveMagnet.speedUP = false;
		Play.Put(prefab, 0, -5);
		Host.Step();
		Assert.Equal(0f, PlayerMove.barLength);
		Assert.True(PlayerMove.gameOVer);
	}

	[Fact]
	public void Popups_boost_effects_rocket_warnings_explosions_and_coin_particles_play_out_and_go()
	{
		Play.Fresh();
		GameObject popup = Scenes.Thing("Popup", "Untagged", 0, 0);
		var fade = popup.AddComponent<fadingScore>();
		fade.sprite = popup.GetComponent<SpriteRenderer>();
		fade.limitDistance = 2f;
		GameObject effect = Scenes.Thing("Boost", "Untagged", 0, 0);
		effect.AddComponent<boostEffects>();
		GameObject warning = Scenes.Thing("Warning", "Untagged", 0, 0);
		var launcher = warning.AddComponent<rocket_Spawn>();
		launcher.timer = 1f;
		launcher.rocket = Scenes.Thing("Rocket", "Rocket", 0, 0);
		// The warning is placed at (1, 2), the position its rocket spawn is checked against later.
		GameObject shown = Play.Put(popup, 0, 0), boost = Play.Put(effect, 0, 0), blink = Play.Put(warning, 1, 2);

		SpriteRenderer label = shown.GetComponent<SpriteRenderer>();
		Play.Seconds(0.5f);
		Assert.True(shown.transform.position.y > 0.3f && boost.transform.position.y > 0.05f);
		Assert.True(boost.transform.localScale.x > 1.2f && boost.transform.localScale.y > boost.transform.localScale.x);
		Assert.InRange(blink.GetComponent<Renderer>().material.color.a, 0.2f, 0.6f);
		Play.Seconds(0.3f);
		Assert.True(shown == null);
		// The popup object is already destroyed, but its sprite renderer reference is still read
		// to check how far it faded.
		Assert.InRange(label.color.a, 0.9f, 0.99f);
		Assert.InRange(boost.GetComponent<Renderer>().material.color.a, 0f, 0.1f);
		Play.Seconds(0.5f);
		Assert.True(blink == null);
		// The rocket must appear at the warning's x, at y=4.2 and z=-1.
		Assert.Equal(new Vector3(1, 4.2f, -1).ToString(), Play.Find("Rocket(Clone)").transform.position.ToString());
		Assert.InRange(boost.GetComponent<Renderer>().material.color.a, 0.5f, 1f);
		Play.Seconds(3f);
		Assert.True(boost == null);

		GameObject explosion = Play.Put(Scenes.Explosion(), 0, 0);
		explosion.SendMessage("DestroyGameobject");
		GameObject particle = Scenes.Thing("CoinParticle", "Untagged", 0, 0);
		particle.AddComponent<coin_Particle>();
		GameObject sparks = Play.Put(particle, 0, 0);
		sparks.SendMessage("OnParticleCollision", Play.Put(Scenes.Thing("Enemy", "enemyCar", 0, 0), 0, 0));
		Host.Step();
		// A coin particle hitting an enemyCar-tagged object must survive. Only a Player-tagged hit
		// destroys it.
		Assert.True(explosion == null && sparks != null);
		sparks.SendMessage("OnParticleCollision", Play.Put(Scenes.Thing("Car", "Player", 0, 0), 0, 0));
		Host.Step();
		Assert.True(sparks == null);
	}

	[Fact]
	public void The_round_timer_counts_ninety_seconds_down_and_quitting_saves_the_preferences()
	{
		Play.Fresh();
		new GameObject("Timer").AddComponent<Timer>();
		Host.Step();
		// One step into a 90-second round shows 01:29. After 15.5 more seconds, 89.x minus 15.5
		// gives 74.x, shown as 01:14. The display stops at 00:00 instead of going negative.
		Assert.Equal("01:29", Host.Labels[0]);
		Play.Seconds(15.5f);
		Assert.Equal("01:14", Host.Labels[0]);
		Play.Seconds(80f);
		Assert.Equal("00:00", Host.Labels[0]);
		PlayerPrefs.SetString("best", "1450");
		Application.Quit();
		Assert.True(Host.HasQuit);
		Host.Reset();
		// A preference set before Application.Quit must still be readable after Host.Reset.
		Assert.Equal("1450", PlayerPrefs.GetString("best", ""));
	}

	[Fact]
	public void The_keys_timer_counts_thirty_seconds_from_the_saved_date_and_restarts_on_the_button()
	{
		// The date is saved 10 seconds ago, leaving 20, or 40 seconds ago, which must clamp to 0
		// and not to -10.
		foreach (var (ago, left) in new[] { (10, 20f), (40, 0f) }) {
			Play.Fresh();
			PlayerPrefs.SetString("lastSavedData1", System.DateTime.Now.AddSeconds(-ago).ToBinary().ToString());
			var keys = new GameObject("Keys");
			keys.AddComponent<TimeManager>();
			keys.AddComponent<TimerForKeys>();
			Host.Step();
			Assert.Equal(left, TimerForKeys.timer, 0.3f);
			Assert.Equal(TimerForKeys.timer.ToString(), Host.Labels[0]);
		}
		// This screen point must hit the restart button: the timer goes back to 30 and checkDate
		// to about zero.
		Play.Click(new Vector2(70, 75));
		Assert.Equal(30f, TimerForKeys.timer, 0.1f);
		Assert.Equal(0f, TimeManager.instance.checkDate(), 0.5f);
		Host.Keys.Add(KeyCode.Escape);
		Host.Step();
		Assert.True(Host.HasQuit);
	}

	[Fact]
	public void Space_cycles_the_box_colour_and_a_ball_meeting_the_player_breaks_by_colour()
	{
		Play.Fresh();
		var box = new GameObject("Box");
		Renderer look = box.AddComponent<Renderer>();
		box.AddComponent<boxScript>();
		var seen = new List<Color>();
		// Each press is held for one step and released for one step, so each press counts once.
		for (int press = 0; press < 5; press++) {
			Host.Keys.Add(KeyCode.Space);
			Host.Step();
			Host.Keys.Clear();
			Host.Step();
			seen.Add(look.material.color);
		}
		Assert.Equal(new[] { Color.green, Color.red, Color.blue, Color.black, Color.white }, seen);

		var player = new GameObject("player");
		player.AddComponent<Renderer>().material.color = Color.green;
		player.AddComponent<Collider>();
		GameObject ball = Host.Prefab("Ball");
		ball.AddComponent<Renderer>();
		ball.AddComponent<Collider>();
		var roll = ball.AddComponent<moveBall>();
		roll.Speed = 2f;
		roll.player = player;
		// The ball is rotated 90° about z and at speed 2 moves from x=3 to x=2 in 0.5 seconds,
		// toward the player at the origin.
		GameObject same = Object.Instantiate(ball, new Vector3(3, 0, 0), Quaternion.Euler(0, 0, 90));
		Play.Seconds(0.5f);
		Assert.Equal(2f, same.transform.position.x, 0.05f);
		Play.Seconds(0.7f);
		// When the ball and the player share a colour, the ball breaks and the player stays.
		Assert.True(same == null && player != null);
		player.GetComponent<Renderer>().material.color = Color.red;
		GameObject other = Play.Put(ball, 0, -3);
		Play.Seconds(1.5f);
		// When the colours differ, the player is destroyed and the ball survives.
		Assert.True(player == null && other != null);
	}
}
