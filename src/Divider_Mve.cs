/*
 * Moves the object downward at a speed chosen by level flags or the magnet boost; on player
 * contact it either explodes under the boost or flags a collision and shortens the player's bar.
 */
using UnityEngine;

public class Divider_Mve : MonoBehaviour {

	public static bool collides;

	public GameObject explosion;

	void Start () {
		collides = false;
	}
	
	// Update is called once per frame
	void Update () {

		// Flags are checked in order, so an earlier level flag overrides speedUP; with none set
		// the object falls at 11 units per second.
		if (GameController.levelUp_01) {
			transform.position += new Vector3 (0, -13.5f * Time.deltaTime, 0);
		} else if (GameController.levelUp_02) {
			transform.position += new Vector3 (0, -16 * Time.deltaTime, 0);
		} else if (GameController.levelUp_03) {
			transform.position += new Vector3 (0, -20 * Time.deltaTime, 0);
		} else if (GameController.levelUp_04) {
			transform.position += new Vector3 (0, -24 * Time.deltaTime, 0);
		} else if (moveMagnet.speedUP) {
			transform.position += new Vector3 (0, -38 * Time.deltaTime, 0);
		} else {
			transform.position += new Vector3 (0, -11 * Time.deltaTime, 0);
		}



	}

	void OnTriggerEnter2D (Collider2D other) {

		if (other.tag == "Player") {

			if (moveMagnet.speedUP) {
				Instantiate (explosion, transform.position, transform.rotation);

				Destroy (this.gameObject);
			}
			else{
				collides = true;
				Debug.Log ("collides.....");

				PlayerMove.barLength--;

				// Keeps the bar from going negative after repeated hits.
				if (PlayerMove.barLength <= 0) {
					PlayerMove.barLength = 0;

				}
			}
		}
	}




}
