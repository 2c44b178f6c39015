/*
 * Moves a truck enemy downward along its rotation at the static Speed, shared by all trucks. It
 * takes bullet damage through its enemyStats component. On death it adds score, spawns popups, an
 * explosion and a coin, and may roll one pickup. Contact with the player kills it at once, and
 * contact with a divider destroys it without scoring.
 */
using UnityEngine;

public class truck_Move : MonoBehaviour {

    public GameObject explosion;
    public GameObject coin;
    public GameObject boost;
    public GameObject magnet;
    public GameObject powerUp;
    public GameObject DoubleScore;
    public GameObject repair;
    public GameObject score_20;
    public GameObject score_x40;
    public GameObject healthBar;
    /// <summary>
    /// Static, so every truck reads the same value and each remap in Update changes it for all of
    /// them.
    /// </summary>
    public static float Speed = 0;
    /// <summary>
    /// Running total from all truck kills: 30 each, or 60 while doubleScore is set.
    /// </summary>
    public static int scoreTruck;
    public static int i;
    public static bool doubleScore;

    void start() {
        Speed = 4f;
        scoreTruck = 0;

    }

    void Update() {
        Vector3 position = transform.position;
        // Scaling by Time.deltaTime makes Speed units per second, and rotating the step turns the
        // downward motion with the truck.
        Vector3 velocity = new Vector3(0, -Speed * Time.deltaTime, 0);
        position = position + transform.rotation * velocity;
        transform.position = position;

        // These are exact float comparisons, so only a stored 3.6f, 4.2f, 4.8f or 6.0f matches. No
        // replacement value is itself a key, so a value is remapped at most once.
        if (Speed == 3.6f) {
            Speed = 1.7f;
        }

        if (Speed == 4.2f) {
            Speed = 2.7f;
        }

        if (Speed == 4.8f) {
            Speed = 3.7f;
        }

        if (Speed == 6.0f) {
            Speed = 4.7f;
        }

        // Below y -11 the truck is removed with no explosion or score.
        if (transform.position.y <= -11f) {
            Destroy(gameObject);
        }

    }

    void OnTriggerEnter2D(Collider2D other) {
        // Killed by an earlier contact of this frame: Destroy waits for the frame's end, so the
        // truck must not pay again.
        if (GetComponent<enemyStats>().enemyCurrLife <= 0) {
            return;
        }

        if (other.tag == "bullet") {

            // levelUp_02 lowers the damage per bullet from 2.2 to 2.0.
            if (GameController.levelUp_02) {
                GetComponent<enemyStats>().enemyCurrLife -= 2.0f;
                // The bar's x scale is the life fraction times 2.5: with 10 max life and 5 left,
                // 0.5 × 2.5 = 1.25. y and z stay fixed at 2.75 and 3.
                healthBar.transform.localScale = new Vector3(GetComponent<enemyStats>().enemyCurrLife / GetComponent<enemyStats>().enemyMaxLife * 2.5f, 2.75f, 3f);
            } else {
                GetComponent<enemyStats>().enemyCurrLife -= 2.2f;
                healthBar.transform.localScale = new Vector3(GetComponent<enemyStats>().enemyCurrLife / GetComponent<enemyStats>().enemyMaxLife * 2.5f, 2.75f, 3f);
            }
        }




        if (other.tag == "Player") {
            // Player contact kills outright, so the death block below runs in this same call.
            GetComponent<enemyStats>().enemyCurrLife = 0;
        }

        if (GetComponent<enemyStats>().enemyCurrLife <= 0) {

            // Clamped so that overshooting damage leaves life at exactly 0.
            GetComponent<enemyStats>().enemyCurrLife = 0;

            if (doubleScore) {
                scoreTruck += 60;
                Instantiate(score_x40, transform.position, transform.rotation);

            } else {
                scoreTruck += 30;
                Instantiate(score_20, transform.position, transform.rotation);

            }

            // Destroy takes effect at the end of the frame, so the coin and Drop below still use
            // this truck's position.
            Instantiate(explosion, transform.position, transform.rotation);
            Destroy(gameObject);
            Instantiate(coin, transform.position, transform.rotation);
            Drop();
        }

        // A divider removes the truck with no score, coin or pickup roll.
        if (other.tag == "divider") {
            Instantiate(explosion, transform.position, transform.rotation);
            Destroy(gameObject);
        }



    }

    /// <summary>
    /// Integer Random.Range excludes its upper bound, so each roll succeeds only on 0. The odds are
    /// 1 in 25 for magnet, 1 in 30 each for boost and power-up, 1 in 230 for double score and 1 in
    /// 210 for repair. If an item with that tag already exists, return ends Drop and skips every
    /// later roll, not just that item.
    /// </summary>
    void Drop() {

        if (Random.Range(0, 25) < 0.8f) {
            if (GameObject.FindGameObjectWithTag("magnet")) {
                return;
            }
            Instantiate(magnet, transform.position, transform.rotation);

        }

        if (Random.Range(0, 30) < 0.5f) {
            if (GameObject.FindGameObjectWithTag("boost")) {
                return;
            }
            Instantiate(boost, transform.position, transform.rotation);
        }

        if (Random.Range(0, 30) < 1) {

            if (GameObject.FindGameObjectWithTag("powerUp")) {
                return;
            }

            Instantiate(powerUp, transform.position, transform.rotation);

        }

        if (Random.Range(0, 230) < 0.6) {
            if (GameObject.FindGameObjectWithTag("double Score")) {
                return;
            }
            Instantiate(DoubleScore, transform.position, transform.rotation);
        }

        if (Random.Range(0, 210) < 0.8) {

            if (GameObject.FindGameObjectWithTag("repair")) {
                return;
            }

            Instantiate(repair, transform.position, transform.rotation);

        }
    }

}
