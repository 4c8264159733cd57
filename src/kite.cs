/*
 * Reacts to 2D trigger contacts on the kite. Enemies, the dragon and missiles cost energy and
 * fever and start a hit effect, while coins and potions add to the counters on main. A hit sets
 * damageOn, and Update then runs the effect frame by frame: it keeps the explosion and
 * damaged-kite sprite under the kite, shakes the camera for six frames and clears everything after
 * twenty-one frames.
 */
using UnityEngine;

public class kite : MonoBehaviour {

    public ParticleSystem Bomb;
    public Transform damageKite;
    public Camera mainCam;

    /// <summary>
    /// Frames since the current hit began; reset to 0 when the effect ends.
    /// </summary>
    private int damageCnt; //충돌판정 카운트
    /// <summary>
    /// 1 while a hit effect runs, 0 otherwise. A new hit during the effect sets it again without
    /// resetting damageCnt, so the effect is not restarted.
    /// </summary>
    private int damageOn; // 충돌 나면 온

    void Start () {
    }
	
	void Update () {

        if (damageOn == 1)
        {
            damageCnt += 1;

            // Set every frame so the explosion and damaged sprite follow the moving kite, one unit
            // and a quarter unit below it.
            Bomb.transform.position = new Vector3(this.transform.position.x, this.transform.position.y-1, -1.9f);
            damageKite.transform.position =new Vector3(this.transform.position.x, this.transform.position.y-0.25f, 1);
            
            Vector3 pos = mainCam.transform.position;
            // Offsets add to the camera's current x, one a frame: +0.3, -0.6, +0.5, -0.4, +0.3,
            // -0.1 over frames 1 to 6 sum to 0, so the camera ends where it began.
            if(damageCnt < 2)
            {
                mainCam.transform.position = new Vector3(pos.x + 0.3f, pos.y, pos.z);
            }
            else if(damageCnt < 3)
            {
                mainCam.transform.position = new Vector3(pos.x - 0.6f, pos.y, pos.z);
            }
            else if (damageCnt < 4)
            {
                mainCam.transform.position = new Vector3(pos.x + 0.5f, pos.y, pos.z);
            }
            else if (damageCnt < 5)
            {
                mainCam.transform.position = new Vector3(pos.x - 0.4f, pos.y, pos.z);
            }
            else if (damageCnt < 6)
            {
                mainCam.transform.position = new Vector3(pos.x + 0.3f, pos.y, pos.z);
            }
            else if (damageCnt < 7)
            {
                mainCam.transform.position = new Vector3(pos.x -0.1f, pos.y, pos.z);
            }

            // The frame where damageCnt reaches 21 ends the effect; x 1000 parks the damaged
            // sprite off screen instead of disabling it.
            if (damageCnt > 20)
            {
                damageOn = 0;
                damageCnt = 0;
                Bomb.Stop();
                damageKite.transform.position = new Vector3(1000, -0.99f, 0);
            }
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag.Equals("Enemy"))
        {
            // Only cloned enemies count, and only when dashOn is 0: they are destroyed, trigger the
            // effect and cost energy and fever.
            if (dash.dashOn.Equals(0) && col.gameObject.name.Contains("(Clone)"))// 대쉬 중엔 충돌체크가 되지 않게 해야함
            {
                damageOn = 1;
                Bomb.GetComponent<AudioSource>().Play();
                Destroy(col.gameObject);
                Bomb.Play();

                main.energy -= 10;
                main.fever -= 5;
            }
        }
        else if (col.gameObject.name.Contains("dragon"))
        {
            damageOn = 1;
            Bomb.GetComponent<AudioSource>().Play();
            Bomb.Play();
            main.energy -= 20;
            main.fever -= 5;
        }
        else if (col.gameObject.tag.Equals("missile")) // 미사일에 충돌시
        {
            damageOn = 1;
            Bomb.GetComponent<AudioSource>().Play();
            Bomb.Play();

            // A missile whose name matches no case still plays the effect and is destroyed, but
            // costs no energy.
            switch (col.gameObject.name)
            {
                case "enemyMissile_1(Clone)":

                    main.energy -= 3;
                    break;

                case "enemyMissile_2(Clone)":

                    main.energy -= 6;
                    break;

                case "enemyMissile_3(Clone)":

                    main.energy -= 9;
                    break;

                case "enemyMissile_4(Clone)":

                    main.energy -= 12;
                    break;

                case "enemyMissile_5(Clone)":

                    main.energy -= 20;
                    break;
            }

            Destroy(col.gameObject);
        }
        else if (col.gameObject.tag.Equals("item"))  // 아이템 충돌시
        {
            if (col.gameObject.name.Equals("coin"))
            {
                main.coin += 1;
                main.gameCoin += 1;
                // Fever gain grows with kiteFeverTime: at 5 it is 0.3 + 0.5 = 0.8.
                main.fever += 0.3f + (main.kiteFeverTime/10f);
                main.energy += 0.02f;

                PlayerPrefs.SetInt("coin", main.coin);

                // After the rename a later trigger with the same object no longer matches "coin",
                // so it counts once; potions are renamed the same way.
                col.gameObject.name = "coinEnd";
            }
            if (col.gameObject.name.Equals("potion(Clone)"))
            {
                main.energy += 20;
                col.gameObject.name = "potionEnd";
            }
        }
    }
}
