/*
 * Turns a tank to face the object tagged Player and fires bombs in bursts. FixedUpdate looks the
 * player up again each physics step, and Update aims at it. The shooting coroutines share
 * shotsFired: they fire after 3.2 seconds when nextFire allows and clear the count two seconds
 * later.
 */
using UnityEngine;
using System.Collections;

public class enemy_Tank : MonoBehaviour {
    Vector2 _direction, _targetPos;
    public Transform target;

    public GameObject bomb;
    public Transform bombSpawn;
    float _angle;
    public float fireRate;
    float nextFire, shootTimer;
    int shotsFired = 0;

    void FixedUpdate() 
    {
       target = GameObject.FindWithTag("Player").transform;
    }

    void Update() {

        _targetPos = target.transform.position;
        _direction = (_targetPos - (Vector2)transform.position).normalized;
        // Subtracting 90 makes the sprite's local up point at the target: a target straight to the
        // right gives 0 - 90 = -90 degrees.
        _angle = Mathf.Atan2(_direction.y, _direction.x) * Mathf.Rad2Deg - 90;
        transform.rotation = Quaternion.AngleAxis(_angle, Vector3.forward);
        

        // Every frame with shotsFired at 0 starts another coroutine, so several can wait at once.
        if(shotsFired == 0)
        {
        StartCoroutine(ShootingStart(3.2f));
        }
    }

    IEnumerator ShootingStart(float sec)
    {

        yield return new WaitForSeconds(sec);

        if (Time.time > nextFire)
        {
            shotsFired++;
            // Caps a burst at four bombs before the two-second reset sets shotsFired back to 0.
            if (shotsFired <= 4)
            {
                shoot();
            }
        }
        StartCoroutine(shootingRestart(2));

    }

    IEnumerator shootingRestart(float sec)
    {
        yield return new WaitForSeconds(sec);
        shotsFired = 0;
    }

    private void shoot() {
         // Sets the earliest time for the next shot, which ShootingStart checks before firing.
         nextFire = fireRate + Time.time;
       Instantiate (bomb, bombSpawn.position, bombSpawn.rotation);
    }
}
