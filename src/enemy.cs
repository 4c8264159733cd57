/*
 * Spawns one enemy at a time beside the camera whenever a step counter passes a shared interval
 * that shrinks with each spawn, choosing the enemy type by camera height. Spawning waits while
 * main.feverOn is not 0, ready.EnemyGo is not 1 or main.makeBoss is not 0. A warning arrow marks
 * the spawn side until 20 steps after the spawn.
 */
using UnityEngine;

public class enemy : MonoBehaviour {

    /* enemy obj*/
    public GameObject bird, balloon, airplane, comat, satelite, escaper, rocket, ufo, iss,blackhole;
    public Camera cam;
    /// <summary>
    /// Steps between spawns, shared by all instances. It starts at 150, drops by 0.1 per spawn and
    /// is held at no less than 10, which it reaches after 1400 spawns.
    /// </summary>
    public static float enemyTimeChk = 150f;
    private int enemyTime = 0;
    public GameObject EnemyArrow1, EnemyArrow2;


    void FixedUpdate () {

        if (enemyTimeChk < 10f)
        {
            enemyTimeChk = 10f;
        }

        enemyTime++;

        if (enemyTime > 20f)
        {
            // Once more than 20 steps have passed since the last spawn, both arrows are moved to y
            // 10000.
            EnemyArrow1.transform.position = new Vector2(6.54f, 10000);
            EnemyArrow2.transform.position = new Vector2(-6.54f, 10000);
        }

        if (enemyTime > enemyTimeChk && main.feverOn.Equals(0) && ready.EnemyGo.Equals(1) && main.makeBoss.Equals(0))
        {
            string enemyGo = "sapce";
            GameObject chkType = bird;
            // Below camera y 16 the earth set is used, below main.spaceHeight the mixed set, and
            // otherwise the space set under the default "sapce" label.
            if (cam.transform.position.y < 16f){
                enemyGo = "earth";
            }
            else if (cam.transform.position.y < main.spaceHeight)
            {
                enemyGo = "spaceHalf";
            }

            if (enemyGo.Equals("earth"))
            {
                // Random.Range with ints excludes the upper bound, so the ranges 0–2, 0–5 and 0–6
                // pick one of 3, 6 and 7 types.
                int numList = UnityEngine.Random.Range(0, 3);
                if (numList.Equals(0))
                {
                    chkType = bird;
                }
                else if (numList.Equals(1))
                {
                    chkType = balloon;
                }
                else if (numList.Equals(2))
                {
                    chkType = airplane;
                }
            }
            else if (enemyGo.Equals("spaceHalf"))
            {
                int numList = UnityEngine.Random.Range(0, 6);
                if (numList.Equals(0))
                {
                    chkType = comat;
                }
                else if (numList.Equals(1))
                {
                    chkType = balloon;
                }
                else if (numList.Equals(2))
                {
                    chkType = airplane;
                }
                else if (numList.Equals(3))
                {
                    chkType = satelite;
                }
                else if (numList.Equals(4))
                {
                    chkType = escaper;
                }
                else if (numList.Equals(5))
                {
                    chkType = rocket;
                }

            }
            else
            {
                int numList = UnityEngine.Random.Range(0, 7);
                if (numList.Equals(0))
                {
                    chkType = comat;
                }
                else if (numList.Equals(1))
                {
                    chkType = ufo;
                }
                else if (numList.Equals(2))
                {
                    chkType = rocket;
                }
                else if (numList.Equals(3))
                {
                    chkType = satelite;
                }
                else if (numList.Equals(4))
                {
                    chkType = escaper;
                }
                else if (numList.Equals(5))
                {
                    chkType = iss;
                }
                else if (numList.Equals(6))
                {
                    chkType = blackhole;
                }

                // Until main.meter reaches 20000, a blackhole roll becomes a comat.
                if (main.meter < 20000 && numList.Equals(6))
                {
                    chkType = comat;
                }
            }


            int leftright = UnityEngine.Random.Range(0, 2);
            float spawnY = cam.transform.position.y + UnityEngine.Random.Range(-4.5f, 4.5f);
            float spawnX = 5f;
            // flipX is set on chkType before Instantiate, so the copy inherits it. enemyMove reads
            // it, which sends left spawns (x -5, flipped) rightward and right spawns leftward.
            chkType.GetComponent<SpriteRenderer>().flipX = false;
            if (leftright.Equals(0))
            {
                spawnX = -5f;
                chkType.GetComponent<SpriteRenderer>().flipX = true;
                EnemyArrow2.transform.position = new Vector2(-2.54f, spawnY);
            }
            else
            {
                EnemyArrow1.transform.position = new Vector2(2.54f, spawnY);
            }

            GameObject makeEnemy = Instantiate(chkType, new Vector2(
                spawnX, spawnY), Quaternion.identity);
            // The enemy is parented to the camera so it keeps its place in view as the camera
            // moves.
            makeEnemy.transform.parent = cam.transform;
            
            enemyTimeChk -= 0.1f;

            
            enemyTime = 0;
        }




    }
}
