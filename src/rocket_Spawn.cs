using UnityEngine;
using System.Collections;

[System.Serializable]
public class rocket_Spawn : MonoBehaviour
{
	public float fadeTime = .75f;
	Color solidColor;
	Color fadedColor;
	bool fading;
	bool faded;
	public float timer;
	public GameObject rocket;
	
	// Use this for initialization
	void Start ()
	{
		solidColor = this.GetComponent<Renderer>().material.color;
		fadedColor = new Color(solidColor.r, solidColor.g, solidColor.b, 0);
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The timer is set in the inspector; a value of zero or below spawns the rocket on the
		// first frame.
		timer -=Time.deltaTime;
		if(timer <=0)
		{
			// Destroy takes effect at the end of the frame, so transform is still valid for the
			// spawn below.
			Destroy (this.gameObject);
			Instantiate (rocket, transform.position + new Vector3(0,2.2f,-1), transform.rotation); //this means if timer below 0 spawn a rocket
		}


		// Same alternating fade as the boost effect, making the marker blink until it is
		// destroyed.
		if (fading == false) { // Interpolating between fade and solid with time and fadeTime creates the appearing effect
			if (faded == true) {
				StartCoroutine (this.FadeIn ());
			} else {
				StartCoroutine (this.FadeOut ());
			}
		}

	}
	
	public IEnumerator FadeIn ()
	{
		fading = true;
		for(float t = 0;t < fadeTime;t += Time.deltaTime) {
			this.GetComponent<Renderer>().material.color = Color.Lerp(fadedColor, solidColor, t/fadeTime);
			yield return null;
		}
		fading = false;
		faded = false;
	}
	
	public IEnumerator FadeOut ()
	{
		fading = true;
		for(float t = 0;t < fadeTime;t += Time.deltaTime) {
			this.GetComponent<Renderer>().material.color = Color.Lerp(solidColor, fadedColor, t/fadeTime);
			yield return null;
		}
		fading = false;
		faded = true;
	}
}
