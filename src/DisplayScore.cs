/*
 * Each frame combines distance and two static score counters into one shared total, then draws
 * that total, a coin icon and the coin count at screen-proportional positions near the top right.
 */
using UnityEngine;

public class DisplayScore : MonoBehaviour {


	public Texture2D coin;
	public GUIStyle distance;
	public GUIStyle coins_Collection;
	public GUIStyle highScore;

	public static bool scoreBoard;
	public static int enemyAndDistance;
	public static int displayHighScore;

	// Use this for initialization
	void Start () {
		scoreBoard = true;
		displayHighScore = 25;
	}
	
	// Update is called once per frame
	void Update () {

		// The distance is truncated before adding, so 12.9 counts as 12.
		enemyAndDistance = ((int)GameController.distance + enemyCar01_AI.score + truck_Move.scoreTruck);
			

	}

	void OnGUI () {

		// Positions scale with screen size: x is width/2 + width/3.4, about 0.79 of the width.
		GUI.Label (new Rect (Screen.width /2+ Screen.width /3.4f, Screen.height/2- Screen.height/2.2f, Screen.width/6f, Screen.height/11f), "" + enemyAndDistance, distance);

		GUI.DrawTexture (new Rect (Screen.width /2+ Screen.width /2.4f, Screen.height/2- Screen.height/2.65f, Screen.width/18f, Screen.height/30f), coin);
		
		GUI.Label (new Rect (Screen.width /2+ Screen.width /4.3f, Screen.height/2- Screen.height/2.45f, Screen.width/6f, Screen.height/11f), "" + coinMove.coinCollections, coins_Collection);



	}
}
