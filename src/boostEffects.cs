using UnityEngine;
using System.Collections;

[System.Serializable]
public class boostEffects : MonoBehaviour
{
	public float fadeTime = .75f;
	float moveSpeed;			//I store movespeed so it can increment using a formula
	Color solidColor;
	Color fadedColor;
	bool fading;
	bool faded;
	bool scaling;

	// Use this for initialization
	void Start ()
	{
		scaling = false;	//scaling is used to scale the boost effect so it gets stretched visually
		solidColor = this.GetComponent<Renderer>().material.color;		//saving original color to a different variable
		// Same RGB with alpha 0, so fading only changes transparency, never the hue.
		fadedColor = new Color(solidColor.r, solidColor.g, solidColor.b, 0);	//setting the alpha mode to 0 here

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(scaling == false) {
			transform.localScale = Vector2.Lerp(new Vector2 (1,1), new Vector2 (4,5), 5 * Time.deltaTime);		//stretching it
			scaling = true;
		}

		// Speed grows per frame, not per second, so the rise accelerates faster at higher frame
		// rates; after 100 frames it moves at 3.5 units per second.
		moveSpeed += 0.035f;
		// Z is pinned at -0.01 every frame regardless of where the object started.
		transform.position = new Vector3 (transform.position.x, transform.position.y + moveSpeed * Time.deltaTime, -0.01f);	//move it in the direction of where its pointing

		if(transform.position.y >= 13) //destroying the object if its too far away
			Destroy (this.gameObject);

		// The fading flag lets only one coroutine run at a time, and faded flips at each end, so
		// alpha pulses out and back in every fadeTime (0.75s).
		if (fading == false) { // Interpolating between colors,  fadedColor and solidColor to create a color fading effect, also scaling it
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
		// t/fadeTime reaches just under 1, so the loop may stop short of full transparency.
		for(float t = 0;t < fadeTime;t += Time.deltaTime) {
			this.GetComponent<Renderer>().material.color = Color.Lerp(fadedColor, solidColor, t/fadeTime);
			transform.localScale = Vector2.Lerp(new Vector2 (1,1), new Vector2 (5,7), 5 * Time.deltaTime);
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
			transform.localScale = Vector2.Lerp(new Vector2 (1,1), new Vector2 (5,7), 5 * Time.deltaTime);
			yield return null;
		}
		fading = false;
		faded = true;
	}

}
