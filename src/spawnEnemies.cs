/*
 * Spawns one of each of two enemy planes at the top of the screen, then schedules the next pair
 * itself. A 90-second repeating call lowers the delay cap toward 5 seconds.
 */
using UnityEngine;

public class spawnEnemies : MonoBehaviour {
	public GameObject e_Plane03;
	public GameObject e_Plane04;
	public float maxSpawnRateinSeconds = 5f;
	void Start ()
	{
		Invoke ("SpawnEnemy", maxSpawnRateinSeconds);
		InvokeRepeating ("IncreaseSpawnRate", 0f, 90f);
	}
	
	void SpawnEnemy ()
	{
		// Viewport x from -1 to 1 spans the visible width plus one width to its left; both planes
		// appear at 0.92 of screen height.
		Vector2 min = Camera.main.ViewportToWorldPoint(new Vector2(-1,-1));
		Vector2 max = Camera.main.ViewportToWorldPoint(new Vector2(1,.92f));

		GameObject anEnemy = Instantiate(e_Plane03);
		anEnemy.transform.position = new Vector2(Random.Range (min.x, max.x), max.y);

		GameObject anEnemy1 = Instantiate(e_Plane04);
		anEnemy1 .transform.position = new Vector2(Random.Range (min.x, max.x), max.y);
		
		ScheduleNextEnemySpawn ();
	}

	void ScheduleNextEnemySpawn ()
	{
		float spawnInSeconds;
		
		// The delay is uniform between 5 and the cap, or exactly 5 once the cap is 5 or lower.
		if (maxSpawnRateinSeconds > 5f)
			spawnInSeconds = Random.Range (5f, maxSpawnRateinSeconds);
		else
			spawnInSeconds = 5;

		Invoke ("SpawnEnemy", spawnInSeconds);
	}

	void IncreaseSpawnRate ()
	{
		// From the default 5 the first call, at time 0, cancels at once; from 8, calls at 0, 90
		// and 180 s step it to 7, 6, 5, then stop.
		if (maxSpawnRateinSeconds > 5f)
			maxSpawnRateinSeconds--;
		
		if (maxSpawnRateinSeconds == 5f)
			CancelInvoke ("IncreaseSpawnRate");
	}
}
