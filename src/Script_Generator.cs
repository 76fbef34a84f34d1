/*
 * Spawns one jar under BASE at this object's position, choosing the prefab from the level kept on
 * the SCRIPT_SCORE object. Start reads the saved tier (LEVEL_GENERATOR) into LEVEL_NUMBER.
 * UPDATE_LEVEL_NUMBER recomputes the tier from LEVEL_GAME, writes it back and saves through
 * SCRIPT_SAVING. MYGENERATOR or PICK_JARS then spawns a jar. Levels 1 to 12 follow a fixed
 * schedule of prefab indices, while later levels draw a random pool for the tier and then a random
 * prefab inside it. PICK_JARS reads LEVEL_NUMBER as last set by Start or UPDATE_LEVEL_NUMBER, so
 * the tier it uses only changes after an update call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A MonoBehaviour, so Start runs once when the object first becomes active, and the public prefab
/// arrays are filled in the inspector.
/// </summary>
public class Script_Generator : MonoBehaviour
{

    GameObject LIBRARY;
    /// <summary>
    /// Holds the Script_Points component that is read for LEVEL_GAME and written for
    /// LEVEL_GENERATOR; each use fetches the component from this object again.
    /// </summary>
    GameObject SCORE;
    /// <summary>
    /// Holds the Script_Saving component that is called after each tier update that goes through
    /// the band ladder.
    /// </summary>
    GameObject SAVING;

    /// <summary>
    /// Tier that selects the random pools once LEVEL_GAME is past 12. It is public, but Start
    /// overwrites any inspector value with LEVEL_GENERATOR, and UPDATE_LEVEL_NUMBER keeps the two
    /// in step.
    /// </summary>
    public int LEVEL_NUMBER;

    /// <summary>
    /// Parent of every spawned jar, so the jars move with it and are removed with it.
    /// </summary>
    public GameObject BASE;

    /// <summary>
    /// Index 0 is the level 1 jar, and levels 2 to 5 draw indices up to 4, so this array needs at
    /// least five prefabs.
    /// </summary>
    [Header("EASY - 1 Ball")]
    public GameObject[] JAR_EASY_1_COLOR;

    /// <summary>
    /// Levels 6 to 8 index this array up to 3, so it needs at least four prefabs; past level 12 it
    /// is also the first pool of tiers 2 and 6.
    /// </summary>
    [Header("MEDIUM - 2 Balls")]
    public GameObject[] JAR_MEDIUM_1_COLOR;
    /// <summary>
    /// Second of the two equally likely pools for tiers 2 and 6; it is not used by levels 1 to 12.
    /// </summary>
    public GameObject[] JAR_MEDIUM_2_COLOR;

    /// <summary>
    /// Levels 9 and 10 index this array up to 2, so it needs at least three prefabs; it is also the
    /// first pool of tiers 3 and 5.
    /// </summary>
    [Header("HARD - 3 Balls")]
    public GameObject[] JAR_HARD_1_COLOR;
    /// <summary>
    /// Second and third pools of tiers 3 and 5, used only past level 12.
    /// </summary>
    public GameObject[] JAR_HARD_2_COLOR;
    public GameObject[] JAR_HARD_3_COLOR;

    /// <summary>
    /// Levels 11 and 12 index this array up to 1, so it needs at least two prefabs; it is also the
    /// first pool of tiers 4 and 7.
    /// </summary>
    [Header("VERY HARD - 4 Balls")]
    public GameObject[] JAR_VERY_HARD_1_COLOR;
    /// <summary>
    /// Second and third pools of tiers 4 and 7, used only past level 12.
    /// </summary>
    public GameObject[] JAR_VERY_HARD_2_COLOR;
    public GameObject[] JAR_VERY_HARD_3_COLOR;

    //ID

    int ID;

    //DIFFICULTY

    int RANDOM_DIFFICULTY;

    //INSTANCES

    GameObject INSTANCES;

    /// <summary>
    /// Index into whichever pool the tiered branch picked. Random.Range with int bounds excludes
    /// the upper bound, so Range(0, Length) stays inside the array. On an empty array Range(0, 0)
    /// returns 0, and the lookup then throws.
    /// </summary>
    int randomID;

    /// <summary>
    /// Finds the scene objects by their fixed names. If SCRIPT_SCORE is missing, Find returns null
    /// and the GetComponent call on SCORE throws.
    /// </summary>
    void Start()
    {
        LIBRARY = GameObject.Find("SCRIPT_LIBRARY");
        SCORE = GameObject.Find("SCRIPT_SCORE");
        SAVING = GameObject.Find("SCRIPT_SAVING");
        // Restores the tier saved in an earlier session, so PICK_JARS can run before any call to
        // UPDATE_LEVEL_NUMBER.
        LEVEL_NUMBER = SCORE.GetComponent<Script_Points>().LEVEL_GENERATOR;
    }

    /// <summary>
    /// Maps LEVEL_GAME to a tier in bands of three levels: 1–3 give 1, 4–6 give 2, 7–9 give 3,
    /// 10–12 give 4, 13–15 give 6 and 16–18 give 7. Above 18, each call steps the tier by one and
    /// wraps, so successive calls give 1, 2, …, 7, 1, 2. Through this method, tier 5 is reached
    /// only by that step.
    /// </summary>
    public void UPDATE_LEVEL_NUMBER()
    {
        // Past level 18, tier 7 or higher wraps back to 1 and is stored without a save (the caller
        // saves), so the ladder below is skipped on that call.
        if (LEVEL_NUMBER >= 7 && SCORE.GetComponent<Script_Points>().LEVEL_GAME > 18)
        {
            // Restarts the cycle; the next call for a level above 18 takes the increment below and
            // gives 2.
            LEVEL_NUMBER = 1;
            SCORE.GetComponent<Script_Points>().LEVEL_GENERATOR = LEVEL_NUMBER;
        }
        else
        {

            // The ladder takes the first band whose upper bound LEVEL_GAME does not exceed, so
            // levels of 0 or below also land in tier 1. For example, level 11 fails the checks for
            // 3, 6 and 9 and stops at 12, which gives tier 4.
            if (SCORE.GetComponent<Script_Points>().LEVEL_GAME <= 3)
            {
                LEVEL_NUMBER = 1;
            }
            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME <= 6)
            {
                LEVEL_NUMBER = 2;
            }
            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME <= 9)
            {
                LEVEL_NUMBER = 3;
            }
            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME <= 12)
            {
                LEVEL_NUMBER = 4;
            }
            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME <= 15)
            {
                // Levels 13 to 15 go straight from tier 4 to tier 6; this ladder never assigns 5.
                LEVEL_NUMBER = 6;
            }
            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME <= 18)
            {
                LEVEL_NUMBER = 7;
            }
            else
            {
                // Example above level 18 when the tier is 4: successive calls give 5, 6 and 7, and
                // the next call takes the wrap branch back to 1.
                LEVEL_NUMBER++;
            }

            // Writes the tier back so that Start can restore it, then saves; only this branch
            // saves.
            SCORE.GetComponent<Script_Points>().LEVEL_GENERATOR = LEVEL_NUMBER;
            SAVING.GetComponent<Script_Saving>().Saving();
        }
    }

    /// <summary>
    /// Spawns exactly one jar when LEVEL_GAME is 1 to 12, or when it is above 12 and the tier is 1
    /// to 7. Other values spawn nothing and leave INSTANCES pointing at the previous jar.
    /// </summary>
    public void PICK_JARS()
    {
        
        // Levels 1 to 12 ignore LEVEL_NUMBER and use a set index range for each level. In this
        // part RANDOM_DIFFICULTY is a prefab index, not a pool number.
        if (SCORE.GetComponent<Script_Points>().LEVEL_GAME <= 12)
        {
            // Level 1 always gets the first easy jar.
            if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 1)
            {
                INSTANCES = Instantiate(JAR_EASY_1_COLOR[0], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }

            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 2)
            {
                // Int Random.Range excludes its maximum, so (0, 2) yields 0 or 1.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(0, 2);
                INSTANCES = Instantiate(JAR_EASY_1_COLOR[RANDOM_DIFFICULTY], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }

            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 3)
            {
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(0, 3);
                INSTANCES = Instantiate(JAR_EASY_1_COLOR[RANDOM_DIFFICULTY], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }

            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 4)
            {
                // Yields 2, 3 or 4, so level 4 never uses index 0 or 1.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(2, 5);
                INSTANCES = Instantiate(JAR_EASY_1_COLOR[RANDOM_DIFFICULTY], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }

            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 5)
            {
                // Yields 3 or 4, the fourth and fifth easy prefabs.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(3, 5);
                INSTANCES = Instantiate(JAR_EASY_1_COLOR[RANDOM_DIFFICULTY], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }

            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 6)
            {
                // Levels 6 to 8 use the medium set with a window of indices that slides up: 0–1,
                // then 1–2, then 1–3.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(0, 2);
                INSTANCES = Instantiate(JAR_MEDIUM_1_COLOR[RANDOM_DIFFICULTY], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }

            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 7)
            {
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(1, 3);
                INSTANCES = Instantiate(JAR_MEDIUM_1_COLOR[RANDOM_DIFFICULTY], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }

            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 8)
            {
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(1, 4);
                INSTANCES = Instantiate(JAR_MEDIUM_1_COLOR[RANDOM_DIFFICULTY], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }

            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 9)
            {
                // Levels 9 and 10 use the hard set with indices 0–1, then 0–2.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(0, 2);
                INSTANCES = Instantiate(JAR_HARD_1_COLOR[RANDOM_DIFFICULTY], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }

            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 10)
            {
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(0, 3);
                INSTANCES = Instantiate(JAR_HARD_1_COLOR[RANDOM_DIFFICULTY], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }

            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 11)
            {
                // Levels 11 and 12 use the very hard set; level 11 draws index 0 or 1.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(0, 2);
                INSTANCES = Instantiate(JAR_VERY_HARD_1_COLOR[RANDOM_DIFFICULTY], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }

            else if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 12)
            {
                // Range(1, 2) can only return 1, so level 12 always gets the second very hard jar.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(1, 2);
                INSTANCES = Instantiate(JAR_VERY_HARD_1_COLOR[RANDOM_DIFFICULTY], transform.position, Quaternion.identity);
                INSTANCES.transform.parent = BASE.transform;
            }
        }
        //RANDOM EASY
        else
        {
            // Past level 12 the tier chooses the pool set. Tier 1 uses the easy set, tiers 2 and 6
            // the two medium pools, tiers 3 and 5 the three hard pools, and tiers 4 and 7 the
            // three very hard pools. One pool is drawn with equal odds, then one prefab from it
            // with equal odds.
            if (LEVEL_NUMBER == 1)
            {
                // Range(1, 2) always returns 1, so this switch has a single case.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(1, 2);

                switch (RANDOM_DIFFICULTY)
                {
                    case 1:
                        if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 1)
                        {
                            INSTANCES = Instantiate(JAR_EASY_1_COLOR[0], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        else
                        {
                            // Example: with five easy prefabs, Range(0, 5) returns 0 to 4, and
                            // that prefab is spawned.
                            randomID = UnityEngine.Random.Range(0, JAR_EASY_1_COLOR.Length);
                            INSTANCES = Instantiate(JAR_EASY_1_COLOR[randomID], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }

                        break;
                }
            }

            else if (LEVEL_NUMBER == 2)
            {
                // Yields 1 or 2, so each medium pool is chosen half the time.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(1, 3);

                switch (RANDOM_DIFFICULTY)
                {
                    case 1:
                        if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 2)
                        {
                            INSTANCES = Instantiate(JAR_MEDIUM_1_COLOR[0], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        else
                        {
                            randomID = UnityEngine.Random.Range(0, JAR_MEDIUM_1_COLOR.Length);
                            INSTANCES = Instantiate(JAR_MEDIUM_1_COLOR[randomID], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        break;

                    case 2:
                        if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 2)
                        {
                            INSTANCES = Instantiate(JAR_MEDIUM_2_COLOR[0], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        else
                        {
                            randomID = UnityEngine.Random.Range(0, JAR_MEDIUM_2_COLOR.Length);
                            INSTANCES = Instantiate(JAR_MEDIUM_2_COLOR[randomID], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        break;
                }

            }

            //RANDOM HARD
            else if (LEVEL_NUMBER == 3)
            {
                // Yields 1, 2 or 3, one value per hard pool. Because the pool is drawn before the
                // prefab, a pool with more prefabs gets no extra weight.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(1, 4);

                switch (RANDOM_DIFFICULTY)
                {
                    case 1:
                        if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 3)
                        {
                            INSTANCES = Instantiate(JAR_HARD_1_COLOR[0], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        else
                        {
                            randomID = UnityEngine.Random.Range(0, JAR_HARD_1_COLOR.Length);
                            INSTANCES = Instantiate(JAR_HARD_1_COLOR[randomID], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        break;

                    case 2:
                        if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 3)
                        {
                            INSTANCES = Instantiate(JAR_HARD_2_COLOR[0], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        else
                        {
                            randomID = UnityEngine.Random.Range(0, JAR_HARD_2_COLOR.Length);
                            INSTANCES = Instantiate(JAR_HARD_2_COLOR[randomID], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        break;

                    case 3:
                        if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 3)
                        {
                            INSTANCES = Instantiate(JAR_HARD_3_COLOR[0], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        else
                        {
                            randomID = UnityEngine.Random.Range(0, JAR_HARD_3_COLOR.Length);
                            INSTANCES = Instantiate(JAR_HARD_3_COLOR[randomID], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        break;
                }
            }

            //RANDOM VERY HARD
            else if (LEVEL_NUMBER == 4)
            {
                // Same draw as tier 3, over the very hard pools.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(1, 4);

                switch (RANDOM_DIFFICULTY)
                {
                    case 1:
                        if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 4)
                        {
                            INSTANCES = Instantiate(JAR_VERY_HARD_1_COLOR[0], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        else
                        {

                            randomID = UnityEngine.Random.Range(0, JAR_VERY_HARD_1_COLOR.Length);
                            INSTANCES = Instantiate(JAR_VERY_HARD_1_COLOR[randomID], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        break;

                    case 2:
                        if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 4)
                        {
                            INSTANCES = Instantiate(JAR_VERY_HARD_2_COLOR[0], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        else
                        {
                            randomID = UnityEngine.Random.Range(0, JAR_VERY_HARD_2_COLOR.Length);
                            INSTANCES = Instantiate(JAR_VERY_HARD_2_COLOR[randomID], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        break;

                    case 3:
                        if (SCORE.GetComponent<Script_Points>().LEVEL_GAME == 4)
                        {
                            INSTANCES = Instantiate(JAR_VERY_HARD_3_COLOR[0], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        else
                        {
                            randomID = UnityEngine.Random.Range(0, JAR_VERY_HARD_3_COLOR.Length);
                            INSTANCES = Instantiate(JAR_VERY_HARD_3_COLOR[randomID], transform.position, Quaternion.identity);
                            INSTANCES.transform.parent = BASE.transform;
                        }
                        break;
                }
            }

            else if (LEVEL_NUMBER == 5)
            {
                // Tiers 5, 6 and 7 draw straight from their pools with no level check; tier 5 uses
                // the hard pools like tier 3.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(1, 4);

                switch (RANDOM_DIFFICULTY)
                {
                    case 1:
                        randomID = UnityEngine.Random.Range(0, JAR_HARD_1_COLOR.Length);
                        INSTANCES = Instantiate(JAR_HARD_1_COLOR[randomID], transform.position, Quaternion.identity);
                        INSTANCES.transform.parent = BASE.transform;
                        break;

                    case 2:
                        randomID = UnityEngine.Random.Range(0, JAR_HARD_2_COLOR.Length);
                        INSTANCES = Instantiate(JAR_HARD_2_COLOR[randomID], transform.position, Quaternion.identity);
                        INSTANCES.transform.parent = BASE.transform;
                        break;

                    case 3:
                        randomID = UnityEngine.Random.Range(0, JAR_HARD_3_COLOR.Length);
                        INSTANCES = Instantiate(JAR_HARD_3_COLOR[randomID], transform.position, Quaternion.identity);
                        INSTANCES.transform.parent = BASE.transform;
                        break;
                }
            }
            else if (LEVEL_NUMBER == 6)
            {
                // Tier 6 uses the two medium pools like tier 2.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(1, 3);

                switch (RANDOM_DIFFICULTY)
                {
                    case 1:
                        randomID = UnityEngine.Random.Range(0, JAR_MEDIUM_1_COLOR.Length);
                        INSTANCES = Instantiate(JAR_MEDIUM_1_COLOR[randomID], transform.position, Quaternion.identity);
                        INSTANCES.transform.parent = BASE.transform;
                        break;

                    case 2:
                        randomID = UnityEngine.Random.Range(0, JAR_MEDIUM_2_COLOR.Length);
                        INSTANCES = Instantiate(JAR_MEDIUM_2_COLOR[randomID], transform.position, Quaternion.identity);
                        INSTANCES.transform.parent = BASE.transform;
                        break;
                }
            }

            else if (LEVEL_NUMBER == 7)
            {
                // Tier 7 uses the three very hard pools like tier 4; above level 18 the next tier
                // update after this one wraps back to 1.
                RANDOM_DIFFICULTY = UnityEngine.Random.Range(1, 4);

                switch (RANDOM_DIFFICULTY)
                {
                    case 1:
                        randomID = UnityEngine.Random.Range(0, JAR_VERY_HARD_1_COLOR.Length);
                        INSTANCES = Instantiate(JAR_VERY_HARD_1_COLOR[randomID], transform.position, Quaternion.identity);
                        INSTANCES.transform.parent = BASE.transform;
                        break;

                    case 2:
                        randomID = UnityEngine.Random.Range(0, JAR_VERY_HARD_2_COLOR.Length);
                        INSTANCES = Instantiate(JAR_VERY_HARD_2_COLOR[randomID], transform.position, Quaternion.identity);
                        INSTANCES.transform.parent = BASE.transform;
                        break;

                    case 3:
                        randomID = UnityEngine.Random.Range(0, JAR_VERY_HARD_3_COLOR.Length);
                        INSTANCES = Instantiate(JAR_VERY_HARD_3_COLOR[randomID], transform.position, Quaternion.identity);
                        INSTANCES.transform.parent = BASE.transform;
                        break;
                }
            }
        }
    }


    /// <summary>
    /// Public entry point that spawns a jar by calling PICK_JARS; it does not update the tier
    /// first.
    /// </summary>
    public void MYGENERATOR()
    {
        PICK_JARS();
    }
}
