/*
 * Steps a two-panel tutorial dialogue through entries 125 to 158 of language.Lang, one entry per
 * call to next, starting with the call from Start. Each call advances the line counter, changes
 * the background at set counts, picks the speaker from a second counter, and writes the same name
 * and line to both panels. The panel covers are shown or hidden by scaling them to 1 or 0. On the
 * call after entry 158 the tutorial scene is unloaded.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tutorial : MonoBehaviour
{
    public Image bg, user, mentCover, user2, mentCover2;
    public Text userName, ment, userName2, ment2, nextTxt, nextTxt2;
    public Sprite kiteman, spaceman, marsman, dev;
    public Sprite bg0, bg1, bg2, bg3, bg4, bg5, bg6, bg7, bg8, bg9, bg10, bg11, bg12, bg13, bg14;
    int manCnt;
    /// <summary>
    /// Index into language.Lang of the line on screen, starting one below the first line because
    /// next increments before reading it.
    /// </summary>
    int mentCnt = 124;

    void Start()
    {
        next();
    }

    public void next()
    {
        // The check runs before the increment, so the close request comes on the click after
        // Lang[158] has been shown, and nothing more is shown.
        if (mentCnt >= 158)
        {
            // Returns without touching the UI, so the last line stays visible while the unload
            // runs.
            SceneManager.UnloadSceneAsync("tutorial");
            return;
        }

        mentCnt++;

        // Only the listed counts change the background; every other count keeps the previous
        // sprite.
        if (mentCnt.Equals(131))
        {
            manCnt++;
            bg.sprite = bg0;
        }
        else if(mentCnt.Equals(134))
        {
            bg.sprite = bg1;
        }
        else if (mentCnt.Equals(135))
        {
            bg.sprite = bg2;
        }
        else if (mentCnt.Equals(137))
        {
            bg.sprite = bg3;
        }
        else if (mentCnt.Equals(138))
        {
            bg.sprite = bg4;
        }
        else if (mentCnt.Equals(139))
        {
            bg.sprite = bg5;
        }
        else if (mentCnt.Equals(140))
        {
            bg.sprite = bg7;
        }
        else if (mentCnt.Equals(141))
        {
            bg.sprite = bg6;
        }
        else if (mentCnt.Equals(142))
        {
            bg.sprite = bg13;
        }
        else if (mentCnt.Equals(143))
        {
            bg.sprite = bg11;
        }
        else if (mentCnt.Equals(144))
        {
            manCnt++;
        }
        else if (mentCnt.Equals(145))
        {
            bg.sprite = bg12;
        }
        else if (mentCnt.Equals(146))
        {
            bg.sprite = bg8;
        }
        else if (mentCnt.Equals(149))
        {
            bg.sprite = bg11;
        }
        else if (mentCnt.Equals(150))
        {
            manCnt++;
        }
        else if (mentCnt.Equals(153))
        {
            bg.sprite = bg9;
        }
        else if (mentCnt.Equals(154))
        {
            bg.sprite = bg14;
            // At 154 the speaker is dev, and that branch does not set the covers, so this setting
            // holds until count 156 swaps it.
            mentCover.transform.localScale = new Vector3(1f, 1f, 1f);
            mentCover2.transform.localScale = new Vector3(0f, 0f, 0f);

        }
        else if (mentCnt.Equals(155))
        {
            bg.sprite = bg10;

        }
        else if (mentCnt.Equals(156))
        {
            mentCover.transform.localScale = new Vector3(0f, 0f, 0f);
            mentCover2.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else if (mentCnt.Equals(158))
        {
            bg.sprite = bg11;

        }

        // The fonts are set again on every call from language.Font, so they follow whatever that
        // holds at the time of the call.
        userName.font = language.Font;
        userName2.font = language.Font;

        if (manCnt.Equals(0))
        {
            user.sprite = kiteman;
            userName.text = language.Lang[159];

            user2.sprite = kiteman;
            userName2.text = language.Lang[159];

            mentCover.transform.localScale = new Vector3(1f, 1f, 1f);
            mentCover2.transform.localScale = new Vector3(0f, 0f, 0f);

        }
        else if (manCnt.Equals(1))
        {
            user.sprite = spaceman;
            userName.text = language.Lang[160];

            user2.sprite = spaceman;
            userName2.text = language.Lang[160];

            mentCover.transform.localScale = new Vector3(0f, 0f, 0f);
            mentCover2.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else if (manCnt.Equals(2))
        {
            // This branch leaves the covers as the spaceman branch last set them, with mentCover
            // hidden and mentCover2 shown.
            user.sprite = marsman;
            userName.text = language.Lang[161];

            user2.sprite = marsman;
            userName2.text = language.Lang[161];

            
        }
        else if (manCnt.Equals(3))
        {
            user.sprite = dev;
            userName.text = language.Lang[162];

            user2.sprite = dev;
            userName2.text = language.Lang[162];

        }

        ment.font = language.Font; ;
        ment2.font = language.Font;
        // Both panels get the same line. Entries 159–162 hold the speaker names and 165 holds the
        // next-button label.
        ment.text = language.Lang[mentCnt];
        ment2.text = language.Lang[mentCnt];

        nextTxt.text = language.Lang[165];
        nextTxt2.text = language.Lang[165];
    }

 }
