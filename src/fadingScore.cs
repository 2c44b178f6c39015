/*
 * Floats a score sprite upward with a speed that grows 0.05 every frame, and fades it from delayed
 * coroutines.
 */
using UnityEngine;
using System.Collections;

public class fadingScore : MonoBehaviour {
	public SpriteRenderer sprite;
	public float maximum;
	public float moveSpeed;
	public float limitDistance;
	public float minimum = 1.0f;
	public float duration = 5.0f;
	float startTime;

	void Start () {
		startTime = Time.time;
	}
	
	// Update is called once per frame
	void Update () {
		// The growth is per frame, not per second, so the climb and the removal time depend on
		// frame rate.
		moveSpeed += 0.05f; 
		transform.position = new Vector3 (transform.position.x, transform.position.y+moveSpeed*Time.deltaTime, -0.01f);
		StartCoroutine (startFade (0.75f));
	}

	/// <summary>
	/// Each run waits 0.75 s; SmoothStep clamps its input, so with minimum 1 and maximum 0, an age
	/// of 2.5 s out of 5 gives alpha 0.5.
	/// </summary>
	IEnumerator startFade(float sec) {
		yield return new WaitForSeconds(sec);
		// Alpha follows the label's own age.
		float t = Mathf.SmoothStep(minimum,maximum,(Time.time - startTime)/duration);
		sprite.color = new Color (1, 1, 1, t);
		if (moveSpeed >= limitDistance) {
			Destroy (gameObject);
		}
	}
}
