/*
 * Drives the player car. Each frame the car follows a held left mouse button sideways, fires a
 * bullet pattern on "Fire1" once the cooldown allows, takes its sprite from the upgrade levels
 * read out of PlayerPrefs, and passes left clicks on to the frontmost sprite under the pointer.
 * FixedUpdate then clamps the car inside a Boundary rectangle. Health is the static barLength,
 * which every instance shares and Start resets to 1. OnTriggerEnter2D lowers it by tag, car name
 * and sprite, raises it on repair pickups, and destroys the car with an explosion at 0. The static
 * storeScript levels set the power-up, repair and magnet amounts, and the GameObject's name picks
 * which damage table and which firing branch apply.
 */
using UnityEngine;

/// <summary>
/// Serializable, so the four limits can be edited inline on the PlayerMove component in the
/// Inspector.
/// </summary>
[System.Serializable]
public class Boundary
{
    /// <summary>
    /// World-space limits for FixedUpdate's clamp, passed to Mathf.Clamp as min and max, so each
    /// min should not exceed its max.
    /// </summary>
    public float xMin, xMax, yMin, yMax;
}
/// <summary>
/// Start and FixedUpdate fetch the SpriteRenderer and Rigidbody2D with GetComponent, so both must
/// be on the same GameObject as this component. OnTriggerEnter2D only runs when the colliders
/// involved are set up to raise trigger events.
/// </summary>
public class PlayerMove : MonoBehaviour
{
    public float speed;
    public Boundary boundary;

    /// <summary>
    /// Prefab spawned at the car's position and rotation when barLength reaches 0, just before the
    /// car itself is destroyed.
    /// </summary>
    public GameObject Explosion;
    /// <summary>
    /// The one projectile prefab for every pattern in shoot and sideShooting. Patterns differ only
    /// in how many copies are spawned, their x offset from a spawn point, and for the side
    /// shooters, their rotation.
    /// </summary>
    public GameObject bullet;
	/// <summary>
	/// Spawned as a child of the car on each magnet pickup, then destroyed after a time set by
	/// storeScript.enable_Magnet.
	/// </summary>
	public GameObject magnetEffect;
	/// <summary>
	/// Health that every damage branch floors at 0. It is static, so all PlayerMove instances share
	/// one value and other scripts can read it without a reference. Start puts it back to 1.
	/// </summary>
	public static float barLength = 1f;
	public static bool magnetic_Effect = false;
    /// <summary>
    /// bulletSpawn01 is used by every main-gun pattern. bulletSpawn02 is used only by car 004 with
    /// selectShooting 2, and the side shooters only by sideShooting.
    /// </summary>
    public Transform bulletSpawn01, bulletSpawn02, sideShooter01, sideShooter02;
    /// <summary>
    /// Seconds between volleys. shoot and sideShooting both set nextFire to Time.time plus this
    /// value.
    /// </summary>
    public float fireRate;
    /// <summary>
    /// Power level of the main gun. 0 is normal fire and 1 is the wider power-up pattern.
    /// PowerUpShooting can push it to 2, and Update drops it back to 0 when shootTimer goes below
    /// 0.
    /// </summary>
    int shootType=0;
    /// <summary>
    /// Seconds left on the current power-up. Update counts it down every frame, and PowerUpShooting
    /// overwrites it rather than adding to it.
    /// </summary>
    float shootTimer;

	/// <summary>
	/// Earliest Time.time at which Update lets the gun fire again. It starts at 0, so the first
	/// press fires at once.
	/// </summary>
	private float nextFire;

	/// <summary>
	/// Target position for Update's lerp. Start seeds it with the spawn position, and Update sets
	/// it again every frame before it is used.
	/// </summary>
	Vector3 pos;

	bool startMove = false;

	/// <summary>
	/// Gate for the damage switch in OnTriggerEnter2D; Start sets it true. Repair, the death check
	/// and the magnet pickup run whether or not it is set.
	/// </summary>
	public static bool destroy = false;

    /// <summary>
    /// shoot fires for cars 001 to 003 only when this is 1, and for car 004 only when it is 2. Any
    /// other pairing fires nothing but still starts the cooldown.
    /// </summary>
    public int selectShooting;             //for 1 corner or 2 corner shooters
    //For Different Sprites
    public Sprite car, carWithArmor, carArmorAndSideweapons, carwithSideweapons;
    /// <summary>
    /// Start overwrites this with GetComponent, so any Inspector value is replaced. Its current
    /// sprite doubles as the upgrade state: side shooting and the damage amounts compare it by
    /// reference against the two side-weapon sprites.
    /// </summary>
    public SpriteRenderer spriteRenderer_01;
	/// <summary>
	/// Set true when the car is destroyed and reset to false in Start. It is static, so it can be
	/// read without a reference to the car.
	/// </summary>
	public static bool gameOVer = false;
	/// <summary>
	/// Stored upgrade level for each car model, loaded in Start. Update maps 1, 2 and 3 to the
	/// armor, armor-and-side-weapons and side-weapons sprites. Any other value leaves the sprite
	/// unchanged.
	/// </summary>
	public static int playerWith_AW01;
	public static int playerWith_AW02;
	public static int playerWith_AW03;
	public static int playerWith_AW04;

    //----------------------------------------for clicking on other gameiobjects
    GameObject leftClickedObject;
    GameObject rightClickedObject;
    /// <summary>
    /// Result of the last left-click pick, passed whole as the argument of the OnLeftClick message.
    /// </summary>
    GetFrontmostRaycastHitResult frontmostRaycastHit;
    /// <summary>
    /// Scratch field that GetFrontmostRaycastHit reuses for each hit's renderer. It is separate
    /// from spriteRenderer_01, which holds the car's own renderer.
    /// </summary>
    SpriteRenderer spriteRenderer;
    //-----------------------------------------------------------------------

    // Use this for initialization
    void Start()
    {
		//---------loading the data saved in PlayerPrefs by car Selection and shop management
		playerWith_AW01 = PlayerPrefs.GetInt ("PlayerType_01");
		playerWith_AW02 = PlayerPrefs.GetInt ("PlayerType_02");
		playerWith_AW03 = PlayerPrefs.GetInt ("PlayerType_03");
		playerWith_AW04 = PlayerPrefs.GetInt ("PlayerType_04");

		// Static fields keep their values across scene loads. Resetting them here stops a new run
		// from inheriting the last run's empty health bar, game-over flag or magnet state.
		barLength=1f;
        startMove = false;
        pos = transform.position;
        magnetic_Effect = false;
        // Turns on the damage switch in OnTriggerEnter2D for this run.
        destroy = true;
        startMove = false;
        gameOVer = false;

        // The car starts with the base sprite. If the stored level is 1 to 3, Update swaps it on
        // the first frame.
        spriteRenderer_01 = GetComponent<SpriteRenderer>();
        spriteRenderer_01.sprite = car;
    }

    /// <summary>
    /// Clamps the position that Update's lerp reached into the boundary rectangle, and forces z to
    /// -0.01 every physics step so the car keeps a fixed depth. Example: with xMax 2.5, a car
    /// dragged to x 3 is put back at 2.5 on the next step.
    /// </summary>
    void FixedUpdate()
    {
		// The Rigidbody2D's transform is the same Transform as this component's, so this reads and
		// writes the car's own position.
		float xpos = GetComponent<Rigidbody2D>().transform.position.x;
		float ypos = GetComponent<Rigidbody2D>().transform.position.y;

		GetComponent<Rigidbody2D> ().transform.position = new Vector3 (Mathf.Clamp (xpos, boundary.xMin, boundary.xMax), 
		                                                       Mathf.Clamp (ypos, boundary.yMin, boundary.yMax), -0.01f);
    }

    // Update is called once per frame
    void Update()
    {
		// While the left button is held, the target is the pointer's world x combined with the
		// car's own y and z. Dragging therefore only steers sideways.
		if (Input.GetMouseButton (0)) 
		{  
			pos = Input.mousePosition; 
			pos = Camera.main.ScreenToWorldPoint (pos);
			pos.y = transform.position.y;
			pos.z = transform.position.z;
		}
		if(Input.GetMouseButton(0)==false)
		{
			// With the button up, the target is the current position, so the lerp below leaves the
			// car in place.
			pos = transform.position;
		}
		// Covers 10*deltaTime of the remaining gap each frame. At 60 fps that is about 0.17 of the
		// distance, so the car eases toward the pointer. If deltaTime exceeds 0.1, Lerp clamps the
		// factor to 1 and the car lands exactly on the target.
		transform.position = Vector3.Lerp (transform.position, pos, 10*Time.deltaTime);

       
        // Holding Fire1 gives one volley per fireRate seconds, because shoot moves nextFire
        // forward each time it runs.
        if (Input.GetButton("Fire1") && Time.time > nextFire)
        {
            shoot();

            // The side shooters join the main gun only when the current sprite is one of the two
            // side-weapon sprites. The sprite swap comes later in this method, so a new sprite
            // first counts on the next frame's check.
            if(spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
            {
                sideShooting();
            }
        }

        // Counts the power-up down. Once it goes below 0, the gun returns to shootType 0.
        // shootTimer starts at 0, so without a power-up shootType stays 0.
        shootTimer -= Time.deltaTime;
        if (shootTimer < 0)
        {
            shootType = 0;
        }

        // Chooses the sprite from the stored level of the car model named by this GameObject. The
        // check runs every frame, so the sprite follows the static level if it changes during
        // play.
        switch (gameObject.name)
        {

            // Instantiate adds the "(Clone)" suffix to a prefab's name, so these cases match only
            // cars spawned at runtime. A car placed in the scene under its plain name falls to
            // default.
            case "PlayerCar_001(Clone)":
                if (playerWith_AW01 == 1)
                {
                    spriteRenderer_01.sprite = carWithArmor;
                }
                if (playerWith_AW01 == 2)
                {
                    spriteRenderer_01.sprite = carArmorAndSideweapons;
                }
                if (playerWith_AW01 == 3)
                {
                    spriteRenderer_01.sprite = carwithSideweapons;
                }
                break;
            case "PlayerCar_002(Clone)":
                if (playerWith_AW02 == 1)
                {
                    spriteRenderer_01.sprite = carWithArmor;
                }
                if (playerWith_AW02 == 2)
                {
                    spriteRenderer_01.sprite = carArmorAndSideweapons;
                }
                if (playerWith_AW02 == 3)
                {
                    spriteRenderer_01.sprite = carwithSideweapons;
                }
                break;
            case "PlayerCar_003(Clone)":
                if (playerWith_AW03 == 1)
                {
                    spriteRenderer_01.sprite = carWithArmor;
                }
                if (playerWith_AW03 == 2)
                {
                    spriteRenderer_01.sprite = carArmorAndSideweapons;
                }
                if (playerWith_AW03 == 3)
                {
                    spriteRenderer_01.sprite = carwithSideweapons;
                }
                break;
            case "PlayerCar_004(Clone)":
                if (playerWith_AW04 == 1)
                {
                    spriteRenderer_01.sprite = carWithArmor;
                }
                if (playerWith_AW04 == 2)
                {
                    spriteRenderer_01.sprite = carArmorAndSideweapons;
                }
                if (playerWith_AW04 == 3)
                {
                    spriteRenderer_01.sprite = carwithSideweapons;
                }
                break;
            default:
                break;

        }

        //----------------------------------------------Left Click for body and other objects click and sendmessage

        if (Input.GetMouseButtonDown(0))
        {
            // GetMouseButtonDown is true only on the frame of the press, so each click is picked
            // once even though holding the button also steers the car.
            frontmostRaycastHit = GetFrontmostRaycastHit();

            // nothingClicked is set when no collider lies under the pointer, and in that case no
            // message is sent.
            if (!frontmostRaycastHit.nothingClicked)
            {
                leftClickedObject = frontmostRaycastHit.rayCastHit2D.collider.gameObject;
                // DontRequireReceiver lets a click land on objects that have no OnLeftClick method
                // without raising an error. The whole result struct is sent, so a receiver can
                // read the hit details.
                leftClickedObject.SendMessage("OnLeftClick", frontmostRaycastHit,SendMessageOptions.DontRequireReceiver);
            }
        }
        //--------------------------------------------------------------------
      }
    


    //Fuction to Decide Whcih type of Shooter to be used for Bullet
    void shoot()
    {
        // Picks a pattern from the car's name, that car's carSelecting value and shootType. A
        // higher selection value gives more bullets, and shootType 1 gives the next wider spread.
        // The cooldown starts before any branch is checked, so it applies even when nothing below
        // spawns a bullet.
        nextFire = Time.time + fireRate;

        // selectShooting 1 covers the single-spawn cars 001 to 003. Car 004 has no branch here.
        if (selectShooting == 1)
        {

            // Example: car 001 with carSelecting.k 2 and shootType 0 spawns three bullets at x
            // offsets -0.17, 0 and 0.17 from bulletSpawn01, all with that spawn point's rotation.
            if (gameObject.name == "PlayerCar_001(Clone)")
            {
                // These are separate ifs, but only the block whose value matches runs. A value
                // outside 0 to 3 fires nothing.
                if (carSelecting.k == 0)
                {
                    if (shootType == 0)
                    {
                       Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                       // Power-up spread at the lowest level: two bullets 0.12 either side of the
                       // spawn point in place of one in the middle.
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.12f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.12f, 0f, 0f), bulletSpawn01.rotation);

                    }
                    else if (shootType >= 1)
                    {
                        // Reached only with shootType 2, which a second power-up pickup allows.
                        // This call spawns nothing and sets shootType to 1, so the next volley
                        // uses the shootType 1 pattern.
                        shootType = 1;

                    }
                }
                // Each level's normal fire equals the previous level's power-up fire. Here that is
                // the two-bullet ±0.12 pair, and the power-up adds a third bullet at 0.17 spacing.
                if (carSelecting.k == 1)
                {
                    if (shootType == 0)
                    {
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.12f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.12f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.17f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.17f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType >= 1)
                    {
                        shootType = 1;


                    }
                }
                if (carSelecting.k == 2)
                {
                    if (shootType == 0)
                    {
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.17f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.17f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                       // Four bullets at ±0.15 and ±0.37. The gap is 0.22 between inner and outer
                       // bullets and 0.3 across the middle.
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.37f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.15f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.15f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.37f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType >= 1)
                    {
                        shootType = 1;


                    }
                }
                if (carSelecting.k == 3)
                {
                    if (shootType == 0)
                    {
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.37f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.15f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.15f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.37f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                       // Widest single-spawn pattern: five bullets at 0, ±0.17 and ±0.4.
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.4f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.17f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.17f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.4f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType >= 1)
                    {
                        shootType = 1;


                    }
                }
            }/////////////////////player_02
            else if (gameObject.name == "PlayerCar_002(Clone)")
            {
                // Same patterns and offsets as car 001, keyed on carSelecting.l.
                if (carSelecting.l == 0)
                {
                    if (shootType == 0)
                    {
                       Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.12f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.12f, 0f, 0f), bulletSpawn01.rotation);

                    }
                    else if (shootType >= 1)
                    {
                        // As in car 001: shootType 2 fires nothing on this call and falls back to
                        // 1.
                        shootType = 1;
                    }

                }
                if (carSelecting.l == 1)
                {
                    if (shootType == 0)
                    {
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.12f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.12f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.17f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.17f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType >= 1)
                    {
                        shootType = 1;


                    }
                }
                if (carSelecting.l == 2)
                {
                    if (shootType == 0)
                    {
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.17f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.17f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.37f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.15f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.15f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.37f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType >= 1)
                    {
                        shootType = 1;

                    }
                }
                if (carSelecting.l == 3)
                {
                    if (shootType == 0)
                    {
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.37f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.15f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.15f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.37f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.4f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.17f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.17f, 0f, 0f), bulletSpawn01.rotation);
                       Instantiate(bullet, bulletSpawn01.position + new Vector3(0.4f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType >= 1)
                    {
                        shootType = 1;


                    }

                }
            }////////////////player_03
            else if (gameObject.name == "PlayerCar_003(Clone)")
            {
                // Same patterns and offsets as car 001, keyed on carSelecting.m.
                if (carSelecting.m == 0)
                {
                    if (shootType == 0)
                    {
                        Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.12f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(0.12f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType >= 1)
                    {
                        shootType = 1;
                    }

                }
                if (carSelecting.m == 1)
                {
                    if (shootType == 0)
                    {
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.12f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(0.12f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.17f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(0.17f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType >= 1)
                    {
                        shootType = 1;


                    }
                }
                if (carSelecting.m == 2)
                {
                    if (shootType == 0)
                    {
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.17f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(0.17f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.37f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.15f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(0.15f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(0.37f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType >= 1)
                    {
                        shootType = 1;


                    }
                }
                if (carSelecting.m == 3)
                {
                    if (shootType == 0)
                    {
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.37f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.15f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(0.15f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(0.37f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType == 1)
                    {
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.4f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.17f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(0f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(0.17f, 0f, 0f), bulletSpawn01.rotation);
                        Instantiate(bullet, bulletSpawn01.position + new Vector3(0.4f, 0f, 0f), bulletSpawn01.rotation);
                    }
                    else if (shootType >= 1)
                    {
                        shootType = 1;


                    }
                }
            }
        }
        ///////////////player_04
        if (selectShooting == 2 && gameObject.name == "PlayerCar_004(Clone)")
        {
            // Car 004 fires each pattern from both bulletSpawn01 and bulletSpawn02, so a volley
            // has twice the single-spawn count. carSelecting.n values 0 to 2 are handled, and any
            // other value fires nothing.
            if (carSelecting.n == 0)
            {
                if (shootType == 0)
                {
                   Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn02.position, bulletSpawn02.rotation);
                }
                else if (shootType == 1)
                {
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.12f, 0f, 0f), bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(0.12f, 0f, 0f), bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn02.position + new Vector3(-0.12f, 0f, 0f), bulletSpawn02.rotation);
                   Instantiate(bullet, bulletSpawn02.position + new Vector3(0.12f, 0f, 0f), bulletSpawn02.rotation);
                }
                else if (shootType >= 1)
                {
                    shootType = 1;
                }
            }

            if (carSelecting.n == 1)
            {
                if (shootType == 0)
                {
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.12f, 0f, 0f), bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(0.12f, 0f, 0f), bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn02.position + new Vector3(-0.12f, 0f, 0f), bulletSpawn02.rotation);
                   Instantiate(bullet, bulletSpawn02.position + new Vector3(0.12f, 0f, 0f), bulletSpawn02.rotation);
                }
                else if (shootType == 1)
                {
                   // The level 1 power-up uses 0.15 spacing, not the 0.17 of the single-spawn
                   // cars: three bullets per spawn point, six in all.
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.15f, 0f, 0f), bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(0.15f, 0f, 0f), bulletSpawn01.rotation);

                   Instantiate(bullet, bulletSpawn02.position + new Vector3(-0.15f, 0f, 0f), bulletSpawn02.rotation);
                   Instantiate(bullet, bulletSpawn02.position, bulletSpawn02.rotation);
                   Instantiate(bullet, bulletSpawn02.position + new Vector3(0.15f, 0f, 0f), bulletSpawn02.rotation);
                }
                else if (shootType >= 1)
                {
                    shootType = 1;
                }
            }
            if (carSelecting.n == 2)
            {
                if (shootType == 0)
                {
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.15f, 0f, 0f), bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn01.position, bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(0.15f, 0f, 0f), bulletSpawn01.rotation);

                   Instantiate(bullet, bulletSpawn02.position + new Vector3(-0.15f, 0f, 0f), bulletSpawn02.rotation);
                   Instantiate(bullet, bulletSpawn02.position, bulletSpawn02.rotation);
                   Instantiate(bullet, bulletSpawn02.position + new Vector3(0.15f, 0f, 0f), bulletSpawn02.rotation);
                }
                else if (shootType == 1)
                {
                   // Largest car 004 pattern: four bullets per spawn point at ±0.1 and ±0.3, eight
                   // bullets in all.
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.3f, 0f, 0f), bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(-0.1f, 0f, 0f), bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(0.1f, 0f, 0f), bulletSpawn01.rotation);
                   Instantiate(bullet, bulletSpawn01.position + new Vector3(0.3f, 0f, 0f), bulletSpawn01.rotation);

                   Instantiate(bullet, bulletSpawn02.position + new Vector3(-0.3f, 0f, 0f), bulletSpawn02.rotation);
                   Instantiate(bullet, bulletSpawn02.position + new Vector3(-0.1f, 0f, 0f), bulletSpawn02.rotation);
                   Instantiate(bullet, bulletSpawn02.position + new Vector3(0.1f, 0f, 0f), bulletSpawn02.rotation);
                   Instantiate(bullet, bulletSpawn02.position + new Vector3(0.3f, 0f, 0f), bulletSpawn02.rotation);
                }
                else if (shootType >= 1)
                {
                    shootType = 1;
                }
            }
        }
    }
    //to Shooting For Side shooter
    void sideShooting()
    {
        // Sets nextFire to the same value shoot just set in this frame. The side bullets ignore
        // the shooters' own rotation and are turned +5 and -5 degrees about z, so the two paths
        // mirror each other.
        nextFire = Time.time + fireRate;

        Instantiate(bullet, sideShooter01.position, Quaternion.Euler(new Vector3(0,0,5)));
        Instantiate(bullet, sideShooter02.position, Quaternion.Euler(new Vector3(0,0,-5)));

    }


    //Function for PowerUp
    public void PowerUpShooting()
    {
        // Each pickup raises the level by one before the clamp below. A third or later pickup
        // therefore leaves it at 2.
        shootType++;

        // The new duration replaces any time still left. storeScript.enable_PowerShot levels 1 to
        // 10 give 15 to 65 seconds, and any other value, including 0, gives 10. Example: level 4
        // sets shootTimer to 29, and after 29 seconds of frames Update resets shootType to 0.
        if(storeScript.enable_PowerShot == 1)
        {
            shootTimer = 15;
        }
        else if(storeScript.enable_PowerShot == 2)
        {
            shootTimer = 18;
        }
        else if (storeScript.enable_PowerShot == 3)
        {
            shootTimer = 23;
        }
        else if (storeScript.enable_PowerShot == 4)
        {
            shootTimer = 29;
        }
        else if (storeScript.enable_PowerShot == 5)
        {
            shootTimer = 36;
        }
        else if (storeScript.enable_PowerShot == 6)
        {
            shootTimer = 42;
        }
        else if (storeScript.enable_PowerShot == 7)
        {
            shootTimer = 47;
        }
        else if (storeScript.enable_PowerShot == 8)
        {
            shootTimer = 56;
        }
        else if (storeScript.enable_PowerShot == 9)
        {
            shootTimer = 60;
        }
        else if (storeScript.enable_PowerShot == 10)
        {
            shootTimer = 65;
        }
        else
        {
            shootTimer = 10;
        }
        // Caps shootType at 2. shoot treats 2 by dropping it to 1 without firing on that call.
        shootType = Mathf.Clamp(shootType, 0, 2);
    }
    /// <summary>
    /// Handles each trigger contact in a fixed order: damage by tag, then a repair pickup, then the
    /// death check, then a magnet pickup. A single contact can match more than one step, for
    /// example a damage branch followed by the death check.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        //---------------increasing and decreasing all the abilities acc to different type of objects
		if (PlayerMove.destroy)
		{
            // Damage depends on the car model, taken from its name, and on whether the sprite is a
            // side-weapon one. The armor-only sprite and the base car both take the else amounts.
            // Each branch floors barLength at 0. Example: car 001 on its base sprite hit by three
            // enemy bullets goes 1, 0.8, 0.6, 0.4.
            switch (gameObject.name)
            {
                case "PlayerCar_001(Clone)":
                    if (other.tag == "enemyCar")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            // A car hit costs 0.25 with a side-weapon sprite and 0.4 otherwise.
                            barLength -= 0.25f;
                        }
                        else
                            barLength -= 0.4f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }
                    }
                    else if (other.tag == "enemyBullet")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            // For bullets, the side-weapon sprite costs 0.25 against 0.2 for the
                            // other sprites.
                            barLength -= 0.25f;
                        }
                        else
                            barLength -= 0.2f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }
                    }
                    else if (moveMagnet.collides)
                    {
                        // This branch is reached for any tag other than enemyCar and enemyBullet
                        // while moveMagnet.collides is true. It comes before the Rocket test, so a
                        // rocket hit in that state removes the full bar of 1.
                        barLength -= 1f;

                        if (barLength <= 0f)
                        {
                            barLength = 0f;
                        }
                    }
                    else if (other.tag == "Rocket")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            // Rocket: 0.4 with a side-weapon sprite, 0.6 otherwise, the largest
                            // tagged hit on car 001.
                            barLength -= 0.4f;
                        }
                        else
                            barLength -= 0.6f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }

                    }
                    break;
                case "PlayerCar_002(Clone)":
                    if (other.tag == "enemyCar")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            // Car 002 takes 0.22 with a side-weapon sprite and 0.35 otherwise from
                            // enemy cars, less than car 001 in both cases.
                            barLength -= 0.22f;
                        }
                        else
                            barLength -= 0.35f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }
                    }
                    else if (other.tag == "enemyBullet")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            // Bullets cost 0.22 on a side-weapon sprite and 0.17 otherwise.
                            barLength -= 0.22f;
                        }
                        else
                            barLength -= 0.17f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }
                    }
                    else if (moveMagnet.collides)
                    {
                        barLength -= 1f;

                        if (barLength <= 0f)
                        {
                            barLength = 0f;
                        }
                    }
                    else if (other.tag == "Rocket")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            // Rocket on car 002: 0.4 or 0.5, so on the base sprite two rockets
                            // leave 0.
                            barLength -= 0.4f;
                        }
                        else
                            barLength -= 0.5f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }

                    }
                    break;
                case "PlayerCar_003(Clone)":
                    if (other.tag == "enemyCar")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            // Car 003 values: cars 0.2 or 0.32, bullets 0.2 or 0.15, rockets 0.35
                            // or 0.5. The first figure in each pair applies with a side-weapon
                            // sprite.
                            barLength -= 0.2f;
                        }
                        else
                            barLength -= 0.32f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }
                    }
                    else if (other.tag == "enemyBullet")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            barLength -= 0.2f;
                        }
                        else
                            barLength -= 0.15f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }
                    }
                    else if (moveMagnet.collides)
                    {
                        barLength -= 1f;

                        if (barLength <= 0f)
                        {
                            barLength = 0f;
                        }
                    }
                    else if (other.tag == "Rocket")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            barLength -= 0.35f;
                        }
                        else
                            barLength -= 0.5f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }
                    }
                    break;
                case "PlayerCar_004(Clone)":
                    if (other.tag == "enemyCar")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            // Car 004 values: cars 0.2 or 0.3, bullets 0.2 or 0.12, rockets 0.35
                            // or 0.5, the lowest base-sprite amounts of the four models.
                            barLength -= 0.2f;
                        }
                        else
                            barLength -= 0.3f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }
                    }
                    else if (other.tag == "enemyBullet")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            barLength -= 0.2f;
                        }
                        else
                            barLength -= 0.12f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }
                    }
                    else if (moveMagnet.collides)
                    {
                        barLength -= 1f;

                        if (barLength <= 0f)
                        {
                            barLength = 0f;
                        }
                    }
                    else if (other.tag == "Rocket")
                    {
                        if (spriteRenderer_01.sprite == carwithSideweapons || spriteRenderer_01.sprite == carArmorAndSideweapons)
                        {
                            barLength -= 0.35f;
                        }
                        else
                            barLength -= 0.5f;

                        if (barLength <= 0)
                        {
                            barLength = 0;
                        }
                    }
                    break;
                default:
                    break;

            }




            //--------------repair
        }
		// Repair pickups are destroyed on contact whether or not the damage switch is on. Only a
		// bar already at 1 or more is capped. Otherwise the bonus is added with no cap, so 0.9 at
		// storeScript.enable_Repair 10 becomes 1.6. Levels 1 to 10 give 0.17 to 0.7, and any other
		// value gives 0.12.
		if(other.tag == "repair")
		{
			Destroy(other.gameObject);
			if (barLength >= 1)
			{
				barLength = 1;
			}
			else if (storeScript.enable_Repair == 1)
			{
				barLength += 0.17f;
			}
			else if (storeScript.enable_Repair == 2)
			{
				barLength += 0.22f;
			}
			else if (storeScript.enable_Repair == 3)
			{
				barLength += 0.27f;
			}
			else if (storeScript.enable_Repair == 4)
			{
				barLength += 0.34f;
			}
			else if (storeScript.enable_Repair == 5)
			{
				barLength += 0.4f;
			}
			else if (storeScript.enable_Repair == 6)
			{
				barLength += 0.47f;
			}
			else if (storeScript.enable_Repair == 7)
			{
				barLength += 0.52f;
			}
			else if (storeScript.enable_Repair == 8)
			{
				barLength += 0.58f;
			}
			else if (storeScript.enable_Repair == 9)
			{
				barLength += 0.62f;
			}
			else if (storeScript.enable_Repair == 10)
			{
				barLength += 0.7f;
			}
			else
			{
				barLength += 0.12f;
			}
		}
		//-----destroy
		if (barLength <= 0f)
		{
			// Runs for every trigger contact once damage and repair are done. The explosion is
			// spawned before Destroy, so it uses the car's last position. Destroy takes effect at
			// the end of the frame, so the magnet step below still runs for this contact.
			gameOVer = true;

			Instantiate (Explosion, transform.position, transform.rotation);
			Destroy (gameObject);
		}
		//---------magnet
		if(other.tag == "magnet")
		{
			// Spawned at z -0.008, a slightly different depth from the car's -0.01. Parenting it
			// to the car makes it follow the car and be destroyed along with it.
			GameObject magnets = Instantiate (magnetEffect, new Vector3 (transform.position.x, transform.position.y, -0.008f), transform.rotation);
			magnets.transform.parent = gameObject.transform;

			// Lifetime comes from storeScript.enable_Magnet: levels 1 to 10 give 15 to 61 seconds,
			// and any other value gives 12. Each pickup spawns its own effect, so pickups close
			// together leave several effects alive at once.
			if (storeScript.enable_Magnet == 1)
			{
				Destroy(magnets, 15f);
			}
			else if (storeScript.enable_Magnet == 2)
			{
				Destroy(magnets, 19f);
			}
			else if (storeScript.enable_Magnet == 3)
			{
				Destroy(magnets, 24f);
			}
			else if (storeScript.enable_Magnet == 4)
			{
				Destroy(magnets, 28f);
			}
			else if (storeScript.enable_Magnet == 5)
			{
				Destroy(magnets, 33f);
			}
			else if (storeScript.enable_Magnet == 6)
			{
				Destroy(magnets, 38f);
			}
			else if (storeScript.enable_Magnet == 7)
			{
				Destroy(magnets, 43f);
			}
			else if (storeScript.enable_Magnet == 8)
			{
				Destroy(magnets, 49f);
			}
			else if (storeScript.enable_Magnet == 9)
			{
				Destroy(magnets, 55f);
			}
			else if (storeScript.enable_Magnet == 10)
			{
				Destroy(magnets, 61f);
			}
			else
			{
				Destroy(magnets, 12f);
			}

        }
    }
    //-------------------------------Class For Rigth and Left Click
    public struct GetFrontmostRaycastHitResult
    {
        /// <summary>
        /// Holds the chosen hit only when nothingClicked is false. On an empty pick it keeps the
        /// struct's default value.
        /// </summary>
        public RaycastHit2D rayCastHit2D;
        public bool nothingClicked;
    }

    /// <summary>
    /// Among all colliders under the pointer, returns the one whose SpriteRenderer has the highest
    /// sortingOrder. Ties keep the earliest hit in the array. Example: orders 2, 5, 5 select index
    /// 1.
    /// </summary>
    GetFrontmostRaycastHitResult GetFrontmostRaycastHit()
    {
        GetFrontmostRaycastHitResult _result = new GetFrontmostRaycastHitResult();

        // Only the x and y of the world point are kept, because the cast below is 2D.
        Vector3 p1 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        Vector2 p2 = new Vector2(p1.x, p1.y);

        // A linecast whose start and end are the same point reports the colliders that contain
        // that point.
        RaycastHit2D[] _hitArray = Physics2D.LinecastAll(p2, p2);// Returns a list no matter what. Might not hit anything, in which case it will be empty.

        if (_hitArray.Length != 0)//if we've hit something
        {
            // The pick below compares sortingOrder alone, so sortingLayerID has no effect on which
            // hit is returned.
            int[] _sortingLayerIDArray = new int[_hitArray.Length];
            int[] _sortingLayerOrderInLayer = new int[_hitArray.Length];
            int _highestSortingOrderIndex = 0;

            for (int i = 0; i < _hitArray.Length; i++)
            {
                // Every hit object must carry a SpriteRenderer. If it does not, GetComponent gives
                // null and the next line throws.
                spriteRenderer = _hitArray[i].collider.gameObject.GetComponent<SpriteRenderer>();
                _sortingLayerIDArray[i] = spriteRenderer.sortingLayerID;
                _sortingLayerOrderInLayer[i] = spriteRenderer.sortingOrder;
                // The strict greater-than keeps the first of any equal orders. Index 0 is the
                // starting candidate, so a single hit returns itself.
                if (_sortingLayerOrderInLayer[i] > _sortingLayerOrderInLayer[_highestSortingOrderIndex])
                    _highestSortingOrderIndex = i;
            }

            _result.rayCastHit2D = _hitArray[_highestSortingOrderIndex];
            _result.nothingClicked = false;

            return _result;

        }
        // Empty hit array: only the flag is set, and the caller sends no message.
        _result.nothingClicked = true;
        return _result;
    }
    //----------------------------------------------------------

    /////////////////-------------------------------------------------------
}
