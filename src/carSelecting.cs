/*
 * A car-selection screen. Up and down GUI buttons step carIndex between 0 and 2, and Update copies
 * it to GameController.carNum every frame and decides which buttons appear. OnGUI eases this
 * object's height toward a fixed position for each index, and a play button loads level01.
 */
using UnityEngine;

public class carSelecting : MonoBehaviour
{
	public GUIStyle up;
	public GUIStyle down;
	public GUIStyle play;
	public GameObject BG;
	// Weapon upgrade levels of cars 001 to 004, read by PlayerMove when it shoots.
	public static int k, l, m, n;
	int carIndex = 0;
	bool upButton=false;
	bool downButton=false;
	

	void Start ()
	{
		// Time.deltaTime scales with timeScale, so a leftover 0 here would stop the Lerp slide in
		// OnGUI.
		Time.timeScale = 1;
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("level_Menu");
		}
	}

	void Update ()
	{
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel ("menuScenes");
		}
		// Written every frame, so the value in place when level01 loads is the last selection.
		GameController.carNum = carIndex;

		// At index 0 only up shows, at 2 only down, and at 1 both.
		if (carIndex <= 0) {
			upButton = true;
			downButton=false;
		}
		if (carIndex >= 2) {
			downButton=true;
			upButton = false;
		}
		if (carIndex == 1) {
			downButton=true;
			upButton=true;
		}




	}

	void OnGUI ()
	{
		
		if(upButton==true)
		if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 10, Screen.height / 2 + Screen.height / 4, Screen.width / 8, Screen.height / 14.3f), "", up)) {
			carIndex++;
			// The clamp keeps carIndex within 0 to 2, the only values the switch handles.
			if (carIndex >= 2) {
				carIndex = 2;
			}
		}
		if(downButton==true)
		if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 10, Screen.height / 2 - Screen.height / 4, Screen.width / 8, Screen.height / 14.3f), "", down)) {
			carIndex--;
			if (carIndex <= 0) {
				carIndex = 0;
			}
		}

		// With factor 5 * deltaTime at 60 fps (about 0.083), each frame closes roughly 8% of the
		// gap to the target height.
		switch (carIndex) {
		case 0:
			transform.position = new Vector3 (0, Mathf.Lerp (transform.position.y, -2f, 5 * Time.deltaTime), 0);			
			break;
		case 1:
			transform.position = new Vector3 (0, Mathf.Lerp (transform.position.y, 6f, 5 * Time.deltaTime), 0);
			break;
		case 2:
			transform.position = new Vector3 (0, Mathf.Lerp (transform.position.y, 13.5f, 5 * Time.deltaTime), 0);
			break;

		}


		if (GUI.Button (new Rect (Screen.width / 2 - Screen.width / 12, Screen.height / 2 + (Screen.height / 2.8f), (Screen.width / 5.5f), Screen.height / 10.2f), "", play)) {
			Application.LoadLevel ("level01");
		}


	}


}
