/*
 * Drives three buttons that share this component, chosen by Type: "dash", "magneto" and "potion".
 * Update dims or lights the button using the per-game counts in main, plus main.feverOn and
 * main.spaceOn for dash, and plays out an active dash over several frames. Each Go method spends
 * one use from both the saved count and the per-game count, then saves the saved count. magnetoOn
 * and dashOn are static, so all instances share them.
 */
using UnityEngine;
using UnityEngine.UI;

public class dash : MonoBehaviour
{

    public string Type;
    public static int magnetoOn = 0, dashOn = 0;
    public GameObject kite;
    public Image DashBlock;
    /// <summary>
    /// cnt counts the frames of the current dash; dashDelayOn is a cooldown counter where 0 means
    /// idle.
    /// </summary>
    int cnt = 0, dashDelayOn = 0;

    // Use this for initialization
    void Start()
    {
        DashBlock.transform.localScale = new Vector2(0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        Image button = GetComponent<Image>();
        Color color = button.color;

        int usesLeft = 0;
        if (Type.Equals("dash"))
        {
            usesLeft = main.gameDash;
            // While fever is on or space is off, the dash button is dimmed and blocked whatever
            // its uses left.
            if (main.feverOn.Equals(1) || main.spaceOn.Equals(0))
            {
                color.a = 0.5f;
                button.color = color;
                DashBlock.transform.localScale = new Vector2(1, 1);
            }
        }
        else if (Type.Equals("magneto"))
        {
            if (magnetoOn.Equals(0))
            {
                AudioSource asource = GetComponent<AudioSource>();
                asource.Stop();
            }
            usesLeft = main.gameMagnet;
        }
        else if (Type.Equals("potion"))
        {
            usesLeft = main.gamePotion;
        }
        if (usesLeft <= 0)
        {
            color.a = 0.5f;
            button.color = color;
        }
        else
        {
            if (dashDelayOn.Equals(0))
            {
                if (Type.Equals("dash"))
                {
                    if (dashDelayOn.Equals(0) && main.feverOn.Equals(0) && main.spaceOn.Equals(1))
                    {
                        color.a = 1f;
                        button.color = color;
                        DashBlock.transform.localScale = new Vector2(0, 0);
                    }
                    else
                    {
                        color.a = 0.5f;
                        button.color = color;
                    }
                }
                else
                {
                    color.a = 1.0f;
                    button.color = color;
                }
            }
        }

        // dashOn is shared, so only the dash button applies the movement and meter gain.
        if (dashOn.Equals(1) && Type.Equals("dash"))
        {
            // Example: after dashGo, this branch runs on 8 frames, with cnt going 1 to 8 and 300
            // added each time, so the meter gains 2400 before cnt > 7 ends the dash.
            cnt++;
            if (!main.spaceOn.Equals(1))
            {
                this.kite.transform.Translate(Vector2.up * Time.deltaTime * 30);
            }

            main.meter += 300;
            if (cnt > 7)
            {
                dashOn = 0;
                cnt = 0;
            }
        }
        else
        {
            cnt = 0;
            if (dashDelayOn.Equals(0) && main.feverOn.Equals(0) && main.spaceOn.Equals(1))
            {
                // A button with no uses left stays dimmed.
                if (usesLeft > 0) color.a = 1f;
                button.color = color;
            }
            else
            {
                // dashDelayOn stays at 1 during the dash, then rises by one per frame and passes
                // 20 twenty frames later, which hides DashBlock. It also rises from 0 whenever
                // fever is on or space is off.
                dashDelayOn++;
                if (dashDelayOn > 20)
                {
                    dashDelayOn = 0;
                    DashBlock.transform.localScale = new Vector2(0, 0);
                }
            }
        }
    }

    public void dashGo()
    {
        Image button = GetComponent<Image>();
        Color color = button.color;
        if (main.gameDash > 0 && dashOn.Equals(0))
        {
            dashOn = 1;
            main.dashCnt -= 1;
            main.gameDash -= 1;
            PlayerPrefs.SetInt("dash", main.dashCnt);

            AudioSource asource = GetComponent<AudioSource>();
            asource.Play();

            GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
            for (int i = 0; i < enemies.Length; i++)
            {
                // Instantiated copies carry "(Clone)" in their names, so only spawned enemies are
                // removed and the tagged originals stay.
                if (enemies[i].name.Contains("(Clone)"))
                {
                    Destroy(enemies[i]);
                }
            }

            color.a = 0.5f;
            button.color = color;

            dashDelayOn++;
            DashBlock.transform.localScale = new Vector2(1, 1);
        }
    }

    public void magnetoGo()
    {
        if (main.gameMagnet > 0 && magnetoOn.Equals(0))
        {
            magnetoOn = 1;
            main.magneto -= 1;
            main.gameMagnet -= 1;
            PlayerPrefs.SetInt("magneto", main.magneto);

            AudioSource asource = GetComponent<AudioSource>();
            asource.Play();
        }
    }

    public static void magnetoGoAuto()
    {
        if (main.gameMagnet > 0 && magnetoOn.Equals(0))
        {
            magnetoOn = 1;
            main.magneto -= 1;
            main.gameMagnet -= 1;
            PlayerPrefs.SetInt("magneto", main.magneto);
        }
    }

    public void potionGo()
    {
        if (main.gamePotion > 0)
        {
            main.energy += 40;
            main.potion -= 1;
            main.gamePotion -= 1;
            PlayerPrefs.SetInt("potion", main.potion);

            AudioSource asource = GetComponent<AudioSource>();
            asource.Play();
        }
    }

    public static void potionGoAuto()
    {
        // Unlike potionGo, this reloads the saved count before decrementing it, so main.potion
        // ends one below the stored value.
        main.potion = PlayerPrefs.GetInt("potion");
        if (main.gamePotion > 0){
            main.energy += 40;
            main.potion -= 1;
            main.gamePotion -= 1;
            PlayerPrefs.SetInt("potion", main.potion);
        }
    }
}
