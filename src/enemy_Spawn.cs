/*
 * Spawns the ECar prefab at spawnPos through a chain of Invoke calls that reschedules itself: each
 * SpawnEnemy places one car and schedules the next. A separate repeating call lowers
 * maxSpawnRateinSeconds by one until it reaches 5, then cancels itself.
 */
using UnityEngine;

public class enemy_Spawn : MonoBehaviour
{
    public GameObject ECar;

    public Vector3 spawnPos;
    public float wiatForSec;
    public static float spawnRate;  //if increse speed than must incress the Speed of enemyCar01_AI

    public float maxSpawnRateinSeconds = 5;

    // Use this for initialization
    void Start()
    {
        spawnRate = 360f;
        Invoke("SpawnEnemy", maxSpawnRateinSeconds);
        // Runs at once and then every 360 seconds; with the default of 5 the first call already
        // cancels it, while a value of 8 steps to 7, 6 and 5 over 720 seconds.
        InvokeRepeating("IncreaseSpawnRate", 0f, spawnRate);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void SpawnEnemy()
    {
        GameObject enemy = Instantiate(ECar);
        enemy.transform.position = spawnPos;
        ScheduleNextEnemySpawn();
    }

    void ScheduleNextEnemySpawn()
    {
        float spawnInterval;

        if (maxSpawnRateinSeconds < wiatForSec)
        {
            spawnInterval = Random.Range(wiatForSec, maxSpawnRateinSeconds);
        }
        else
        {
            spawnInterval = wiatForSec;
        }

        Invoke("SpawnEnemy", spawnInterval);
    }

    void IncreaseSpawnRate()
    {
        if (maxSpawnRateinSeconds > 5)
        {
            maxSpawnRateinSeconds--;
        }

        if (maxSpawnRateinSeconds == 5)
        {
            CancelInvoke("IncreaseSpawnRate");
        }
    }
}
