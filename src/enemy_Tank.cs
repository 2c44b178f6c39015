using UnityEngine;
using System.Collections;

public class enemy_Tank : MonoBehaviour {
    Vector2 _direction, _mousePos;
    public Transform target;

    public GameObject bomb;
    public Transform bombSpawn;
    float _angle;
    public float fireRate;
    float nextFire, shootTimer;
    int i = 0;

    void FixedUpdate() 
    {
       // Searched each physics step, so a missing Player makes this throw.
       target = GameObject.FindWithTag("Player").transform;
    }

    void Update() {

        _mousePos = target.transform.position;
        _direction = (_mousePos - (Vector2)transform.position).normalized;
        _angle = Mathf.Atan2(_direction.y, _direction.x) * Mathf.Rad2Deg - 90;
        transform.rotation = Quaternion.AngleAxis(_angle, Vector3.forward);
        

        // Every frame with i at 0 starts another coroutine, so several can be waiting at once.
        if(i == 0)
        {
        StartCoroutine(ShootingStart(3.2f));
        }
    }

    IEnumerator ShootingStart(float sec)
    {

        yield return new WaitForSeconds(sec);

        // fireRate delays the next shot after each bomb.
        if (Time.time > nextFire)
        {
            i++;
            // Caps a burst at four bombs before the two-second reset sets i back to 0.
            if (i <= 4)
            {
                shoot();
            }
        }
        StartCoroutine(shootingRestart(2));

    }

    IEnumerator shootingRestart(float sec)
    {
        yield return new WaitForSeconds(sec);
        i = 0;
    }

    private void shoot() {
         nextFire = fireRate + Time.time;
       Instantiate (bomb, bombSpawn.position, bombSpawn.rotation);
    }
}
