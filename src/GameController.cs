using UnityEngine;
using System.Collections;

/// <summary>
/// Starts each level with the car chosen on the selection screen, counts the distance driven and
/// raises the level flags by score. The pickups call it for the timed magnet, boost and double score.
/// </summary>
public class GameController : MonoBehaviour {

	public static int carNum;
	public static float distance;
	public static bool levelUp_01;
	public static bool levelUp_02;
	public static bool levelUp_03;
	public static bool levelUp_04;

	// PlayerCar_001 to PlayerCar_004, indexed by carNum.
	public GameObject[] cars;
	public float distancePerRoadSpeed = 20f;
	public float magnetTime = 12f;
	public float boostTime = 5f;
	public float boostRoadSpeed = 2f;
	public float scoreX2Time = 10f;

	void Start () {
		distance = 0;
		// A boost that the last level ended mid-way does not carry over.
		moveMagnet.speedUP = false;
		// What the enemies' lowercase start() methods describe, set once per level so the shared
		// kill scores are not zeroed by every new enemy.
		enemyCar01_AI.speeding_AI = true;
		enemyCar01_AI.score = 0;
		truck_Move.Speed = 4f;
		truck_Move.scoreTruck = 0;

		Instantiate (cars [carNum]);
	}

	void Update () {
		distance += BG_Scrolling.speed * distancePerRoadSpeed * Time.deltaTime;

		int score = DisplayScore.enemyAndDistance;
		levelUp_01 = score >= 1200 && score < 4000;
		levelUp_02 = score >= 4000 && score < 6000;
		levelUp_03 = score >= 6000 && score < 10000;
		levelUp_04 = score >= 10000;
	}

	public void magnetEffect () {
		StartCoroutine (magnet ());
	}

	IEnumerator magnet () {
		PlayerMove.magnetic_Effect = true;
		yield return new WaitForSeconds (magnetTime);
		PlayerMove.magnetic_Effect = false;
	}

	/// <summary>
	/// Called once the boost pickup has stopped normal spawning; normal spawning resumes when the
	/// boost ends.
	/// </summary>
	public void boostStop () {
		StartCoroutine (boost ());
	}

	IEnumerator boost () {
		moveMagnet.speedUP = true;
		BG_Scrolling.speed = boostRoadSpeed;
		yield return new WaitForSeconds (boostTime);
		moveMagnet.speedUP = false;
		BG_Scrolling.speed = 0.6f;
		spawn_Enemy.stopSpawn = true;
	}

	public void scoreX2 () {
		StartCoroutine (doubleScore ());
	}

	IEnumerator doubleScore () {
		enemyCar01_AI.double_Score = true;
		truck_Move.doubleScore = true;
		yield return new WaitForSeconds (scoreX2Time);
		enemyCar01_AI.double_Score = false;
		truck_Move.doubleScore = false;
	}
}
