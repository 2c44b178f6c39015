/*
 * Counts down 30 seconds measured from the time saved by TimeManager, so time spent away still
 * counts; the button or startTime saves the current time and restarts the count.
 */
using UnityEngine;

public class TimerForKeys : MonoBehaviour {

	public static float timer;
	private int timer_Min;
	private int timer_Sec;
	public static string textTime;
	public static bool startTime;
	public static bool displayTimer;

	void Start () {
		startTime = false;
		timer = 30f;
		// Depends on TimeManager.instance being set in its Awake, which runs before Start.
		timer -= TimeManager.instance.checkDate ();
	}
	
	// Update is called once per frame

	void Update () {

		if (Input.GetKey (KeyCode.Escape)) {
			Application.Quit ();
		}

		timer -= Time.deltaTime;

		// The cast comes before dividing, so 95.7 gives 1 minute 35 seconds.
		timer_Min = (int)timer / 60;
		timer_Sec = (int)timer % 60;

		if (timer <= 0) {
			timer = 0;
		}
		// While startTime stays true, the clock restarts every frame.
		if (startTime) {
			resetClock ();

		}
	}

	void OnGUI () {

		if (GUI.Button (new Rect (20, 50, 100, 50), "Start Time")) {
			resetClock();

		}
		GUI.Label (new Rect (20, 300, 200, 100), timer.ToString ());



		textTime = string.Format ("{0:00}:{1:00}", timer_Min, timer_Sec);
	}

	public void resetClock () {

		TimeManager.instance.SaveDate ();
		timer = 30f;
		timer -= TimeManager.instance.checkDate ();

	}


}
