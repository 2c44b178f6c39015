/*
 * Moves an enemy down its own y axis until y -11. Bullets cost it life and shrink its health bar;
 * on death it pays score, spawns effects and rolls for pickups.
 */
using UnityEngine;

public class testing : MonoBehaviour {
	public float speed;
	public static int i=0;
	public GameObject explosion;
	public GameObject coin;
	public GameObject boost;
	public GameObject magnet;
	public GameObject powerUp;
	public GameObject DoubleScore;
	public GameObject healthBar;
	/// <summary>
	/// Static, so every enemy adds to one shared total.
	/// </summary>
	public static int score;
	void start(){
		score = 0;
	}
	void Update () {
		Vector3 posn = transform.position;
		Vector3 localHeading = new Vector3 (0, -speed * Time.deltaTime, 0);
		posn += transform.rotation * localHeading;
		transform.position = posn;
		if (transform.position.y <= -11.0f) {
			Destroy (gameObject);
		}
	}	
	void OnTriggerEnter2D (Collider2D other) {
		// Killed by an earlier contact of this frame: Destroy waits for the frame's end, so the plane
		// must not pay again.
		if (GetComponent<enemyStats>().enemyCurrLife <= 0)
			return;
		if ((other.tag) == "bullet") {
			GetComponent<enemyStats>().enemyCurrLife -=0.5f;
			// The bar's x scale is the life fraction times 4: max 2 and current 1.5 give 3.
			healthBar.transform.localScale = new Vector3(((GetComponent<enemyStats>().enemyCurrLife)/(GetComponent<enemyStats>().enemyMaxLife))*4f,4,4);
		}
		if ((other.tag) == "Player") {
			// Touching the player kills outright, so the death check below runs in the same call.
			GetComponent<enemyStats>().enemyCurrLife = 0;
		}
		if (GetComponent<enemyStats>().enemyCurrLife <= 0) {
			GetComponent<enemyStats>().enemyCurrLife = 0;
			// Life is pinned at 0 so a bullet that arrives later cannot drive it below zero.
			score += 1000;
			Instantiate (explosion, transform.position, transform.rotation);
			Destroy(gameObject);
			// Destroy takes effect only at the frame's end, so the transform still gives the death
			// position for the coin and drops.
			Instantiate (coin, transform.position, transform.rotation);
			Drop();
		}
	}
	void Drop() {
		// Integer Random.Range excludes 300, so only a roll of 0 passes: a 1 in 300 magnet chance,
		// then 1 in 300, 320 and 350 for the rest.
		if (Random.Range (0, 300) < 0.8f) {
			// A pickup of the rolled kind already in the scene ends Drop, so the rolls after it
			// are skipped.
			if(GameObject.FindGameObjectWithTag("magnet"))
				return;
			Instantiate (magnet, transform.position, transform.rotation);
		}
		if (Random.Range (0, 300) < 0.5f) {
			if(GameObject.FindGameObjectWithTag("boost"))
				return;
			Instantiate (boost, transform.position, transform.rotation);
		}
		if (Random.Range (0, 320) < 0.4) {
			if(GameObject.FindGameObjectWithTag("powerUp"))
				return;
			Instantiate (powerUp, transform.position, transform.rotation);
		}
		if (Random.Range (0, 350) < 0.3) {
			if(GameObject.FindGameObjectWithTag("double Score"))
				return;
			Instantiate (DoubleScore, transform.position, transform.rotation);
		}
	}
}
