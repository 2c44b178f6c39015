/*
 * Scrolls the shared material's main texture vertically over time, keeping its starting horizontal
 * offset, and restores the saved offset on disable.
 */
using UnityEngine;

public class BG_Scrolling : MonoBehaviour {

	public static float speed;
	Vector2 savedOffset;
	
	// Use this for initialization
	void Start () {
		speed = 0.6f;

		savedOffset = GetComponent<Renderer> ().sharedMaterial.GetTextureOffset ("_MainTex");
	}
	
	// Update is called once per frame
	void Update () {
		// Repeat wraps the offset into 0..1, e.g. 2.5 seconds at 0.6 gives 1.5, shown as 0.5.
		float y = Mathf.Repeat (Time.time * speed, 1f);
		Vector2 offset = new Vector2 (savedOffset.x, y);
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", offset);
		
	}
	
	void OnDisable () {
		GetComponent<Renderer> ().sharedMaterial.SetTextureOffset ("_MainTex", savedOffset);
	}
}
