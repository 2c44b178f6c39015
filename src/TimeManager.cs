/*
 * Saves the current local time to PlayerPrefs as a binary DateTime string and reports the seconds
 * elapsed since that saved moment.
 */
using UnityEngine;
using System;

public class TimeManager : MonoBehaviour {

	private DateTime currentDate;
	private DateTime oldDate;
	public string saveLocation;

	public static TimeManager instance;

	void Awake () {
		instance = this;
		saveLocation = "lastSavedData1";
	}

	

	public float checkDate () {

		currentDate = System.DateTime.Now;	
		// With nothing saved, the default "1" gives a date at the calendar's start, so the elapsed
		// time is huge.
		DateTime oldestTimeDate = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString(saveLocation, "1")));
		print("old Date : " + oldestTimeDate);
		TimeSpan difference = currentDate.Subtract(oldestTimeDate);
		print("Difference : " + difference);
		return (float) difference.TotalSeconds;


	}

	public void SaveDate(){
		PlayerPrefs.SetString (saveLocation, System.DateTime.Now.ToBinary().ToString ());
		print ("Saving the date to playerPrefs : " + System.DateTime.Now);
	}
}
