/*
 * Builds small enemy scenes in the host, steps frames and checks positions, life, static scores
 * and spawned clones by name. Every test starts from Play.Fresh, and most pass a fixed roll
 * fraction so that drops and delays repeat from run to run. Static flags such as
 * enemyCar01_AI.score and GameController.levelUp_02 outlive a Host step, so each test sets the
 * ones it reads before acting. Hit puts a striker on its target and steps one frame so the contact
 * registers.
 */
using UnityEngine;
using Xunit;

/// <summary>Enemy cars, trucks, planes, the tank boss and the spawners.</summary>
public class EnemyTests
{
	/// <summary>
	/// Built anew on each read, so every Hit gets a fresh prefab to copy.
	/// </summary>
	static GameObject Bullet => Scenes.Thing("Bullet", "bullet", 0.2f, 0.2f);

	/// <summary>
	/// Copies the striker onto the target's centre so their boxes overlap, then steps once; callers
	/// read the result right after that single frame.
	/// </summary>
	static void Hit(GameObject target, GameObject by)
	{
		Play.Put(by, target.transform.position.x, target.transform.position.y);
		Host.Step();
	}

	[Fact]
	public void Enemy_cars_come_down_take_bullets_and_pay_score_and_drops_on_death()
	{
		Play.Fresh(0.99);
		enemyCar01_AI.speeding_AI = true;
		enemyCar01_AI.score = 0;
		GameObject prefab = Scenes.Enemy<enemyCar01_AI>("EnemyCar", 10f);
		GameObject enemy = Play.Put(prefab, 0, 5);
		// The car goes from y 5 to about 2 in one second, so it falls 3 units per second with
		// speeding_AI on.
		Play.Seconds(1);
		Assert.Equal(2f, enemy.transform.position.y, 0.1f);

		Hit(enemy, Bullet);
		// 10 life minus 2.5 per bullet leaves 7.5; the bar scale of 3 is 7.5 / 10 of a full width
		// of 4.
		Assert.Equal(7.5f, enemy.GetComponent<enemyStats>().enemyCurrLife);
		Assert.Equal(3f, enemy.GetComponent<enemyCar01_AI>().healthBar.transform.localScale.x, 3);
		// Three more bullets take 7.5 to 0, and the death pays 20 and leaves one score popup, one
		// explosion and one coin.
		for (int shot = 0; shot < 3; shot++)
			Hit(enemy, Bullet);
		Assert.True(enemy == null);
		Assert.Equal(20, enemyCar01_AI.score);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { Play.Count("Score20(Clone)"), Play.Count("Explosion(Clone)"), Play.Count("Coin(Clone)") });

		// Contact with a divider and passing the bottom of the road both remove a car without
		// paying, so after two steps the score is still the 20 from the kill.
		GameObject crushed = Play.Put(prefab, 2, 0);
		Hit(crushed, Scenes.Thing("Divider", "divider", 1, 1));
		GameObject passed = Play.Put(prefab, -2, -10.98f);
		Host.Step();
		Host.Step();
		Assert.True(crushed == null && passed == null);
		Assert.Equal(20, enemyCar01_AI.score);
	}

	[Fact]
	public void A_live_tank_slows_enemy_cars_level_two_bullets_hit_less_and_double_score_pays_forty()
	{
		Play.Fresh(0.99);
		enemyCar01_AI.speeding_AI = true;
		enemyCar01_AI.score = 0;
		// A tank far up the road at y 20. While it is there, the car covers only about 2 units in
		// the second instead of 3.
		Play.Put(Scenes.Thing("Tank", "enemyTank", 0, 0), 0, 20);
		GameObject enemy = Play.Put(Scenes.Enemy<enemyCar01_AI>("EnemyCar", 10f), 0, 5);
		Host.Step();
		Play.Seconds(1);
		Assert.Equal(3f, enemy.transform.position.y, 0.1f);

		// With levelUp_02 set, a bullet takes 2 instead of 2.5, which leaves 8.
		GameController.levelUp_02 = true;
		Hit(enemy, Bullet);
		Assert.Equal(8f, enemy.GetComponent<enemyStats>().enemyCurrLife);
		// Under double_Score, a kill by ramming the Player pays 40 and shows the X40 popup.
		enemyCar01_AI.double_Score = true;
		Hit(enemy, Scenes.Thing("Car", "Player", 1, 1));
		Assert.Equal(40, enemyCar01_AI.score);
		Assert.Equal(1, Play.Count("ScoreX40(Clone)"));
	}

	[Fact]
	public void Drop_rolls_stop_at_a_pickup_already_on_the_road()
	{
		// Rolls of 0 give every minimum, so the first kill drops all five pickups.
		Play.Fresh(0);
		GameObject prefab = Scenes.Enemy<enemyCar01_AI>("EnemyCar", 2f);
		string[] drops = { "Magnet(Clone)", "Boost(Clone)", "PowerUp(Clone)", "DoubleScore(Clone)", "Repair(Clone)" };
		int[] Counts() => System.Array.ConvertAll(drops, Play.Count);

		Hit(Play.Put(prefab, -3, 5), Bullet);
		Assert.Equal(new[] { 1, 1, 1, 1, 1 }, Counts());
		// A second kill adds none while each pickup is still on the road. Once the magnet is
		// destroyed, with a step so the destroy takes effect, the third kill drops only a magnet,
		// at that car's x of 3.
		Hit(Play.Put(prefab, 0, 5), Bullet);
		Assert.Equal(new[] { 1, 1, 1, 1, 1 }, Counts());
		Object.Destroy(Play.Find("Magnet(Clone)"));
		Host.Step();
		Hit(Play.Put(prefab, 3, 5), Bullet);
		Assert.Equal(new[] { 1, 1, 1, 1, 1 }, Counts());
		Assert.Equal(3f, Play.Find("Magnet(Clone)").transform.position.x, 0.1f);
	}

	[Fact]
	public void Trucks_come_down_by_their_speed_table_take_bullets_and_pay_thirty_or_sixty()
	{
		Play.Fresh(0.99);
		// At Speed 4 the truck moves from y 5 to 1 in one second.
		truck_Move.Speed = 4f;
		truck_Move.scoreTruck = 0;
		GameObject prefab = Scenes.Enemy<truck_Move>("Truck", 15f);
		GameObject truck = Play.Put(prefab, 0, 5);
		Play.Seconds(1);
		Assert.Equal(1f, truck.transform.position.y, 0.1f);
		// The test expects one step to turn a Speed of 4.8 into 3.7.
		truck_Move.Speed = 4.8f;
		Host.Step();
		Assert.Equal(3.7f, truck_Move.Speed);

		Hit(truck, Bullet);
		// 15 life minus 2.2 per bullet leaves 12.8, and the bar is 12.8 / 15 of 2.5 wide. At level
		// two a bullet takes 2.0, which leaves 10.8.
		Assert.Equal(12.8f, truck.GetComponent<enemyStats>().enemyCurrLife, 4);
		Assert.Equal(12.8f / 15f * 2.5f, truck.GetComponent<truck_Move>().healthBar.transform.localScale.x, 3);
		GameController.levelUp_02 = true;
		Hit(truck, Bullet);
		Assert.Equal(10.8f, truck.GetComponent<enemyStats>().enemyCurrLife, 4);
		// A Player contact kills the truck for 30. With doubleScore the next kill pays 60, so the
		// total reaches 90, with one plain popup and one X40 popup.
		Hit(truck, Scenes.Thing("Car", "Player", 1, 1));
		Assert.Equal(30, truck_Move.scoreTruck);
		truck_Move.doubleScore = true;
		Hit(Play.Put(prefab, 2, 5), Scenes.Thing("Car", "Player", 1, 1));
		Assert.Equal(90, truck_Move.scoreTruck);
		Assert.Equal(new[] { 1, 1 }, new[] { Play.Count("Score20(Clone)"), Play.Count("ScoreX40(Clone)") });
	}

	[Fact]
	public void Planes_fall_lose_half_a_life_per_bullet_score_a_thousand_and_come_in_pairs()
	{
		Play.Fresh(0.99);
		testing.score = 0;
		GameObject plane = Scenes.Thing("Plane", "enemy", 1, 1);
		var stats = plane.AddComponent<enemyStats>();
		// A plane with a max life of 1 and its parts wired by hand. At speed 2 it falls from y 5
		// to 3 in a second.
		stats.enemyCurrLife = stats.enemyMaxLife = 1f;
		var fall = plane.AddComponent<testing>();
		fall.speed = 2f;
		fall.explosion = Scenes.Explosion();
		fall.coin = Scenes.Thing("Coin", "coin", 0, 0);
		fall.healthBar = Scenes.Child(plane, "healthBar", new Vector3(0, 1, 0)).gameObject;

		GameObject one = Play.Put(plane, 0, 5);
		Play.Seconds(1);
		Assert.Equal(3f, one.transform.position.y, 0.05f);
		// Each bullet takes half a life: after one, the bar is 0.5 of a width of 4, and the second
		// bullet kills it for 1000.
		Hit(one, Bullet);
		Assert.Equal(2f, one.GetComponent<testing>().healthBar.transform.localScale.x, 3);
		Hit(one, Bullet);
		Assert.True(one == null);
		Assert.Equal(1000, testing.score);

		// The spawner needs a main camera of size 8. Both plane slots share one prefab, so each
		// wave counts as two clones: the first comes near 5 s at about y 6.72, and the next 5 s
		// later.
		Scenes.MainCamera(8f);
		var spawner = new GameObject("Planes").AddComponent<spawnEnemies>();
		spawner.e_Plane03 = spawner.e_Plane04 = plane;
		Play.Seconds(4.9f);
		Assert.Equal(0, Play.Count("Plane(Clone)"));
		Play.Seconds(0.2f);
		Assert.Equal(2, Play.Count("Plane(Clone)"));
		Assert.Equal(6.72f, Play.Find("Plane(Clone)").transform.position.y, 0.3f);
		Play.Seconds(5);
		Assert.Equal(4, Play.Count("Plane(Clone)"));
	}

	[Fact]
	public void The_tank_turns_to_the_player_and_fires_bursts_of_four_after_three_seconds()
	{
		Play.Fresh();
		// With the player at (3, -5) and the tank at (0, 5), the direction is (3, -10), of length
		// sqrt(109). After one frame the tank's up axis points along (3, -10) / sqrt(109).
		Play.Put(Scenes.Thing("Car", "Player", 1, 1), 3, -5);
		GameObject tank = Scenes.Thing("Tank", "enemyTank", 0, 0);
		var cannon = tank.AddComponent<enemy_Tank>();
		cannon.bomb = Scenes.Thing("Bomb", "enemyBullet", 0, 0);
		cannon.bombSpawn = Scenes.Child(tank, "bombSpawn", new Vector3(0, 1, 0));
		cannon.fireRate = 0.5f;
		GameObject boss = Play.Put(tank, 0, 5);
		Host.Step();
		Vector3 heading = boss.transform.rotation * new Vector3(0, 1, 0);
		Assert.Equal(3f / System.MathF.Sqrt(109), heading.x, 3);
		Assert.Equal(-10f / System.MathF.Sqrt(109), heading.y, 3);

		// No bomb comes in the first 3.1 s and one comes by 3.3 s. It fires from bombSpawn, one
		// unit along that heading, which gives its x of 3 / sqrt(109).
		Play.Seconds(3.1f);
		Assert.Equal(0, Play.Count("Bomb(Clone)"));
		Play.Seconds(0.2f);
		Assert.Equal(1, Play.Count("Bomb(Clone)"));
		Assert.Equal(3f / System.MathF.Sqrt(109), Play.Find("Bomb(Clone)").transform.position.x, 3);
		// At fireRate 0.5 the count is still 1 at about 3.6 s, reaches 4 by 5.1 s and 5 by 5.6 s.
		Play.Seconds(0.3f);
		Assert.Equal(1, Play.Count("Bomb(Clone)"));
		Play.Seconds(1.5f);
		Assert.Equal(4, Play.Count("Bomb(Clone)"));
		Play.Seconds(0.5f);
		Assert.Equal(5, Play.Count("Bomb(Clone)"));
	}

	/// <summary>
	/// Builds a spawn_Enemy at (1.5, 14) with one plain car, a boss, a divider and a warning
	/// prefab; selectOption chooses the lane's behaviour.
	/// </summary>
	static spawn_Enemy Lane(int option)
	{
		var lane = new GameObject("Lane").AddComponent<spawn_Enemy>();
		lane.transform.position = new Vector3(1.5f, 14f, 0);
		lane.enemies = new[] { Scenes.Thing("E", "enemyCar", 0, 0) };
		lane.enemyBoss = Scenes.Thing("Boss", "enemyTank", 0, 0);
		lane.divider = Scenes.Thing("Divider", "divider", 0, 0);
		lane.rocketSpawner = Scenes.Thing("Warning", "Untagged", 0, 0);
		lane.selectOption = option;
		return lane;
	}

	[Fact]
	public void A_lane_spawns_below_itself_at_the_delays_of_its_table()
	{
		Play.Fresh(0);
		Lane(1);
		// The second lane gets its own car prefab, so each lane's spawns can be counted
		// separately.
		Lane(4).enemies = new[] { Scenes.Thing("F", "enemyCar", 0, 0) };
		Play.Seconds(4.9f);
		Assert.Equal(0, Play.Count("E(Clone)"));
		Play.Seconds(0.2f);
		// Lane 1's first car comes at about 5 s, 7 units below the lane at y 7. By 8.1 s lane 4
		// has spawned twice but lane 1 only once, and lane 1's second car comes by 9.6 s.
		Assert.Equal(1, Play.Count("E(Clone)"));
		Assert.Equal(7f, Play.Find("E(Clone)").transform.position.y, 3);
		Play.Seconds(3f);
		Assert.Equal(new[] { 1, 2 }, new[] { Play.Count("E(Clone)"), Play.Count("F(Clone)") });
		Play.Seconds(1.5f);
		Assert.Equal(2, Play.Count("E(Clone)"));
	}

	[Fact]
	public void Past_ten_thousand_the_lane_steps_through_the_levels_to_the_fastest_table()
	{
		Play.Fresh(0);
		Lane(1);
		Host.Step();
		// Set after the first frame. Past 10000 the cars come about every 2 s: at 5.1, 7.1 and 9.1
		// s.
		DisplayScore.enemyAndDistance = 10000;
		Play.Seconds(5.1f);
		Assert.Equal(1, Play.Count("E(Clone)"));
		Play.Seconds(2f);
		Assert.Equal(2, Play.Count("E(Clone)"));
		Play.Seconds(2f);
		Assert.Equal(3, Play.Count("E(Clone)"));
	}

	[Fact]
	public void Lane_five_counts_its_spawns_into_rockets_a_divider_that_holds_spawning_and_the_boss()
	{
		Play.Fresh(0);
		Lane(5);
		// Over 62 s, lane 5 yields two warnings at (1.5, 1, -1), one divider, one boss and eleven
		// cars. The position is compared through ToString, so only to its rounding.
		Play.Seconds(62f);
		Assert.Equal(2, Play.Count("Warning(Clone)"));
		Assert.Equal(new Vector3(1.5f, 1f, -1f).ToString(), Play.Find("Warning(Clone)").transform.position.ToString());
		Assert.Equal(1, Play.Count("Divider(Clone)"));
		Assert.Equal(1, Play.Count("Boss(Clone)"));
		Assert.Equal(11, Play.Count("E(Clone)"));
	}

	[Fact]
	public void Stop_spawn_holds_the_lane_and_fast_spawn_fills_it_every_half_second()
	{
		Play.Fresh(0);
		Lane(2);
		// The first step runs before stopSpawn is cleared. After that, only one car comes in 8 s,
		// then startFastSpawn adds two in 1.1 s, one per half second.
		Host.Step();
		spawn_Enemy.stopSpawn = false;
		Play.Seconds(8f);
		Assert.Equal(1, Play.Count("E(Clone)"));
		spawn_Enemy.startFastSpawn = true;
		Play.Seconds(1.1f);
		Assert.Equal(3, Play.Count("E(Clone)"));
	}

	[Fact]
	public void The_timed_spawner_puts_its_car_at_spawnPos_then_at_its_interval()
	{
		// With no rolls given, Fresh uses System.Random seeded with 7.
		Play.Fresh();
		var spawner = new GameObject("Spawner").AddComponent<enemy_Spawn>();
		spawner.ECar = Scenes.Thing("E", "enemyCar", 0, 0);
		spawner.spawnPos = new Vector3(1, 6, 0);
		spawner.wiatForSec = 3f;
		// The first car comes near 5 s, exactly at spawnPos, and the next one wiatForSec (3 s)
		// later.
		Play.Seconds(4.9f);
		Assert.Equal(0, Play.Count("E(Clone)"));
		Play.Seconds(0.2f);
		Assert.Equal(new Vector3(1, 6, 0).ToString(), Play.Find("E(Clone)").transform.position.ToString());
		Play.Seconds(3f);
		Assert.Equal(2, Play.Count("E(Clone)"));
	}
}
