/*
 * Copies PlayerMove.barLength into the static playerHealth each frame and stretches this object's
 * x scale to it. A separate red bar shows only while health is above zero and below 0.4.
 */
using UnityEngine;

public class Player_healthBar : MonoBehaviour {
    public static float playerHealth;
    public GameObject redBar;

    void Start() {

        redBar.GetComponent<Renderer>().enabled = false;

    }

    void Awake() {
        playerHealth = 1f;
    }

    void Update() {


        //hpbar
        playerHealth = PlayerMove.barLength;


        if (playerHealth <= 0.4f) {
            redBar.GetComponent<Renderer>().enabled = true;
        }

        // At exactly 0.4 both checks pass and this later one wins, so the red bar stays hidden.
        if (playerHealth >= 0.4f) {
            redBar.GetComponent<Renderer>().enabled = false;
        }

        // This clamp only changes the local copy used for scale; values above 1 are not limited.
        if (playerHealth <= 0) {
            playerHealth = 0;
            redBar.GetComponent<Renderer>().enabled = false;
        }

        transform.localScale = new Vector3(playerHealth, 1, 1);

    }
}
