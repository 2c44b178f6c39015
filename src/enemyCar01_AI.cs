/*
 * Drives an enemy car down the screen and damages it on trigger contacts. On its death it adds to
 * a score kept in static fields and may drop one pickup. Update moves the car each frame at the
 * static Speed, which every car shares, and removes the car once it reaches y -11.
 * OnTriggerEnter2D reads and writes life on the enemyStats component of the same object and scales
 * the health bar to match. On death it spawns the score text, an explosion and a coin, then calls
 * Drop; a divider contact removes the car with an explosion but no score.
 */
using UnityEngine;

public class enemyCar01_AI : MonoBehaviour
{
    public static int i;
    public GameObject explosion;

    public GameObject coin;


    /// <summary>
    /// Static, so one value moves every car; Update rewrites it each frame while speeding_AI is
    /// true.
    /// </summary>
    public static float Speed = 0;

    public GameObject boost;
    public GameObject magnet;
    public GameObject powerUp;
    public GameObject DoubleScore;

    public GameObject repair;

    public GameObject score_20;
    public GameObject score_x40;

    public GameObject healthBar;

    public static int score;
    public static bool double_Score;

    public static bool speeding_AI;

    private GameObject divider;

    private void start()
    {
        speeding_AI = true;
        Speed = 4.5f;
        score = 0;
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 pos = transform.position;

        // Negative y in local space is turned by the car's rotation below, so an unrotated car
        // moves down at Speed units per second.
        Vector3 localVelocity = new Vector3(0f, -Speed * Time.deltaTime, 0f);

        pos += transform.rotation * localVelocity;

        transform.position = pos;

        // While speeding_AI holds, the tank check at the end of this block sets Speed last each
        // frame: 2 while any object tagged enemyTank exists, otherwise 3.
        if (speeding_AI)
        {
            if (Speed == 3.7f)
            {
                Speed = 1.7f;
            }
            if (Speed == 4.2f)
            {
                Speed = 2.7f;
            }
            if (Speed == 4.8f)
            {
                Speed = 3.7f;
            }
            if (Speed == 6.0f)
            {
                Speed = 4.7f;
            }
            if (GameObject.FindGameObjectWithTag("enemyTank"))
            {
                Speed = 2;
            }
            else
            {
                Speed = 3f;
            }

        }
        if (transform.position.y <= -11)
        {
            Destroy(gameObject);
        }
    }
    private void FixedUpdate()
    {
        // Casts 25 units along world forward from the car's position; a hit is only logged.
        Ray ray = new Ray(transform.position, Vector3.forward);
        RaycastHit hit;

        if (Physics.Raycast(ray, out hit, 25f))
        {
            Debug.Log("hiot the somethign,.....");
        }
    }
    void OnTriggerEnter2D(Collider2D other) {
        // Killed by an earlier contact of this frame: Destroy waits for the frame's end, so the car
        // must not pay again.
        if (GetComponent<enemyStats>().enemyCurrLife <= 0) {
            return;
        }

        if (other.tag == "bullet") {
            if (GameController.levelUp_02) {
               gameObject.GetComponent<enemyStats>().enemyCurrLife -= 2;
               healthBar.transform.localScale = new Vector3(GetComponent<enemyStats>().enemyCurrLife / 
                    GetComponent<enemyStats>().enemyMaxLife * 4, 4 , 4); // set scale
            }
            else {
               gameObject.GetComponent<enemyStats>().enemyCurrLife -= 2.5f; // 2.5 of the bullet
               // X scale is the remaining life fraction times 4: with max 10, one 2.5 hit leaves
               // 7.5, giving 7.5 / 10 * 4 = 3.
               healthBar.transform.localScale = new Vector3(GetComponent<enemyStats>().enemyCurrLife /  
                    GetComponent<enemyStats>().enemyMaxLife * 4, 4 , 4);
            }
    
        }
        if (other.tag == "Player") {
            // Touching the player kills the car outright, so the death block below runs and awards
            // score.
            gameObject.GetComponent<enemyStats>().enemyCurrLife = 0;
        }   
         
        // Runs on any trigger contact that brings life to zero or below, not only bullets.
        if (gameObject.GetComponent<enemyStats>().enemyCurrLife <= 0) {
                GetComponent<enemyStats>().enemyCurrLife = 0;

                if (double_Score) {
                    score += 40; //40 spicial pts
                    Instantiate(score_x40, transform.position, transform.rotation);
                } else {
                    score += 20; //20 pts
                    Instantiate(score_20, transform.position, transform.rotation);
                }
                Instantiate(explosion, transform.position, transform.rotation);
                // Destroy takes effect at the end of the frame, so the coin and Drop below still
                // use this car's position.
                Destroy(gameObject);
                Instantiate(coin, transform.position, transform.rotation);

                Drop();

        }
        if (other.tag == "divider") {
                Instantiate(explosion, transform.position, transform.rotation);
                Destroy(gameObject);
        }
    }

    /// <summary>
    /// Rolls each pickup in turn with the integer Random.Range, whose result excludes the upper
    /// bound, so each check passes only on 0: magnet 1 in 200, boost 1 in 250, power-up and repair
    /// 1 in 220, double score 1 in 230. When an object with a kind's tag already exists, Drop
    /// returns there, so the kinds after it get no roll this time.
    /// </summary>
    void Drop()
    {
        //for magnet 
        if (Random.Range(0, 200) < 1)
        {
            if (GameObject.FindGameObjectWithTag("magnet"))
            {
                return;
            }
            Instantiate(magnet, transform.position, transform.rotation);
        }


        //for boost
        if (Random.Range(0, 250) < 0.8f)
        {
            if (GameObject.FindGameObjectWithTag("boost"))
            {
                return;
            }
            Instantiate(boost, transform.position, transform.rotation);
        }


        if (Random.Range(0, 220) < .7f)
        {
            if (GameObject.FindGameObjectWithTag("powerUp"))
            {
                return;
            }
            Instantiate(powerUp, transform.position, transform.rotation);
        }

        if (Random.Range(0, 230) < .6f)
        {
            if (GameObject.FindGameObjectWithTag("double Score"))
            {
                return;
            }
            Instantiate(DoubleScore, transform.position, transform.rotation);
        }
        if (Random.Range(0, 220) < .8f)
        {
            if (GameObject.FindGameObjectWithTag("repair"))
            {
                return;
            }
            Instantiate(repair, transform.position, transform.rotation);
        }
    }
}
