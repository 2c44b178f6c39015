using UnityEngine;

/// <summary>
/// A coin falls down the road, or is pulled toward the Player while the magnet is on, and counts
/// one coin when it touches the Player.
/// </summary>
public class coinMove : MonoBehaviour {

	public static int coinCollections;
	public float speed = 4f;
	public float magnetSpeed = 6f;

	void Update () {
		GameObject player = GameObject.FindWithTag ("Player");
		if (PlayerMove.magnetic_Effect && player) {
			transform.position = Vector3.Lerp (transform.position, player.transform.position, magnetSpeed * Time.deltaTime);
		} else {
			transform.position += new Vector3 (0, -speed * Time.deltaTime, 0);
		}

		if (transform.position.y <= -8.5f) {
			Destroy (gameObject);
		}
	}

	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag == "Player") {
			coinCollections++;
			Destroy (gameObject);
		}
	}
}
