/*
 * Gives its object a parameterless method that destroys the object itself.
 */
using UnityEngine;

public class explosionDestroyer : MonoBehaviour {

	void DestroyGameobject(){
		Destroy (gameObject);
	}
}
