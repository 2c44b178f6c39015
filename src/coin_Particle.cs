/*
 * Removes this object when its particles hit an object tagged Player, logging every hit.
 */
using UnityEngine;

public class coin_Particle : MonoBehaviour {

	void OnParticleCollision(GameObject other) {
		Debug.Log ("Got hit");
		Debug.Log(other.name);
		if (other.tag == "Player") {
			Destroy (gameObject);
			Debug.Log ("particle effect's ljsdafo[b........");
		}
	}



}
