/*
 * Drives five kinds of falling pickup, chosen by selectOption. Kinds 1, 3, 4 and 5 spin at 90
 * degrees per second and drift down with small random sideways jitter, while kind 2 falls straight
 * at a rate taken from GameController's level flags. On contact with the Player tag each kind
 * calls its own effect on GameController, PlayerMove or spawn_Enemy, then usually destroys itself.
 * The static flags collides and speedUP are shared with every instance and with other scripts.
 */
using UnityEngine;

public class moveMagnet : MonoBehaviour {
	/// <summary>
	/// Values 1 to 5 each have their own motion and touch effect; any other value only gets the
	/// -8.5 despawn check.
	/// </summary>
	public int selectOption;
	public float speed;
	/// <summary>
	/// These are static, so every pickup shares them; each Start resets collides to false, and the
	/// boost alone sets and clears speedUP.
	/// </summary>
	public static bool collides;
	public static bool speedUP;

	public GameObject explosion;	
	// Use this for initialization
	void Start () {
		collides = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(selectOption==1){
			transform.Rotate(0,0,90f*Time.deltaTime, Space.World);
			// The fall is 3.2 times speed per second, with x jitter up to one unit per second
			// either way; speed 5 at deltaTime 0.02 drops 0.32 that frame.
			transform.position += new Vector3(Random.Range(-1f*Time.deltaTime,1f*Time.deltaTime),-speed*Time.deltaTime*3.2f,0);
		}
		if(selectOption==2){
			// The first true flag wins, so any level flag overrides speedUP; levelUp_02 at
			// deltaTime 0.02 moves 0.32 down.
			if(GameController.levelUp_01){
				transform.position += new Vector3(0f,-13.5f*Time.deltaTime,0f);
			}
			else if(GameController.levelUp_02){
				transform.position += new Vector3(0f,-16f*Time.deltaTime,0f);
			}
			else if(GameController.levelUp_03){
				transform.position += new Vector3(0f,-20f*Time.deltaTime,0f);
			}
			else if(GameController.levelUp_04){
				transform.position += new Vector3(0f,-24f*Time.deltaTime,0f);
			}
			else if(speedUP){
				transform.position += new Vector3(0f,-38f*Time.deltaTime,0f);
			}
			else{
				transform.position += new Vector3(0f,-11f*Time.deltaTime,0f);
			}
		}

		if(selectOption==3){
			transform.Rotate(0,0,-90f*Time.deltaTime, Space.World);
			transform.position += new Vector3(Random.Range(-1f*Time.deltaTime,1f*Time.deltaTime),-speed*Time.deltaTime*3.2f,0);
		}
		if(selectOption==4){
			transform.Rotate(0,0,-90f*Time.deltaTime, Space.World);
			transform.position += new Vector3(Random.Range(-1f*Time.deltaTime,1f*Time.deltaTime),-speed*Time.deltaTime*3.2f,0);
		}
		if(selectOption==5){
			transform.Rotate(0,0,-90f*Time.deltaTime, Space.World);
			transform.position += new Vector3(Random.Range(-1f*Time.deltaTime,1f*Time.deltaTime),-speed*Time.deltaTime*3.5f,0);
		}
		// Kind 2 falls faster, so it is kept until y -10, while the others go at -8.5.
		if (selectOption == 2) {
			if (transform.position.y <= -10.0f) {
				Destroy (gameObject);
			}
		} else {
			if (transform.position.y <= -8.5f) {
				Destroy (gameObject);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if(selectOption == 1 && other.tag == "Player"){
			GameObject.FindWithTag ("GameController").GetComponent<GameController> ().magnetEffect ();
			Destroy (gameObject);
		}
		if(selectOption == 2 && other.tag == "Player"){
			// With speedUP set the player smashes through, leaving an explosion; otherwise only
			// the shared collides flag is raised and the object stays.
			if(speedUP){
				Instantiate (explosion, transform.position, transform.rotation);
				Destroy (gameObject);
			}
			else{
				collides = true;
			}
			
		}
		if(selectOption == 3 && other.tag == "Player"){
			spawn_Enemy.stopSpawn = false;
			GameObject.FindWithTag("GameController").GetComponent<GameController>().boostStop();
			Destroy(gameObject);
		}
		else{
			// This else pairs only with the kind 3 check, so any other contact, even a non-player
			// one, clears startFastSpawn.
			spawn_Enemy.startFastSpawn = false;
		}
		if(selectOption == 4 && other.tag == "Player"){
			// The Player is looked up again by tag rather than taken from the collider.
			GameObject.FindWithTag("Player").GetComponent<PlayerMove>().PowerUpShooting();
			Destroy(gameObject);
		}
		if ((selectOption == 5) && ((other.tag) == "Player")) {
			GameObject.FindWithTag("GameController").GetComponent<GameController>().scoreX2();
			Destroy(gameObject);
		}
	}
}
