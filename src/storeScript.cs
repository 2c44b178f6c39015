using UnityEngine;

/// <summary>
/// The shop's upgrade levels, 0 while not bought. The shop screen that sets them is not part of
/// this code.
/// </summary>
public class storeScript : MonoBehaviour {

	public static int enable_PowerShot;
	public static int enable_Repair;
	public static int enable_Magnet;
}
