using UnityEngine;

[System.Serializable]
public class Timer : MonoBehaviour
{
	
	float goalTime;
	float totalTime = 90f; //if I change the time of gameover I would change this variable
	public string textTime;
	
	public void Awake () { //time is statred when timer script is instantiated
		goalTime = Time.time + totalTime;
	}

	public void OnGUI () { //this timer is created for development purposes
		// Counts down, not up: it is the time left and goes negative once the round ends.
		float timeLeft = goalTime - Time.time;
		
		int minutes = (int) (timeLeft / 60);
		// Casting truncates toward zero, so 75.9 seconds left shows as 01:15.
		int seconds = (int) (timeLeft % 60);
		
		if(seconds <= 0)
			seconds = 0;		//we don't want negative 
		if(minutes <= 0)
			minutes = 0;
		
		textTime = string.Format("{0:00}:{1:00}", minutes, seconds);

		GUI.Label (new Rect (50, 150, 150, 60), textTime);
	}

    /// <summary>
    /// Writes pending PlayerPrefs to disk so values set during play survive closing.
    /// </summary>
    void OnApplicationQuit() {  //statistics are saved in case of closing the game
        PlayerPrefs.Save();
    }
}
