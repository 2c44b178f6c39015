/*
 * Moves a ball along its own up axis and, when the player object touches it, removes whichever
 * side loses a colour match.
 */
using UnityEngine;

public class moveBall : MonoBehaviour {

	public float Speed;
	public GameObject player;

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<Renderer>().material.color = Color.green;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 posn = transform.position;
		Vector3 localHeading = new Vector3 (0, Speed * Time.deltaTime, 0);
		posn += transform.rotation * localHeading;
		transform.position = posn;
	}

	void OnTriggerEnter(Collider other){
		// The collider is matched by name, but the colour comparison uses the assigned player
		// field; a match destroys the ball, a mismatch destroys the collider's object.
		if (other.name == ("player")) {
			if(player.GetComponent<Renderer>().material.color == gameObject.GetComponent<Renderer>().material.color){
				Debug.Log ("same materail....");
				Destroy(gameObject);
			}
			else{
				Debug.Log ("not  same materail....");
				Destroy(other.gameObject);
			}
		}
	}

}
