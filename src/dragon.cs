/*
 * Drives a boss that, once cloned into the scene, rises into place, sweeps left and right, and
 * drops falling missile patterns that unlock as main.totalBoss grows. It dies when the shared
 * main.dragonDamage reaches its scaled energy. Most of its state lives in static fields of main,
 * so entry progress, boss mode and the kill count carry over from one boss copy to the next. Hits
 * arrive through OnTriggerEnter2D, which adds to main.dragonDamage, and FixedUpdate checks that
 * total every step. On death it resets boss mode, advances saved planet progress when totalBoss /
 * 6 passes it, swaps backgrounds, shows an alert and clears missile clones.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class dragon : MonoBehaviour
{

    /// <summary>
    /// Missile templates. missile_1, missile_2 and missile_5 each feed several patterns below, and
    /// each pattern sets its own size and mover.
    /// </summary>
    public GameObject missile_1;
    public GameObject missile_2;
    public GameObject missile_3;
    public GameObject missile_4;
    public GameObject missile_5;
    public GameObject kiteMissileObj;
    public GameObject realKite;
    public GameObject Kite;
    public AudioSource victory;
    public Canvas pause;
    /// <summary>
    /// Set to 1 when a boss dies; nothing in this class sets it back to 0.
    /// </summary>
    public static int bossDead = 0;
    /// <summary>
    /// Per-pattern step counters. Each rises by one every fixed step, in boss mode or not, and
    /// resets to 0 when its pattern fires.
    /// </summary>
    private int m1_makeTime = 0;
    private int m2_makeTime = 0;
    private int m3_makeTime = 0;
    private int m4_makeTime = 0;
    private int m5_makeTime = 0;
    private int m6_makeTime = 0;
    private int m7_makeTime = 0;
    private int m8_makeTime = 0;
    private int m9_makeTime = 0;
    private int m10_makeTime = 0;
    private int m11_makeTime = 0;
    // Static, as each boss is a new copy: the ending opens once.
    private static bool lastSceneOn = false;
    /// <summary>
    /// Current sweep direction, flipped when the clamp pins x at an edge.
    /// </summary>
    private Vector2 move = Vector2.left;
    /// <summary>
    /// Base health per boss level. The kill threshold is Energy times (totalBoss + 1), so the first
    /// boss dies at 30 damage and the second at 60.
    /// </summary>
    private float Energy = 30f;
    public Image newPlanetAlert;
    public GameObject BossDamageParticle;

    /// <summary>
    /// Runs once per physics step, so every counter and threshold below counts fixed steps, not
    /// seconds.
    /// </summary>
    void FixedUpdate()
    {
        // Only clones act, so the template object in the scene stays idle and never fires or dies.
        if (gameObject.name.Contains("(Clone)"))
        {

            // Entry phase: the shared main.drangonReady counter climbs by one per step while the
            // boss rises, and at 200 boss mode turns on and firing starts. Death resets it to 1,
            // so the next boss rises for 199 steps.
            if (main.drangonReady < 200)
            {
                transform.Translate(Vector2.up * Time.deltaTime * 2);
                main.drangonReady++;
            }
            else
            {
                main.bossModeOn = 1;
            }

            // Random extra speed, so each step's sweep distance varies from about 0.05 to 0.1
            // units before time scale.
            float Moverand = UnityEngine.Random.Range(0.0001f, 0.05f);

            /* 2017-09-02 보스몹 이동시에 특정구간에만 움직이도록 */
            if (this.transform.localPosition.x.Equals(-1.4f))
            {
                // The exact float compare works because the clamp below stores x as exactly -1.4f
                // or 1.4f at an edge, so reaching an edge reverses direction on the next step.
                move = Vector2.right;
            }
            else if (this.transform.localPosition.x.Equals(1.4f))
            {
                move = Vector2.left;
            }

            // Distance is scaled by Time.timeScale, not delta time. With a random part of 0.02 and
            // time scale 1, the boss moves 0.07 units per step; a time scale of 0 stops it.
            this.transform.Translate(move * Time.timeScale * (0.05f + (Moverand)));
            // The clamp keeps x within [-1.4, 1.4]; y stays where the entry phase left it.
            this.transform.localPosition = new Vector2(
                Mathf.Clamp(transform.localPosition.x, -1.4f, 1.4f),
                transform.localPosition.y);


            // Pattern gates: pattern 1 always fires in boss mode, and patterns 2 through 11 unlock
            // at totalBoss 1, 3, 5, 7, 9, 11, 13, 15, 17 and 21.
            if (main.bossModeOn.Equals(1))
            {
                // The test > 15, the reset to 0 and the later increment together give one volley
                // every 16 steps. Likewise, each threshold N below means one volley every N + 1
                // steps.
                if (m1_makeTime > 15)
                {
                    // Spawn x is the boss x plus a random offset in [-3, 3]; y is the boss y.
                    GameObject missile_1_cpy = Instantiate(missile_1, new Vector2(
                        this.gameObject.transform.localPosition.x + UnityEngine.Random.Range(-3f, 3f)
                        , this.gameObject.transform.localPosition.y), Quaternion.identity);
                    m1_makeTime = 0;
                    missile_1_cpy.transform.localScale = new Vector3(0.15f, 0.15f, 1);
                    // The mover runs as a coroutine on this component, so it stops when the boss
                    // is destroyed.
                    StartCoroutine(missile1Move(missile_1_cpy));

                    // Each pattern-1 volley also spawns a kiteMissileObj at realKite's world
                    // position, parents it under Kite and plays its sound.
                    GameObject copyRealKite = Instantiate(kiteMissileObj, new Vector2(
    realKite.transform.position.x
    , realKite.transform.position.y), Quaternion.identity);
                    copyRealKite.transform.SetParent(Kite.transform);
                    copyRealKite.transform.localScale = new Vector3(0.4f, 0.4f, 1);
                    copyRealKite.GetComponent<AudioSource>().Play();
                }

                if (m2_makeTime > 30 && main.totalBoss > 0)
                {
                    // Patterns that use missile_2 or missile_4 spawn rotated 90 degrees about z.
                    GameObject missile_2_cpy = Instantiate(missile_2, new Vector2(
                        this.gameObject.transform.localPosition.x + UnityEngine.Random.Range(-3f, 3f)
                        , this.gameObject.transform.localPosition.y), Quaternion.Euler(0, 0, 90));
                    m2_makeTime = 0;
                    missile_2_cpy.transform.localScale = new Vector3(0.4f, 0.4f, 1);
                    StartCoroutine(missile2Move(missile_2_cpy));
                }

                // Pattern 3 spawns straight under the boss with no random offset. It uses
                // missile1Move, whose fall speeds up more slowly than missile2Move's.
                if (m3_makeTime > 40 && main.totalBoss > 2)
                {
                    GameObject missile_3_cpy = Instantiate(missile_3, new Vector2(
                        this.gameObject.transform.localPosition.x
                        , this.gameObject.transform.localPosition.y), Quaternion.identity);
                    m3_makeTime = 0;
                    missile_3_cpy.transform.localScale = new Vector3(0.3f, 0.3f, 1);
                    StartCoroutine(missile1Move(missile_3_cpy));
                }


                if (m4_makeTime > 50 && main.totalBoss > 4)
                {
                    GameObject missile_1_cpy = Instantiate(missile_4, new Vector2(
                        this.gameObject.transform.localPosition.x + UnityEngine.Random.Range(-3f, 3f)
                        , this.gameObject.transform.localPosition.y), Quaternion.Euler(0, 0, 90));
                    m4_makeTime = 0;
                    missile_1_cpy.transform.localScale = new Vector3(0.3f, 0.3f, 1);
                    StartCoroutine(missile1Move(missile_1_cpy));
                }


                if (m5_makeTime > 60 && main.totalBoss > 6)
                {
                    GameObject missile_1_cpy = Instantiate(missile_5, new Vector2(
                        this.gameObject.transform.localPosition.x
                        , this.gameObject.transform.localPosition.y), Quaternion.identity);
                    m5_makeTime = 0;
                    missile_1_cpy.transform.localScale = new Vector3(0.3f, 0.3f, 1);
                    StartCoroutine(missile1Move(missile_1_cpy));
                }


                if (m6_makeTime > 20 && main.totalBoss > 8)
                {
                    GameObject missile_1_cpy = Instantiate(missile_1, new Vector2(
                        this.gameObject.transform.localPosition.x + UnityEngine.Random.Range(-3f, 3f)
                        , this.gameObject.transform.localPosition.y), Quaternion.identity);
                    m6_makeTime = 0;
                    missile_1_cpy.transform.localScale = new Vector3(0.15f, 0.15f, 1);
                    StartCoroutine(missile1Move(missile_1_cpy));
                }

                if (m7_makeTime > 50 && main.totalBoss > 10)
                {
                    GameObject missile_1_cpy = Instantiate(missile_2, new Vector2(
                        this.gameObject.transform.localPosition.x + UnityEngine.Random.Range(-3f, 3f)
                        , this.gameObject.transform.localPosition.y), Quaternion.Euler(0, 0, 90));
                    m7_makeTime = 0;
                    missile_1_cpy.transform.localScale = new Vector3(0.4f, 0.4f, 1);
                    StartCoroutine(missile2Move(missile_1_cpy));
                }

                if (m8_makeTime > 25 && main.totalBoss > 12)
                {
                    GameObject missile_1_cpy = Instantiate(missile_1, new Vector2(
                        this.gameObject.transform.localPosition.x + UnityEngine.Random.Range(-3f, 3f)
                        , this.gameObject.transform.localPosition.y), Quaternion.identity);
                    m8_makeTime = 0;
                    missile_1_cpy.transform.localScale = new Vector3(0.15f, 0.15f, 1);
                    StartCoroutine(missile1Move(missile_1_cpy));
                }


                if (m9_makeTime > 35 && main.totalBoss > 14)
                {
                    GameObject missile_1_cpy = Instantiate(missile_2, new Vector2(
                        this.gameObject.transform.localPosition.x + UnityEngine.Random.Range(-3f, 3f)
                        , this.gameObject.transform.localPosition.y), Quaternion.Euler(0, 0, 90));
                    m9_makeTime = 0;
                    missile_1_cpy.transform.localScale = new Vector3(0.4f, 0.4f, 1);
                    StartCoroutine(missile2Move(missile_1_cpy));
                }


                /* 보스몹 */
                float m10_term = 1000 / (main.totalBoss + 1);
                // The term is computed by integer division before it is stored as a float. At
                // totalBoss 17 it is 1000 / 18 = 55, and at 24 it is 40, so this pattern fires
                // faster with every kill.
                if (m10_makeTime > m10_term && main.totalBoss > 16)
                {

                    GameObject missile_1_cpy = Instantiate(missile_1, new Vector2(
                        this.gameObject.transform.localPosition.x + UnityEngine.Random.Range(-3f, 3f)
                        , this.gameObject.transform.localPosition.y), Quaternion.identity);
                    m10_makeTime = 0;
                    missile_1_cpy.transform.localScale = new Vector3(0.15f, 0.15f, 1);
                    StartCoroutine(missile1Move(missile_1_cpy));

                }


                if (m11_makeTime > 80 && main.totalBoss > 20)
                {
                    GameObject missile_1_cpy = Instantiate(missile_5, new Vector2(
                        this.gameObject.transform.localPosition.x
                        , this.gameObject.transform.localPosition.y), Quaternion.identity);

                    m11_makeTime = 0;
                    missile_1_cpy.transform.localScale = new Vector3(0.3f, 0.3f, 1);
                    StartCoroutine(missile1Move(missile_1_cpy));
                }
            }

            // Counters advance after the checks, including during entry, so patterns whose
            // counters already passed their thresholds fire on the first boss-mode step.
            m1_makeTime++;
            m2_makeTime++;
            m3_makeTime++;
            m4_makeTime++;
            m5_makeTime++;
            m6_makeTime++;
            m7_makeTime++;
            m8_makeTime++;
            m9_makeTime++;
            m10_makeTime++;
            m11_makeTime++;


            //체력 다 차면 - 보스몹이 죽어
            if (Energy * (main.totalBoss + 1) <= main.dragonDamage)
            {

                // Death test: with totalBoss 2 the boss dies once main.dragonDamage reaches 30 * 3
                // = 90. Destroy takes effect at the end of the frame, so the rest of this block
                // still runs.
                Destroy(this.gameObject);
                // Missiles are gathered now and destroyed after the rewards. Only clones are
                // removed, so template objects with the same tag survive.
                GameObject[] missile = GameObject.FindGameObjectsWithTag("missile");
                main.bossModeOn = 0;
                main.makeBoss = 0;
                main.drangonReady = 1;
                // totalBoss rises before the map check, so this kill counts toward both the planet
                // index and the next boss's energy.
                main.totalBoss++;


                //maps
                int mapChg = main.totalBoss / 6;
                //태양계갯수보다 높아졌으면
                if (PlayerPrefs.GetInt("planet") < mapChg)
                {
                    // The planet index is totalBoss / 6 in integer math, so the 12th kill gives 2,
                    // and it is applied only when it exceeds the saved "planet" value. The first
                    // time the index passes 8 (totalBoss 54 or more), the game pauses, shows the
                    // pause canvas, loads the "test" scene on top and saves planet 0 instead.
                    // Later kills save the raw index, because the static lastSceneOn stays true.
                    if (mapChg > 8 && lastSceneOn.Equals(false))
                    {
                        Time.timeScale = 0;
                        pause.enabled = true;
                        lastSceneOn = true;
                        UnityEngine.SceneManagement.SceneManager.LoadScene("test", UnityEngine.SceneManagement.LoadSceneMode.Additive);
                        mapChg = 0;
                    }
                    PlayerPrefs.SetInt("planet", mapChg);

                    //bgCloud 변경 2017-05-04
                    GameObject[] bgNewList = UnityEngine.GameObject.FindGameObjectsWithTag("bgNew");
                    GameObject bgList = UnityEngine.GameObject.FindGameObjectWithTag("bg");
                    // Each object tagged bgNew is duplicated in place. The copy takes the sprite
                    // of the bg object's child named after the planet index, such as child "2" for
                    // index 2.
                    for (int i = 0; i < bgNewList.Length; i++)
                    {
                        GameObject bgNewCpy = Instantiate(bgNewList[i], bgNewList[i].transform.position, bgNewList[i].transform.rotation);
                        bgNewCpy.GetComponent<SpriteRenderer>().sprite = bgList.transform.Find(mapChg.ToString()).GetComponent<SpriteRenderer>().sprite;
                    }
                    //end of bgCloud

                    newPlanetAlert.transform.Find("ment").GetComponent<Text>().text = language.Lang[123] + " - " + language.Lang[(111 + mapChg)];
                    // The alert's text joins language.Lang[123] with an entry offset by the planet
                    // index. Its image comes from the planet-tagged object's child with the same
                    // name as the index.
                    newPlanetAlert.transform.Find("item").GetComponent<Image>().sprite = GameObject.FindGameObjectWithTag("planet").transform.Find(mapChg.ToString()).GetComponent<Image>().sprite;
                    // The coroutine runs on newPlanetAlert, an Image and therefore a
                    // MonoBehaviour, because this object is being destroyed and would stop any
                    // coroutine of its own.
                    newPlanetAlert.StartCoroutine(questAlertOn());
                }


                // The victory sound plays only while main.energy is positive and main.startGameOn
                // is 1.
                if (main.energy > 0 && main.startGameOn.Equals(1))
                {
                    victory.Play();
                }

                bossDead = 1;


                for (int i = 0; i < missile.Length; i++)
                {
                    if (missile[i].name.Contains("(Clone)"))
                    {
                        Destroy(missile[i]);
                    }
                }



                // This logs after SetInt, so when the planet advanced, the "prev planet" value
                // printed is already the new saved one.
                Debug.Log("Total Boss : " + main.totalBoss + "New planet : " + mapChg + " , prev planet " + PlayerPrefs.GetInt("planet"));
            }
        }

    }


    /// <summary>
    /// Grows the alert from scale 0 toward 1 by 0.1 per frame, over about ten frames, holds it for
    /// two scaled seconds, then hides it with scale 0.
    /// </summary>
    private IEnumerator questAlertOn()
    {
        for (float i = 0; i <= 1; i += 0.1f)
        {
            newPlanetAlert.rectTransform.localScale = new Vector3(i, i, 1);
            yield return null;
        }

        yield return new WaitForSeconds(2f);
        newPlanetAlert.transform.localScale = new Vector3(0, 0, 1);
    }


    /// <summary>
    /// Moves the missile down by t every frame while t grows by deltaTime / 5, so the fall
    /// accelerates: after one second t is about 0.2, so it drops about 0.2 units per frame. The
    /// loop ends when t reaches 20, and z is forced to 1. Unity's == treats a destroyed missile as
    /// null, so a missile removed elsewhere is no longer moved.
    /// </summary>
    private IEnumerator missile1Move(GameObject missile_1_cpy)
    {
        for (float t = 0f; t < 20f;)
        {
            t += Time.deltaTime / 5;
            if (!(missile_1_cpy == null))
            {
                missile_1_cpy.transform.position = new Vector3(missile_1_cpy.transform.position.x
                , missile_1_cpy.transform.position.y - t, 1f);
                yield return null;
            }

        }
    }

    /// <summary>
    /// Same fall as missile1Move, but t grows by deltaTime / 3, so the missile speeds up 5/3 times
    /// as fast.
    /// </summary>
    private IEnumerator missile2Move(GameObject missile_1_cpy)
    {
        for (float t = 0f; t < 20f;)
        {
            t += Time.deltaTime / 3;
            if (!(missile_1_cpy == null))
            {
                missile_1_cpy.transform.position = new Vector3(missile_1_cpy.transform.position.x
                , missile_1_cpy.transform.position.y - t, 1f);
                yield return null;
            }

        }
    }

    private IEnumerator missile3Move(GameObject missile_1_cpy)
    {
        for (float t = 0f; t < 20f;)
        {
            t += Time.deltaTime / 6;
            if (!(missile_1_cpy == null))
            {
                missile_1_cpy.transform.position = new Vector3(missile_1_cpy.transform.position.x
                , missile_1_cpy.transform.position.y - t, 1f);
                missile_1_cpy.transform.rotation = Quaternion.Euler(0, 0, t * 30);
                yield return null;
            }

        }
    }

    private IEnumerator missile4Move(GameObject missile_1_cpy)
    {
        for (float t = 0f; t < 20f;)
        {
            t += Time.deltaTime / 7;
            if (!(missile_1_cpy == null))
            {
                missile_1_cpy.transform.position = new Vector3(missile_1_cpy.transform.position.x
                , missile_1_cpy.transform.position.y - t, 1f);
                yield return null;
            }

        }
    }

    private IEnumerator missile5Move(GameObject missile_1_cpy)
    {
        for (float t = 0f; t < 20f;)
        {
            t += Time.deltaTime / 10;
            if (!(missile_1_cpy == null))
            {
                missile_1_cpy.transform.position = new Vector3(missile_1_cpy.transform.position.x
                , missile_1_cpy.transform.position.y - t, 1f);

                missile_1_cpy.transform.rotation = Quaternion.Euler(0, 0, t * 30);
                yield return null;
            }

        }
    }

    /// <summary>
    /// Only colliders tagged "myMissle" count, and the damage depends on the clone name. With a
    /// saved attackPlus of 2, kiteMissile1 adds 3 to main.dragonDamage and kiteMissile2 adds 6.
    /// Other names with that tag do nothing.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("myMissle"))
        {
            /* KiteMissile1,3 - 공격력 1 */
            if (col.gameObject.name.Equals("kiteMissile1(Clone)"))
            {
                main.dragonDamage += (1+PlayerPrefs.GetInt("attackPlus"));
                GetComponent<AudioSource>().Play();

                // A hit particle is spawned at the missile's position, parented under Kite at
                // scale 0.7 and removed by BossDmgDestroy; the missile itself is destroyed.
                GameObject copyBossDmg = Instantiate(BossDamageParticle, new Vector3(col.transform.position.x,
                    col.transform.position.y, 0), Quaternion.identity);
                copyBossDmg.transform.SetParent(Kite.transform);
                copyBossDmg.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

                StartCoroutine(BossDmgDestroy(copyBossDmg));
                Destroy(col.gameObject);
            }
            /* KiteMissile2,4 - 공격력 3 */
            else if (col.gameObject.name.Equals("kiteMissile2(Clone)"))
            {
                main.dragonDamage += (1 + PlayerPrefs.GetInt("attackPlus")) * 2;
                GetComponent<AudioSource>().Play();

                GameObject copyBossDmg = Instantiate(BossDamageParticle, new Vector3(col.transform.position.x,
                    col.transform.position.y, 0), Quaternion.identity);
                copyBossDmg.transform.SetParent(Kite.transform);
                copyBossDmg.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

                StartCoroutine(BossDmgDestroy(copyBossDmg));
                Destroy(col.gameObject);
            }

        }
    }

    /// <summary>
    /// Destroys the particle once i passes 5, six frames after the coroutine starts; the loop then
    /// runs out its remaining frames.
    /// </summary>
    private IEnumerator BossDmgDestroy(GameObject BossDmg)
    {
        for (int i = 0; i < 20; i++)
        {
            if (i > 5)
            {
                Destroy(BossDmg);
            }
            yield return null;
        }
    }
}
