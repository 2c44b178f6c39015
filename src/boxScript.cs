using UnityEngine;

public class boxScript : MonoBehaviour {
	/// <summary>
	/// Each box counts its own presses.
	/// </summary>
	public int i = 0;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Space cycles through green, red, blue, black and white. The sixth press only resets i,
		// so the color stays white.
		if(Input.GetKeyDown (KeyCode.Space)){
			i=i+1;
			if(i==1){
				gameObject.GetComponent<Renderer>().material.color = Color.green;
			}
			else if(i==2){
				gameObject.GetComponent<Renderer>().material.color = Color.red;
			}
			else if(i==3){
				gameObject.GetComponent<Renderer>().material.color = Color.blue;
			}
			else if(i==4){
				gameObject.GetComponent<Renderer>().material.color = Color.black;
			}
			else if(i==5){
				gameObject.GetComponent<Renderer>().material.color = Color.white;
			}
			else if(i > 5){
				i = 0;
			}
		}
	}
}
