/*
 * Drives the player side through the host: the selection row and its buttons, level start and
 * score levels, pointer steering, Fire1 volleys, damage and repair. Most cases call Play.Road
 * after Play.Fresh; it builds the camera and GameController and steps once so the chosen car is on
 * the road. Tests set statics such as carSelecting levels, storeScript shop levels or PlayerPrefs
 * weapon types, then step and read the results. Table-driven tests call Fresh for every row
 * because the scripts keep their state in statics.
 */
using UnityEngine;
using Xunit;

/// <summary>Car selection, level start and progress, steering, shooting, damage.</summary>
public class PlayerTests
{
	[Fact]
	public void Selection_buttons_clamp_the_choice_slide_the_row_and_load_the_levels()
	{
		Play.Fresh();
		string loaded = null;
		// The scene builders are replaced by lambdas that record the requested name, so a load
		// shows up in loaded without building a scene.
		Host.Scenes[Scenes.Level] = () => loaded = Scenes.Level;
		Host.Scenes["menuScenes"] = () => loaded = "menuScenes";
		carSelecting row = Scenes.CarSelection();
		Host.Step();
		// Three Up clicks leave carNum at 2, and after 2 s the row sits at y 13.5. One Down click
		// brings carNum to 1 and the row to 6, so each car is 7.5 units apart.
		for (int click = 0; click < 3; click++)
			Play.Click(Scenes.UpButton);
		Assert.Equal(2, GameController.carNum);
		Play.Seconds(2);
		Assert.Equal(13.5f, row.transform.position.y, 2);
		Play.Click(Scenes.DownButton);
		Play.Seconds(2);
		Assert.Equal(1, GameController.carNum);
		Assert.Equal(6f, row.transform.position.y, 2);
		Play.Click(Scenes.PlayButton);
		Assert.Equal(Scenes.Level, loaded);

		// A new selection scene, where Escape asks for menuScenes.
		Scenes.CarSelection();
		Host.Step();
		Host.Keys.Add(KeyCode.Escape);
		Host.Step();
		Assert.Equal("menuScenes", loaded);
	}

	[Fact]
	public void The_level_starts_with_the_chosen_car_and_distance_and_levels_follow_the_score()
	{
		Play.Fresh(0.99);
		// The scores and truck speed start dirty so the test can see the level reset them: car
		// index 2 gives PlayerCar_003, both scores return to 0 and the truck speed to 4.
		GameController.carNum = 2;
		enemyCar01_AI.speeding_AI = false;
		enemyCar01_AI.score = truck_Move.scoreTruck = 99;
		truck_Move.Speed = 0;
		Scenes.Level01();
		Host.Step();
		Assert.NotNull(Play.Find("PlayerCar_003(Clone)"));
		Assert.True(enemyCar01_AI.speeding_AI);
		Assert.Equal(new[] { 0, 0 }, new[] { enemyCar01_AI.score, truck_Move.scoreTruck });
		Assert.Equal(4f, truck_Move.Speed);
		// Distance grows by 20 times the scroll speed per second: 0.6 * 20 = 12 in the first
		// second, then 40 more with speed 2.
		Play.Seconds(1);
		Assert.Equal(0.6f * 20f, GameController.distance, 0.3f);
		BG_Scrolling.speed = 2f;
		Play.Seconds(1);
		Assert.Equal(0.6f * 20f + 2f * 20f, GameController.distance, 0.5f);

		BG_Scrolling.speed = 0;
		// Levels follow the sum of distance and both scores, with thresholds at 1200, 4000, 6000
		// and 10000, and only the highest level reached has its flag set. scoreTruck is set so the
		// sum hits each score exactly, and scrolling is stopped so distance stays put across the
		// two steps before each check.
		foreach (var (score, level) in new[] { (1199, 0), (1200, 1), (3999, 1), (4000, 2), (5999, 2), (6000, 3), (9999, 3), (10000, 4) }) {
			truck_Move.scoreTruck = score - (int)GameController.distance - enemyCar01_AI.score;
			Host.Step();
			Host.Step();
			Assert.Equal(new[] { level == 1, level == 2, level == 3, level == 4 },
				new[] { GameController.levelUp_01, GameController.levelUp_02, GameController.levelUp_03, GameController.levelUp_04 });
		}
	}

	[Fact]
	public void The_held_pointer_steers_the_car_sideways_within_its_boundary_and_release_holds_it()
	{
		Play.Fresh();
		PlayerMove car = Play.Road(0);
		Host.MouseButtons.Add(0);
		// With camera size 8 and an aspect of 480 / 800 = 0.6, viewport x 0.6 maps to (0.6 - 0.5)
		// * 2 * 8 * 0.6 = 0.96. The car reaches that x in a second, and y stays at -5.
		Host.MousePosition = new Vector3(Screen.width * 0.6f, Screen.height * 0.9f, 0);
		Play.Seconds(1);
		Assert.Equal(0.96f, car.transform.position.x, 2);
		Assert.Equal(-5f, car.transform.position.y, 3);
		// The right edge would map to 4.8, but the car stops at 3.9. After the button is released,
		// x stays put.
		Host.MousePosition = new Vector3(Screen.width, 0, 0);
		Play.Seconds(1);
		Host.MouseButtons.Clear();
		Host.Step();
		Assert.Equal(3.9f, car.transform.position.x, 3);
		Play.Seconds(1);
		Assert.Equal(3.9f, car.transform.position.x, 3);
	}

	[Fact]
	public void Fire1_fires_once_per_fire_rate_with_side_weapons_and_a_power_shot()
	{
		Play.Fresh(0.99);
		// Weapon type 2 for car 0 and weapon level k of 1 make the first Fire1 frame give 4
		// bullets. No more come within 0.2 s, and another 4 come by 0.3 s.
		PlayerPrefs.SetInt("PlayerType_01", 2);
		carSelecting.k = 1;
		PlayerMove car = Play.Road(0);
		Host.Step();
		Host.Buttons.Add("Fire1");
		Host.Step();
		Assert.Equal(2 + 2, Play.Count("Bullet(Clone)"));
		Play.Seconds(0.2f);
		Assert.Equal(4, Play.Count("Bullet(Clone)"));
		Play.Seconds(0.1f);
		Assert.Equal(8, Play.Count("Bullet(Clone)"));

		// A powerUp pickup placed on the car makes the next volley 5: three from the car and two
		// from the side weapons.
		Play.Put(Scenes.Pickup("PowerUp", "powerUp", 4), 0, -5);
		Play.Seconds(0.3f);
		Assert.Equal(8 + 3 + 2, Play.Count("Bullet(Clone)"));
	}

	[Fact]
	public void Each_car_fires_one_more_bullet_per_weapon_level_and_per_power_level()
	{
		// Each volley has level + 1 bullets, one more under a power shot, doubled for car 3, whose
		// levels only go up to 2.
		for (int carNum = 0; carNum < 4; carNum++)
			for (int level = 0; level < (carNum == 3 ? 3 : 4); level++)
				for (int power = 0; power < 2; power++) {
					Play.Fresh(0.99);
					carSelecting.k = carSelecting.l = carSelecting.m = carSelecting.n = level;
					PlayerMove car = Play.Road(carNum);
					if (power == 1)
						car.PowerUpShooting();
					Assert.Equal((level + 1 + power) * (carNum == 3 ? 2 : 1), Play.Volley());
				}
	}

	[Fact]
	public void A_power_shot_lasts_the_time_of_its_shop_level()
	{
		// A power shot lasts 10 s at shop level 0 and 23 s at level 3: a volley gives two bullets
		// just before it ends and one just after.
		foreach (var (shop, seconds) in new[] { (0, 10f), (3, 23f) }) {
			Play.Fresh(0.99);
			storeScript.enable_PowerShot = shop;
			PlayerMove car = Play.Road(0);
			car.PowerUpShooting();
			Play.Seconds(seconds - 0.2f);
			Assert.Equal(2, Play.Volley());
			Play.Seconds(0.4f);
			Assert.Equal(1, Play.Volley());
		}
	}

	[Fact]
	public void Enemy_cars_hurt_the_car_the_bar_shows_it_and_at_zero_the_car_explodes()
	{
		Play.Fresh(0.99);
		PlayerMove car = Play.Road(0);
		var bar = new GameObject("HealthBar").AddComponent<Player_healthBar>();
		bar.redBar = new GameObject("RedBar");
		Renderer red = bar.redBar.AddComponent<SpriteRenderer>();
		GameObject enemy = Scenes.Enemy<enemyCar01_AI>("EnemyCar", 10f);

		// Each enemy car takes 0.4 from car 0. Health goes from 1 to 0.6, then to 0.2, where the
		// red bar shows. The third hit ends the game, empties the bar, hides the red and destroys
		// the car.
		Play.Put(enemy, 0, -5);
		Host.Step();
		Assert.Equal(0.6f, PlayerMove.barLength, 3);
		Assert.Equal(0.6f, bar.transform.localScale.x, 3);
		Assert.False(red.enabled);
		Play.Put(enemy, 0, -5);
		Host.Step();
		Assert.Equal(0.2f, PlayerMove.barLength, 3);
		Assert.True(red.enabled);
		Assert.False(PlayerMove.gameOVer);
		Play.Put(enemy, 0, -5);
		Host.Step();
		Assert.Equal(0f, bar.transform.localScale.x);
		Assert.False(red.enabled);
		Assert.True(PlayerMove.gameOVer);
		Assert.True(car == null);
	}

	[Fact]
	public void Each_car_loses_its_own_amount_per_hazard_and_sprite()
	{
		// Loss per car and hazard tag. The second column applies when side weapons are at type
		// level 3, set through PlayerType_0 followed by the car number counted from 1.
		var table = new (int car, string hazard, float plain, float side)[] {
			(0, "enemyCar", .4f, .25f), (0, "enemyBullet", .2f, .25f), (0, "Rocket", .6f, .4f),
			(1, "enemyCar", .35f, .22f), (1, "enemyBullet", .17f, .22f), (1, "Rocket", .5f, .4f),
			(2, "enemyCar", .32f, .2f), (2, "enemyBullet", .15f, .2f), (2, "Rocket", .5f, .35f),
			(3, "enemyCar", .3f, .2f), (3, "enemyBullet", .12f, .2f), (3, "Rocket", .5f, .35f),
		};
		foreach (var hit in table)
			foreach (bool sideWeapons in new[] { false, true }) {
				Play.Fresh(0.99);
				if (sideWeapons)
					PlayerPrefs.SetInt("PlayerType_0" + (hit.car + 1), 3);
				Play.Road(hit.car);
				Host.Step();
				Play.Put(Scenes.Thing("Hazard", hit.hazard, 1, 1), 0, -5);
				Host.Step();
				Assert.Equal(1 - (sideWeapons ? hit.side : hit.plain), PlayerMove.barLength, 4);
			}
	}

	[Fact]
	public void Repair_adds_by_shop_level_and_is_spent_at_full_health()
	{
		// A repair pickup adds 0.12 at shop level 0, 0.17 at level 1 and 0.7 at level 10, and is
		// used up.
		foreach (var (shop, gain) in new[] { (0, .12f), (1, .17f), (10, .7f) }) {
			Play.Fresh(0.99);
			storeScript.enable_Repair = shop;
			Play.Road(0);
			PlayerMove.barLength = 0.2f;
			Play.Put(Scenes.Thing("Repair", "repair", 1, 1), 0, -5);
			Host.Step();
			Assert.Equal(0.2f + gain, PlayerMove.barLength, 4);
			Assert.Equal(0, Play.Count("Repair(Clone)"));
		}
		// Uses the scene from the last row. At full health a repair adds nothing, but the pickup
		// is still removed.
		PlayerMove.barLength = 1f;
		Play.Put(Scenes.Thing("Repair", "repair", 1, 1), 0, -5);
		Host.Step();
		Assert.Equal(1f, PlayerMove.barLength);
		Assert.Equal(0, Play.Count("Repair(Clone)"));
	}
}
