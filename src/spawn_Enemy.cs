using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns enemies from the spawn point's position. One SpawnObject coroutine runs at a time, with
/// its delay drawn between minTime and maxTime. The score thresholds 1200, 4000, 6000 and 10000
/// switch the delay tables. selectOption picks which lane counters and tables this spawner uses.
/// </summary>
public class spawn_Enemy : MonoBehaviour {

    private bool isSpawning;
    /// <summary>
    /// This spawner's delay bounds. Update redraws both values every frame from its active table.
    /// </summary>
    public float minTime = 5f;
    public float maxTime = 15f;
    public GameObject[] enemies;
    public GameObject enemyBoss;
    public GameObject divider;
    public GameObject rocketSpawner;
    private bool nomalSpawn;
    private bool level01;
    private bool level02;
    private bool level03;
    private bool level04;
    /// <summary>
    /// While false, SpawnObject waits out its delay but creates no enemy. It is cleared when a
    /// divider is scheduled and set again once the divider appears.
    /// </summary>
    private bool instance;

    /// <summary>
    /// Stage index from 0 to 4. Each threshold branch runs only while temp holds its value, so each
    /// stage's block runs once and the thresholds must be crossed in order.
    /// </summary>
    private int temp;

    /// <summary>
    /// Counts spawns for selectOption 5 only. The boss is started at counts 12, 25, 38, 51 and 62.
    /// </summary>
    private int count;
    /// <summary>
    /// K, L, D, E, F and J each count spawns for one selectOption value. Reaching a randomly drawn
    /// target schedules a divider and resets the counter.
    /// </summary>
    private int K;
    private int L;
    private int D;
    private int E;
    private int F;
    private int J;

    /// <summary>
    /// r_01 to r_06 count spawns per selectOption and trigger a rocket launcher when they equal a
    /// drawn target. They reset to 0 when one is placed.
    /// </summary>
    private int r_01;
    private int r_02;
    private int r_03;
    private int r_04;
    private int r_05;
    private int r_06;

    void Start () {

        temp = 0;
        nomalSpawn = true;
        level01 = false;
        level02 = false;
        level03 = false;
        level04 = false;
        // These statics are shared by all spawners, so every spawner's Start resets them.
        // stopSpawn = true enables the normal spawn loop in Update.
        tankSpawn = false;
        stopSpawn = true;
        startFastSpawn = false;

        if (startingSpawn) {
            // Random.Range with int arguments excludes the upper bound, so this never picks the
            // last enemy in the array. The array needs at least 2 entries, or the range is empty.
            var spawnIndex = Random.Range(0, enemies.Length - 1);
            StartCoroutine(startSpawn(spawnIndex, Random.Range(0.1f, 1.5f)));
        }

        instance = true;

    }

    IEnumerator startSpawn(int index, float sec) {
        yield return new WaitForSeconds(sec);
        // The -7 y offset places the enemy below the spawner.
        Instantiate(enemies[index], transform.position + new Vector3(0, -7, 0), transform.rotation);
    }

    public int selectOption;
    public static bool stopSpawn;
    public static bool startFastSpawn;
    public bool startingSpawn;
    public static bool tankSpawn;

    /// <summary>
    /// Waits, then spawns unless a divider is pending, and bumps this lane's counters. The delay is
    /// drawn when the coroutine starts, so later changes to minTime or maxTime don't shorten it.
    /// </summary>
    IEnumerator SpawnObject(int index, float seconds) {

        yield return new WaitForSeconds(seconds);

        if (instance) {
            Instantiate(enemies[index], transform.position + new Vector3(0, -7f, 0), transform.rotation);
        }

        if (selectOption == 5) {

            count++;

            // The boss appears 3 s after the spawn that hits each count. count keeps rising
            // afterwards, so each value triggers only once.
            if (count == 12) {
                StartCoroutine(tank(3.0f));

            }
            if (count == 25) {
                StartCoroutine(tank(3.0f));

            }
            if (count == 38) {
                StartCoroutine(tank(3.0f));

            }
            if (count == 51) {
                StartCoroutine(tank(3.0f));

            }
            if (count == 62) {
                StartCoroutine(tank(3.0f));

            }

        }

        if (selectOption == 1) {
            Debug.Log(K);
            K++;
            r_01++;
        }

        if (selectOption == 2) {
            Debug.Log(L);
            L++;
            r_02++;
        }

        if (selectOption == 3) {
            Debug.Log(D);
            D++;
            r_03++;
        }

        if (selectOption == 4) {
            Debug.Log(E);
            E++;
            r_04++;
        }

        if (selectOption == 5) {
            Debug.Log(F);
            F++;
            r_05++;
        }

        if (selectOption == 6) {
            Debug.Log(J);
            J++;
            r_06++;
        }

        // Cleared last, so Update starts the next spawn on the following frame. The spawns form a
        // chain, not overlapping timers.
        isSpawning = false;

    }

    IEnumerator tank(float sec) {

        yield return new WaitForSeconds(sec);
        // The boss spawns at the spawner's own position, with no y offset.
        Instantiate(enemyBoss, transform.position, transform.rotation);
        // This sets the static flag, which affects every spawner.
        stopSpawn = true;
    }

    IEnumerator diviDer(float sec) {

        yield return new WaitForSeconds(sec);
        // The 0.5 z offset sets the divider's depth relative to other sprites.
        Instantiate(divider, transform.position + new Vector3(0, 0, 0.5f), transform.rotation);
        // Re-enables spawning. While a divider is pending, SpawnObject calls still finish and
        // count, but place nothing.
        instance = true;
    }

    void Update() {

        // isSpawning keeps the two branches below from starting overlapping coroutines in one
        // frame. Whichever runs first takes the slot.
        if (stopSpawn && !isSpawning) {

            isSpawning = true;
            // The integer upper bound is exclusive, so every enemy index can be chosen here,
            // unlike in Start.
            var spawnIndex = Random.Range(0, enemies.Length);
            StartCoroutine(SpawnObject(spawnIndex, Random.Range(minTime, maxTime)));

        }

        if (startFastSpawn && !isSpawning) {
            isSpawning = true;
            var spawnIndex = Random.Range(0, enemies.Length);
            // The fast mode draws a 0.5–2 s delay and ignores minTime and maxTime.
            StartCoroutine(SpawnObject(spawnIndex, Random.Range(0.5f, 2.0f)));
        }

        //LEVEL 01
        if (DisplayScore.enemyAndDistance >= 1200 && temp == 0) {
            temp++;
            nomalSpawn = false;
            level01 = true;

            // The threshold blocks run on a single frame. Rockets and dividers are checked on that
            // frame only when a counter exactly equals the freshly drawn int target; the upper
            // bound is exclusive, so Range(5, 6) always gives 5. On other frames the final else
            // branch does these checks.
            if (r_01 == Random.Range(6, 8)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_01 = 0;
            }

            if (r_02 == Random.Range(5, 6)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_02 = 0;
            }

            if (r_03 == Random.Range(6, 9)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_03 = 0;
            }

            if (r_04 == Random.Range(5, 6)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_04 = 0;
            }

            if (r_06 == Random.Range(5, 8)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_06 = 0;
            }

            // Each divider match pauses spawning via instance and adds a divider 7 s or 7.5 s
            // later. Several matches in one frame start several dividers.
            if (D == Random.Range(6, 9)) {

                instance = false;
                StartCoroutine(diviDer(7f));
                D = 0;
            }

            if (K == Random.Range(7, 8)) {

                instance = false;
                StartCoroutine(diviDer(7f));
                K = 0;
            }

            if (L == Random.Range(7, 9)) {

                instance = false;
                StartCoroutine(diviDer(7.5f));
                L = 0;
            }

            if (E == Random.Range(6, 8)) {

                instance = false;
                StartCoroutine(diviDer(7f));
                E = 0;
            }

            if (F == Random.Range(8, 10)) {

                instance = false;
                StartCoroutine(diviDer(7f));
                F = 0;
            }

            if (J == Random.Range(7, 9)) {

                instance = false;
                StartCoroutine(diviDer(7.5f));
                J = 0;
            }


        } else if (DisplayScore.enemyAndDistance >= 4000 && temp == 1) {
            // Needs temp == 1, so stage 2 is skipped until stage 1 has run, even if the score
            // already exceeds 4000.
            temp++;
            Debug.Log("norma spawn  is = " + nomalSpawn);
            nomalSpawn = false;
            level01 = false;
            level02 = true;


            if (r_05 == Random.Range(5, 8)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_05 = 0;
            }

            if (r_02 == Random.Range(5, 7)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_02 = 0;
            }

            if (r_03 == Random.Range(6, 9)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_03 = 0;
            }

            if (r_04 == Random.Range(5, 6)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_04 = 0;
            }

            if (r_06 == Random.Range(6, 8)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_06 = 0;
            }

            if (D == Random.Range(6, 9)) {
                instance = false;
                Debug.Log("D = " + D);
                StartCoroutine(diviDer(7f));
                D = 0;
                Debug.Log("D after huf = " + D);
            }

            if (K == Random.Range(6, 8)) {

                instance = false;
                Debug.Log("k = " + K);
                StartCoroutine(diviDer(7f));
                K = 0;
                Debug.Log("k after huf = " + K);
            }

            if (L == Random.Range(6, 9)) {

                instance = false;
                Debug.Log("l = " + L);
                StartCoroutine(diviDer(7.5f));
                L = 0;
                Debug.Log("l after huf = " + L);
            }

            if (E == Random.Range(5, 8)) {

                instance = false;
                Debug.Log("e = " + E);
                StartCoroutine(diviDer(7f));
                E = 0;
                Debug.Log("e after huf = " + E);
            }

            if (F == Random.Range(7, 9)) {

                instance = false;
                Debug.Log("f = " + F);
                StartCoroutine(diviDer(7f));
                F = 0;
                Debug.Log("f after huf = " + F);
            }

            if (J == Random.Range(5, 7)) {

                instance = false;
                Debug.Log("j = " + J);
                StartCoroutine(diviDer(7.5f));
                J = 0;
                Debug.Log("j after huf = " + J);
            }


        } else if (DisplayScore.enemyAndDistance >= 6000 && temp == 2) {
            temp++;
            nomalSpawn = false;
            level01 = false;
            level02 = false;
            level03 = true;



            if (r_01 == Random.Range(6, 8)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_01 = 0;
            }

            if (r_02 == Random.Range(5, 6)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_02 = 0;
            }
            if (r_05 == Random.Range(5, 8)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_05 = 0;
            }
            if (r_04 == Random.Range(4, 6)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_04 = 0;
            }

            if (r_06 == Random.Range(5, 8)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_06 = 0;
            }



            if (D == Random.Range(4, 9)) {

                instance = false;
                Debug.Log("D = " + D);
                StartCoroutine(diviDer(7f));
                D = 0;
                Debug.Log("D after huf = " + D);
            }

            if (K == Random.Range(6, 8)) {

                instance = false;
                Debug.Log("k = " + K);
                StartCoroutine(diviDer(7f));
                K = 0;
                Debug.Log("k after huf = " + K);
            }

            if (L == Random.Range(5, 8)) {

                instance = false;
                Debug.Log("l = " + L);
                StartCoroutine(diviDer(7.5f));
                L = 0;
                Debug.Log("l after huf = " + L);
            }

            if (E == Random.Range(7, 10)) {

                instance = false;
                Debug.Log("e = " + E);
                StartCoroutine(diviDer(7f));
                E = 0;
                Debug.Log("e after huf = " + E);
            }

            if (F == Random.Range(5, 7)) {

                instance = false;
                Debug.Log("f = " + F);
                StartCoroutine(diviDer(7f));
                F = 0;
                Debug.Log("f after huf = " + F);
            }

            if (J == Random.Range(6, 8)) {

                instance = false;
                Debug.Log("j = " + J);
                StartCoroutine(diviDer(7.5f));
                J = 0;
                Debug.Log("j after huf = " + J);
            }



        } else if (DisplayScore.enemyAndDistance >= 10000 && temp == 3) {
            temp++;
            nomalSpawn = false;
            level01 = false;
            level02 = false;
            level03 = false;
            level04 = true;


            if (r_01 == Random.Range(6, 8)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_01 = 0;
            }

            if (r_02 == Random.Range(5, 6)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_02 = 0;
            }

            if (r_03 == Random.Range(6, 9)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_03 = 0;
            }

            if (r_04 == Random.Range(5, 6)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_04 = 0;
            }

            if (r_06 == Random.Range(5, 8)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_06 = 0;
            }

            if (D == Random.Range(3, 5)) {

                instance = false;
                Debug.Log("D = " + D);
                StartCoroutine(diviDer(7f));
                D = 0;
                Debug.Log("D after huf = " + D);
            }

            if (K == Random.Range(4, 6)) {

                instance = false;
                Debug.Log("k = " + K);
                StartCoroutine(diviDer(7f));
                K = 0;
                Debug.Log("k after huf = " + K);
            }

            if (L == Random.Range(4, 7)) {

                instance = false;
                Debug.Log("l = " + L);
                StartCoroutine(diviDer(7.5f));
                L = 0;
                Debug.Log("l after huf = " + L);
            }

            if (E == Random.Range(3, 6)) {

                instance = false;
                Debug.Log("e = " + E);
                StartCoroutine(diviDer(7f));
                E = 0;
                Debug.Log("e after huf = " + E);
            }

            if (F == Random.Range(3, 5)) {

                instance = false;
                Debug.Log("f = " + F);
                StartCoroutine(diviDer(7f));
                F = 0;
                Debug.Log("f after huf = " + F);
            }

            if (J == Random.Range(3, 5)) {

                instance = false;
                Debug.Log("j = " + J);
                StartCoroutine(diviDer(7.5f));
                J = 0;
                Debug.Log("j after huf = " + J);
            }

        } else {
            //Level none
            nomalSpawn = true;

            // Comparing with == means a counter that passes its target without matching on the
            // exact frame keeps growing, and triggers only if a later draw happens to equal it.
            if(r_05 == Random.Range(6, 9)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_05 = 0;
            }

            if(r_02 == Random.Range(8, 9)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_02 = 0;
            }

            if(r_04 == Random.Range(7, 9)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_04 = 0;
            }

            if(r_06 == Random.Range(5, 8)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_06 = 0;
            }



            if (D == Random.Range(5, 8)) {

                instance = false;
                Debug.Log("D = " + D);
                StartCoroutine(diviDer(7f));
                D = 0;
                Debug.Log("D after huf = " + D);
            }

            if (K == Random.Range(7, 9)) {

                instance = false;
                Debug.Log("k = " + K);
                StartCoroutine(diviDer(7f));
                K = 0;
                Debug.Log("k after huf = " + K);
            }

            if (L == Random.Range(8, 9)) {

                instance = false;
                Debug.Log("l = " + L);
                StartCoroutine(diviDer(7.5f));
                L = 0;
                Debug.Log("l after huf = " + L);
            }

            if (E == Random.Range(7, 9)) {

                instance = false;
                Debug.Log("e = " + E);
                StartCoroutine(diviDer(7f));
                E = 0;
                Debug.Log("e after huf = " + E);
            }

            if (F == Random.Range(9, 10)) {

                instance = false;
                Debug.Log("f = " + F);
                StartCoroutine(diviDer(7f));
                F = 0;
                Debug.Log("f after huf = " + F);
            }

            if (J == Random.Range(8, 11)) {

                instance = false;
                Debug.Log("j = " + J);
                StartCoroutine(diviDer(7.5f));
                J = 0;
                Debug.Log("j after huf = " + J);
            }
        }


        // These blocks run in order and each one overwrites minTime and maxTime. When several
        // flags are true, the last one wins. For example, nomalSpawn and level04 both true gives
        // level04 timings.
        if (nomalSpawn == true) {

            if (selectOption == 1) {
                minTime = Random.Range(4.5f, 7.5f);
                maxTime = Random.Range(9.5f, 10.5f);
            }

            if (selectOption == 2) {
                minTime = Random.Range(3.0f, 5.5f);
                maxTime = Random.Range(7.5f, 9.2f);
            }

            if (selectOption == 3) {
                minTime = Random.Range(5.0f, 6.5f);
                maxTime = Random.Range(8.5f, 10f);
            }

            if (selectOption == 4) {
                minTime = Random.Range(3f, 5.0f);
                maxTime = Random.Range(5.5f, 7.2f);
            }

            if (selectOption == 5) {
                minTime = Random.Range(4.8f, 6f);
                maxTime = Random.Range(7.8f, 9.5f);
            }

            if (selectOption == 6) {
                minTime = Random.Range(3.5f, 5.5f);
                maxTime = Random.Range(7.5f, 9.0f);
            }


        }

        if (level01 == true) {

            if (selectOption == 1) {
                minTime = Random.Range(3f, 4.0f);
                maxTime = Random.Range(6.5f, 7.5f);
            }



            if (selectOption == 2) {
                minTime = Random.Range(5.0f, 6f);
                maxTime = Random.Range(7.5f, 9f);
            }

            if (selectOption == 3) {
                minTime = Random.Range(3.5f, 3.8f);
                maxTime = Random.Range(5.5f, 6.5f);
            }



            if (selectOption == 4) {
                minTime = Random.Range(4.0f, 6.0f);
                maxTime = Random.Range(6.2f, 7.2f);
            }

            if (selectOption == 5) {
                minTime = Random.Range(3.8f, 4.2f);
                maxTime = Random.Range(5.2f, 5.5f);
            }

            if (selectOption == 6) {
                minTime = Random.Range(4.5f, 5.5f);
                maxTime = Random.Range(6.5f, 7.5f);
            }
        }



        if (level02 == true) {

            if (selectOption == 1) {
                minTime = Random.Range(3.0f, 4.5f);
                maxTime = Random.Range(5.5f, 7.5f);
            }



            if (selectOption == 2) {
                minTime = Random.Range(3.0f, 4.0f);
                maxTime = Random.Range(5.0f, 7.5f);
            }

            if (selectOption == 3) {
                minTime = Random.Range(3.8f, 5.0f);
                maxTime = Random.Range(6.0f, 7.0f);
            }



            if (selectOption == 4) {
                minTime = Random.Range(3.5f, 4.5f);
                maxTime = Random.Range(6.2f, 7.0f);
            }

            if (selectOption == 5) {
                minTime = Random.Range(3.8f, 4.5f);
                maxTime = Random.Range(5.2f, 7.0f);
            }

            if (selectOption == 6) {
                minTime = Random.Range(3.0f, 3.5f);
                maxTime = Random.Range(5.0f, 6.5f);
            }
        }



        if (level03 == true) {

            if (selectOption == 1) {
                minTime = Random.Range(3.0f, 3.5f);
                maxTime = Random.Range(4.5f, 5.0f);
            }



            if (selectOption == 2) {
                minTime = Random.Range(3.0f, 3.5f);
                maxTime = Random.Range(4.8f, 5.0f);
            }

            if (selectOption == 3) {
                minTime = Random.Range(3.0f, 4.0f);
                maxTime = Random.Range(4.5f, 5.5f);
            }



            if (selectOption == 4) {
                minTime = Random.Range(3.0f, 4.0f);
                maxTime = Random.Range(4.8f, 5.5f);
            }

            if (selectOption == 5) {
                minTime = Random.Range(2.8f, 3.5f);
                maxTime = Random.Range(4.5f, 5.5f);
            }

            if (selectOption == 6) {
                minTime = Random.Range(3.0f, 3.5f);
                maxTime = Random.Range(4.5f, 5.5f);
            }
        }

        // The Level 4 ranges are about 1.5–4.5 s, against about 3–10.5 s with no level.
        if (level04 == true) {

            if (selectOption == 1) {
                minTime = Random.Range(2.0f, 2.8f);
                maxTime = Random.Range(3.5f, 4f);
            }



            if (selectOption == 2) {
                minTime = Random.Range(2.0f, 2.5f);
                maxTime = Random.Range(3.2f, 4.0f);
            }

            if (selectOption == 3) {
                minTime = Random.Range(1.8f, 2.8f);
                maxTime = Random.Range(3.5f, 4.0f);
            }



            if (selectOption == 4) {
                minTime = Random.Range(2.0f, 2.8f);
                maxTime = Random.Range(3.5f, 4.5f);
            }

            if (selectOption == 5) {
                minTime = Random.Range(1.8f, 2.5f);
                maxTime = Random.Range(3.0f, 4.0f);
            }

            if (selectOption == 6) {
                minTime = Random.Range(1.5f, 2.5f);
                maxTime = Random.Range(3.5f, 4.5f);
            }
        }

    }
}
