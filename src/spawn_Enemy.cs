/*
 * Spawns enemies from this spawner's position after a random delay, and speeds up as
 * DisplayScore.enemyAndDistance passes 1200, 4000, 6000 and 10000. Update starts at most one
 * SpawnObject coroutine at a time, guarded by isSpawning. The delay comes from minTime and
 * maxTime, which the level tables at the end of Update redraw. Each finished spawn bumps the
 * counter pair for selectOption. Update compares those counters against random targets to add
 * rocket spawners, or to pause spawning through canSpawn until a delayed divider appears. With
 * selectOption 5 a spawn tally also schedules boss tanks, and the static flags stopSpawn and
 * startFastSpawn are shared by every spawner.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class spawn_Enemy : MonoBehaviour {

    /// <summary>
    /// Set when Update starts a SpawnObject coroutine and cleared only as that coroutine's last
    /// step, so neither Update trigger can queue a second spawn while one is waiting; startSpawn
    /// does not touch it.
    /// </summary>
    private bool isSpawning;
    /// <summary>
    /// This spawner's delay bounds. Update redraws both values every frame from its active table.
    /// </summary>
    public float minTime = 5f;
    public float maxTime = 15f;
    /// <summary>
    /// Prefabs chosen by index: Update can pick any entry, startSpawn any but the last.
    /// </summary>
    public GameObject[] enemies;
    /// <summary>
    /// Instantiated by tank at the spawner's own position, without the -7 y offset used for regular
    /// enemies.
    /// </summary>
    public GameObject enemyBoss;
    public GameObject divider;
    /// <summary>
    /// Placed 13 units lower and 1 unit back on z whenever an r_ counter matches its drawn target.
    /// </summary>
    public GameObject rocketSpawner;
    /// <summary>
    /// normalSpawn and the level flags choose which delay table Update applies. Each stage branch
    /// clears the earlier level flags and sets its own, while the fallback branch sets normalSpawn
    /// true again on every other frame.
    /// </summary>
    private bool normalSpawn;
    private bool level01;
    private bool level02;
    private bool level03;
    private bool level04;
    /// <summary>
    /// False while a divider is pending; spawns that finish meanwhile instantiate nothing but still
    /// advance every counter.
    /// </summary>
    private bool canSpawn;

    /// <summary>
    /// From 0 to 4. Each threshold branch runs only while stage holds its value, so each stage's
    /// block runs once and the thresholds must be crossed in order.
    /// </summary>
    private int stage;

    /// <summary>
    /// Spawns finished while selectOption is 5. It is never reset, so tanks come only at the five
    /// listed totals and none after 62.
    /// </summary>
    private int count;
    /// <summary>
    /// dividerCount_01 to dividerCount_06 count spawns for selectOption 1 to 6. Reaching a randomly
    /// drawn target schedules a divider and resets the counter.
    /// </summary>
    private int dividerCount_01;
    private int dividerCount_02;
    private int dividerCount_03;
    private int dividerCount_04;
    private int dividerCount_05;
    private int dividerCount_06;

    /// <summary>
    /// r_01 to r_06 count the same spawns as the divider counters but, when matched, add a rocket
    /// spawner instead of pausing spawns. Only the pair for the current selectOption ever grows;
    /// the others stay at 0, and every drawn target is at least 3, so they never match.
    /// </summary>
    private int r_01;
    private int r_02;
    private int r_03;
    private int r_04;
    private int r_05;
    private int r_06;

    /// <summary>
    /// Each instance writes the shared static flags here, so a spawner that starts later sets
    /// stopSpawn back to true and startFastSpawn back to false for all spawners. With stopSpawn
    /// true and stage 0, regular spawning on the normal table begins on the first Update.
    /// </summary>
    void Start () {

        stage = 0;
        normalSpawn = true;
        level01 = false;
        level02 = false;
        level03 = false;
        level04 = false;
        tankSpawn = false;
        stopSpawn = true;
        startFastSpawn = false;

        if (startingSpawn) {
            // Integer Random.Range excludes its upper bound, so this draws from 0 to
            // enemies.Length - 2; with a single prefab the range collapses and 0 is returned.
            var spawnIndex = Random.Range(0, enemies.Length - 1);
            // This opening spawn bypasses isSpawning and canSpawn, so it can overlap the first
            // regular spawn.
            StartCoroutine(startSpawn(spawnIndex, Random.Range(0.1f, 1.5f)));
        }

        canSpawn = true;

    }

    IEnumerator startSpawn(int index, float sec) {
        yield return new WaitForSeconds(sec);
        Instantiate(enemies[index], transform.position + new Vector3(0, -7, 0), transform.rotation);
    }

    /// <summary>
    /// Selects the row of each delay table and the counter pair this spawner uses. A value outside
    /// 1 to 6 leaves minTime and maxTime at their Inspector values and advances no counters.
    /// </summary>
    public int selectOption;
    /// <summary>
    /// While true, Update keeps starting regular random-delay spawns; tank sets it true again after
    /// a boss appears.
    /// </summary>
    public static bool stopSpawn;
    /// <summary>
    /// While true, Update starts spawns with a 0.5 to 2 s delay, but only on frames where the
    /// regular trigger has not already claimed isSpawning.
    /// </summary>
    public static bool startFastSpawn;
    /// <summary>
    /// Per-instance switch for the single early spawn that Start schedules 0.1 to 1.5 s after the
    /// scene begins.
    /// </summary>
    public bool startingSpawn;
    public static bool tankSpawn;

    /// <summary>
    /// The delay is fixed when Update starts this coroutine, so later changes to minTime and
    /// maxTime only affect the next spawn.
    /// </summary>
    IEnumerator SpawnObject(int index, float seconds) {

        yield return new WaitForSeconds(seconds);

        if (canSpawn) {
            Instantiate(enemies[index], transform.position + new Vector3(0, -7f, 0), transform.rotation);
        }

        // The 12th, 25th, 38th, 51st and 62nd spawns each start a boss 3 s later. count also rises
        // when canSpawn suppressed the enemy.
        if (selectOption == 5) {

            count++;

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

        // The log shows the counter's value before this spawn is added.
        if (selectOption == 1) {
            Debug.Log(dividerCount_01);
            dividerCount_01++;
            r_01++;
        }

        if (selectOption == 2) {
            Debug.Log(dividerCount_02);
            dividerCount_02++;
            r_02++;
        }

        if (selectOption == 3) {
            Debug.Log(dividerCount_03);
            dividerCount_03++;
            r_03++;
        }

        if (selectOption == 4) {
            Debug.Log(dividerCount_04);
            dividerCount_04++;
            r_04++;
        }

        if (selectOption == 5) {
            Debug.Log(dividerCount_05);
            dividerCount_05++;
            r_05++;
        }

        if (selectOption == 6) {
            Debug.Log(dividerCount_06);
            dividerCount_06++;
            r_06++;
        }

        // Only this line reopens Update's spawn triggers; if the coroutine is stopped before
        // reaching it, this spawner schedules no further regular spawns.
        isSpawning = false;

    }

    /// <summary>
    /// After the wait, spawns the boss and then sets the shared stopSpawn flag, which lets regular
    /// spawning go on for every spawner.
    /// </summary>
    IEnumerator tank(float sec) {

        yield return new WaitForSeconds(sec);
        Instantiate(enemyBoss, transform.position, transform.rotation);
        stopSpawn = true;
    }

    /// <summary>
    /// Spawns the divider 0.5 units further on z and reopens spawning. With several dividers
    /// pending, the first to finish sets canSpawn true while the others are still waiting.
    /// </summary>
    IEnumerator spawnDivider(float sec) {

        yield return new WaitForSeconds(sec);
        Instantiate(divider, transform.position + new Vector3(0, 0, 0.5f), transform.rotation);
        canSpawn = true;
    }

    void Update() {

        // Both triggers check isSpawning and the first one sets it, so at most one spawn starts
        // per frame and the regular trigger takes precedence over the fast one.
        if (stopSpawn && !isSpawning) {

            isSpawning = true;
            // Integer Random.Range excludes the upper bound, so every index from 0 to
            // enemies.Length - 1 can come up.
            var spawnIndex = Random.Range(0, enemies.Length);
            // Float Random.Range includes both bounds. minTime and maxTime here are the values
            // drawn at the end of the previous Update, because the tables run below; for example,
            // 2.4 and 3.8 give a wait between 2.4 and 3.8 s.
            StartCoroutine(SpawnObject(spawnIndex, Random.Range(minTime, maxTime)));

        }

        if (startFastSpawn && !isSpawning) {
            isSpawning = true;
            var spawnIndex = Random.Range(0, enemies.Length);
            // The fast delay ignores the level tables entirely.
            StartCoroutine(SpawnObject(spawnIndex, Random.Range(0.5f, 2.0f)));
        }

        //LEVEL 01
        if (DisplayScore.enemyAndDistance >= 1200 && stage == 0) {
            // At most one branch of this chain runs per frame. A threshold branch fires only on
            // the frame that stage advances, and every other frame falls through to the final
            // branch. The final branch's rocket and divider checks therefore run almost all the
            // time, while each stage branch's checks get a single frame. If the score has passed
            // several thresholds at once, stage climbs one step per frame.
            stage++;
            normalSpawn = false;
            level01 = true;

            // Targets are redrawn at every check. Random.Range(6, 8) gives 6 or 7, so r_01 at 6 or
            // 7 matches on this frame with even odds, while Random.Range(5, 6) always gives 5, an
            // exact threshold.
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

            // Each divider match pauses spawning via canSpawn and adds a divider 7 s or 7.5 s
            // later. Several matches in one frame start several dividers.
            if (dividerCount_03 == Random.Range(6, 9)) {

                canSpawn = false;
                StartCoroutine(spawnDivider(7f));
                dividerCount_03 = 0;
            }

            if (dividerCount_01 == Random.Range(7, 8)) {

                canSpawn = false;
                StartCoroutine(spawnDivider(7f));
                dividerCount_01 = 0;
            }

            if (dividerCount_02 == Random.Range(7, 9)) {

                canSpawn = false;
                StartCoroutine(spawnDivider(7.5f));
                dividerCount_02 = 0;
            }

            if (dividerCount_04 == Random.Range(6, 8)) {

                canSpawn = false;
                StartCoroutine(spawnDivider(7f));
                dividerCount_04 = 0;
            }

            if (dividerCount_05 == Random.Range(8, 10)) {

                canSpawn = false;
                StartCoroutine(spawnDivider(7f));
                dividerCount_05 = 0;
            }

            if (dividerCount_06 == Random.Range(7, 9)) {

                canSpawn = false;
                StartCoroutine(spawnDivider(7.5f));
                dividerCount_06 = 0;
            }


        } else if (DisplayScore.enemyAndDistance >= 4000 && stage == 1) {
            // Needs stage == 1, so stage 2 is skipped until stage 1 has run, even if the score
            // already exceeds 4000.
            stage++;
            // Logs the value that the fallback branch left, normally true, before this branch
            // clears it.
            Debug.Log("norma spawn  is = " + normalSpawn);
            normalSpawn = false;
            level01 = false;
            level02 = true;


            // These are stage 2's own targets, checked only on its transition frame. For example,
            // r_02 must equal 5 or 6 here instead of the fallback's fixed 8.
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

            if (dividerCount_03 == Random.Range(6, 9)) {
                canSpawn = false;
                // The two logs bracket the reset, printing the matched count and then 0.
                Debug.Log("D = " + dividerCount_03);
                StartCoroutine(spawnDivider(7f));
                dividerCount_03 = 0;
                Debug.Log("D after huf = " + dividerCount_03);
            }

            if (dividerCount_01 == Random.Range(6, 8)) {

                canSpawn = false;
                Debug.Log("k = " + dividerCount_01);
                StartCoroutine(spawnDivider(7f));
                dividerCount_01 = 0;
                Debug.Log("k after huf = " + dividerCount_01);
            }

            if (dividerCount_02 == Random.Range(6, 9)) {

                canSpawn = false;
                Debug.Log("l = " + dividerCount_02);
                StartCoroutine(spawnDivider(7.5f));
                dividerCount_02 = 0;
                Debug.Log("l after huf = " + dividerCount_02);
            }

            if (dividerCount_04 == Random.Range(5, 8)) {

                canSpawn = false;
                Debug.Log("e = " + dividerCount_04);
                StartCoroutine(spawnDivider(7f));
                dividerCount_04 = 0;
                Debug.Log("e after huf = " + dividerCount_04);
            }

            if (dividerCount_05 == Random.Range(7, 9)) {

                canSpawn = false;
                Debug.Log("f = " + dividerCount_05);
                StartCoroutine(spawnDivider(7f));
                dividerCount_05 = 0;
                Debug.Log("f after huf = " + dividerCount_05);
            }

            if (dividerCount_06 == Random.Range(5, 7)) {

                canSpawn = false;
                Debug.Log("j = " + dividerCount_06);
                StartCoroutine(spawnDivider(7.5f));
                dividerCount_06 = 0;
                Debug.Log("j after huf = " + dividerCount_06);
            }


        } else if (DisplayScore.enemyAndDistance >= 6000 && stage == 2) {
            // Clears both earlier level flags, so from here only level03 overrides the normal
            // delay row.
            stage++;
            normalSpawn = false;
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



            // Random.Range(4, 9) draws 4 through 8, the widest divider window; a counter at 4
            // matches on this frame with a chance of 1 in 5.
            if (dividerCount_03 == Random.Range(4, 9)) {

                canSpawn = false;
                Debug.Log("D = " + dividerCount_03);
                StartCoroutine(spawnDivider(7f));
                dividerCount_03 = 0;
                Debug.Log("D after huf = " + dividerCount_03);
            }

            if (dividerCount_01 == Random.Range(6, 8)) {

                canSpawn = false;
                Debug.Log("k = " + dividerCount_01);
                StartCoroutine(spawnDivider(7f));
                dividerCount_01 = 0;
                Debug.Log("k after huf = " + dividerCount_01);
            }

            if (dividerCount_02 == Random.Range(5, 8)) {

                canSpawn = false;
                Debug.Log("l = " + dividerCount_02);
                StartCoroutine(spawnDivider(7.5f));
                dividerCount_02 = 0;
                Debug.Log("l after huf = " + dividerCount_02);
            }

            if (dividerCount_04 == Random.Range(7, 10)) {

                canSpawn = false;
                Debug.Log("e = " + dividerCount_04);
                StartCoroutine(spawnDivider(7f));
                dividerCount_04 = 0;
                Debug.Log("e after huf = " + dividerCount_04);
            }

            if (dividerCount_05 == Random.Range(5, 7)) {

                canSpawn = false;
                Debug.Log("f = " + dividerCount_05);
                StartCoroutine(spawnDivider(7f));
                dividerCount_05 = 0;
                Debug.Log("f after huf = " + dividerCount_05);
            }

            if (dividerCount_06 == Random.Range(6, 8)) {

                canSpawn = false;
                Debug.Log("j = " + dividerCount_06);
                StartCoroutine(spawnDivider(7.5f));
                dividerCount_06 = 0;
                Debug.Log("j after huf = " + dividerCount_06);
            }



        } else if (DisplayScore.enemyAndDistance >= 10000 && stage == 3) {
            // stage becomes 4 and no branch tests that value, so from here on only the fallback
            // branch runs while level04 stays set.
            stage++;
            normalSpawn = false;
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

            // Stage 4 windows are the lowest, 3 or 4 for options 3, 5 and 6, so a counter already
            // at 3 or 4 on this frame has an even chance of triggering a divider.
            if (dividerCount_03 == Random.Range(3, 5)) {

                canSpawn = false;
                Debug.Log("D = " + dividerCount_03);
                StartCoroutine(spawnDivider(7f));
                dividerCount_03 = 0;
                Debug.Log("D after huf = " + dividerCount_03);
            }

            if (dividerCount_01 == Random.Range(4, 6)) {

                canSpawn = false;
                Debug.Log("k = " + dividerCount_01);
                StartCoroutine(spawnDivider(7f));
                dividerCount_01 = 0;
                Debug.Log("k after huf = " + dividerCount_01);
            }

            if (dividerCount_02 == Random.Range(4, 7)) {

                canSpawn = false;
                Debug.Log("l = " + dividerCount_02);
                StartCoroutine(spawnDivider(7.5f));
                dividerCount_02 = 0;
                Debug.Log("l after huf = " + dividerCount_02);
            }

            if (dividerCount_04 == Random.Range(3, 6)) {

                canSpawn = false;
                Debug.Log("e = " + dividerCount_04);
                StartCoroutine(spawnDivider(7f));
                dividerCount_04 = 0;
                Debug.Log("e after huf = " + dividerCount_04);
            }

            if (dividerCount_05 == Random.Range(3, 5)) {

                canSpawn = false;
                Debug.Log("f = " + dividerCount_05);
                StartCoroutine(spawnDivider(7f));
                dividerCount_05 = 0;
                Debug.Log("f after huf = " + dividerCount_05);
            }

            if (dividerCount_06 == Random.Range(3, 5)) {

                canSpawn = false;
                Debug.Log("j = " + dividerCount_06);
                StartCoroutine(spawnDivider(7.5f));
                dividerCount_06 = 0;
                Debug.Log("j after huf = " + dividerCount_06);
            }

        } else {
            //Level none
            normalSpawn = true;

            // This branch runs on every frame that no threshold branch claims, both before 1200
            // and between stages. It sets normalSpawn back to true but leaves the level flags
            // alone, so a later table still overrides the normal one.
            if(r_05 == Random.Range(6, 9)) {
                Instantiate(rocketSpawner, transform.position + new Vector3(0, -13, -1), transform.rotation);
                r_05 = 0;
            }

            // Random.Range(8, 9) is always 8, so r_02 adds a rocket spawner on the first frame it
            // reads 8 and then restarts from 0.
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



            // Because this check repeats every frame, a counter inside its window is soon matched.
            // For example, dividerCount_03 at 5 against targets 5, 6 or 7 matches on any given
            // frame with a chance of 1 in 3.
            if (dividerCount_03 == Random.Range(5, 8)) {

                canSpawn = false;
                Debug.Log("D = " + dividerCount_03);
                StartCoroutine(spawnDivider(7f));
                dividerCount_03 = 0;
                Debug.Log("D after huf = " + dividerCount_03);
            }

            if (dividerCount_01 == Random.Range(7, 9)) {

                canSpawn = false;
                Debug.Log("k = " + dividerCount_01);
                StartCoroutine(spawnDivider(7f));
                dividerCount_01 = 0;
                Debug.Log("k after huf = " + dividerCount_01);
            }

            if (dividerCount_02 == Random.Range(8, 9)) {

                canSpawn = false;
                Debug.Log("l = " + dividerCount_02);
                StartCoroutine(spawnDivider(7.5f));
                dividerCount_02 = 0;
                Debug.Log("l after huf = " + dividerCount_02);
            }

            if (dividerCount_04 == Random.Range(7, 9)) {

                canSpawn = false;
                Debug.Log("e = " + dividerCount_04);
                StartCoroutine(spawnDivider(7f));
                dividerCount_04 = 0;
                Debug.Log("e after huf = " + dividerCount_04);
            }

            // Random.Range(9, 10) always yields 9, so option 5 gets a divider right after its
            // ninth counted spawn.
            if (dividerCount_05 == Random.Range(9, 10)) {

                canSpawn = false;
                Debug.Log("f = " + dividerCount_05);
                StartCoroutine(spawnDivider(7f));
                dividerCount_05 = 0;
                Debug.Log("f after huf = " + dividerCount_05);
            }

            if (dividerCount_06 == Random.Range(8, 11)) {

                canSpawn = false;
                Debug.Log("j = " + dividerCount_06);
                StartCoroutine(spawnDivider(7.5f));
                dividerCount_06 = 0;
                Debug.Log("j after huf = " + dividerCount_06);
            }
        }


        // These blocks run in order and each one overwrites minTime and maxTime. When several
        // flags are true, the last one wins. For example, normalSpawn and level04 both true gives
        // level04 timings.
        if (normalSpawn == true) {

            if (selectOption == 1) {
                // For option 1 before 1200, a frame drawing minTime 6 and maxTime 10 makes the
                // next regular spawn wait between 6 and 10 s.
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

        // level01 is true from the 1200 branch until the 4000 branch clears it, so it replaces the
        // normal row on every frame in that span.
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



        // Active from the 4000 branch until the 6000 branch. For example, option 6 draws minTime
        // from 3.0 to 3.5 and maxTime from 5.0 to 6.5, so waits fall between 3.0 and 6.5 s.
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



        // Every maxTime in this table is at most 5.5, so between 6000 and 10000 no regular wait is
        // longer than 5.5 s.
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

        // level04 is never cleared once set, so these shortest rows apply for the rest of the
        // spawner's life; option 6 can wait as little as 1.5 s.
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
