/*
 * Builds the equipment list once at start. It sets the localized title, resets the scroll content
 * and hides the info panel. It then adds a blank first row, plus one row for each name in
 * main.kiteGameName that owns at least one part. Each owned part fills that row's up, down, left
 * or right image with the sprite of the kite_some-tagged object named after the kite and part.
 */
using UnityEngine;
using UnityEngine.UI;

public class equipment : MonoBehaviour {

    public Text EquipmentTitle;
    public Image kiteItems,info;
    public Transform Content;

    /// <summary>
    /// Rows created so far; this count sets each new row's y offset.
    /// </summary>
    private int kitesCnt = 0;

    void Start () {

        EquipmentTitle.text = language.Lang[4];
        EquipmentTitle.font = language.Font;


        Content.transform.localPosition = new Vector2(0, 0);
        info.transform.localScale = new Vector3(0, 0, 1);

        GameObject[] kiteCopy = GameObject.FindGameObjectsWithTag("kite_some");          
        
        // The first copy sits at the template's own position, since kitesCnt is 0, and it does not
        // grow Content's height.
        Image kiteItemCopy = Instantiate(kiteItems, new Vector2(
            kiteItems.transform.position.x,
            kiteItems.transform.position.y + (kiteItems.transform.position.y * kitesCnt)), Quaternion.identity);
        kiteItemCopy.transform.SetParent(Content);
        kiteItemCopy.transform.localScale = new Vector2(1,1);
        kiteItemCopy.rectTransform.sizeDelta = new Vector2(kiteItemCopy.rectTransform.sizeDelta.x, 217);
        // The template is hidden after the first copy, and later copies made from it set their
        // scale back to 1.
        kiteItems.transform.localScale = new Vector2(0, 0);

        kitesCnt++;


        for (int i = 0; i < main.kiteGameName.Length; i++)
        {
            // Saved flags "<name>_1" to "_4" stand for up, down, left and right.
            // PlayerPrefs.GetInt returns 0 for missing keys, so unsaved parts count as not owned.
            if (PlayerPrefs.GetInt(main.kiteGameName[i] + "_1").Equals(1) ||
                PlayerPrefs.GetInt(main.kiteGameName[i] + "_2").Equals(1) ||
                PlayerPrefs.GetInt(main.kiteGameName[i] + "_3").Equals(1) ||
                PlayerPrefs.GetInt(main.kiteGameName[i] + "_4").Equals(1))
            {
                // The offset is the template y times kitesCnt times 2.5. With a template y of 100
                // and kitesCnt 2, the row goes to 100 + 500 = 600.
                kiteItemCopy = Instantiate(kiteItems, new Vector2(
            kiteItems.transform.position.x,
            kiteItems.transform.position.y + (kiteItems.transform.position.y * kitesCnt * 2.5f)), Quaternion.identity);
                kiteItemCopy.transform.SetParent(Content);
                kiteItemCopy.transform.localScale = new Vector2(1, 1);
                kiteItemCopy.rectTransform.sizeDelta = new Vector2(kiteItemCopy.rectTransform.sizeDelta.x, 217);

                
                if (PlayerPrefs.GetInt(main.kiteGameName[i] + "_1").Equals(1))
                {
                    // A linear scan by name; if no object matches, the image keeps the template's
                    // sprite.
                    for (int n = 0; n < kiteCopy.Length; n++)
                    {
                        if (kiteCopy[n].name.Equals(main.kiteGameName[i] + "_up"))
                        {
                            kiteItemCopy.transform.Find("up").GetComponent<Image>().sprite = kiteCopy[n].GetComponent<SpriteRenderer>().sprite;
                        }
                    }
                }
                if (PlayerPrefs.GetInt(main.kiteGameName[i] + "_2").Equals(1))
                {
                    for (int n = 0; n < kiteCopy.Length; n++)
                    {
                        if (kiteCopy[n].name.Equals(main.kiteGameName[i] + "_down"))
                        {
                            kiteItemCopy.transform.Find("down").GetComponent<Image>().sprite = kiteCopy[n].GetComponent<SpriteRenderer>().sprite;
                        }
                    }
                }
                if (PlayerPrefs.GetInt(main.kiteGameName[i] + "_3").Equals(1))
                {
                    for (int n = 0; n < kiteCopy.Length; n++)
                    {
                        if (kiteCopy[n].name.Equals(main.kiteGameName[i] + "_left"))
                        {
                            kiteItemCopy.transform.Find("left").GetComponent<Image>().sprite = kiteCopy[n].GetComponent<SpriteRenderer>().sprite;
                        }
                    }
                }
                if (PlayerPrefs.GetInt(main.kiteGameName[i] + "_4").Equals(1))
                {
                    for (int n = 0; n < kiteCopy.Length; n++)
                    {
                        if (kiteCopy[n].name.Equals(main.kiteGameName[i] + "_right"))
                        {
                            kiteItemCopy.transform.Find("right").GetComponent<Image>().sprite = kiteCopy[n].GetComponent<SpriteRenderer>().sprite;
                        }
                    }
                }
                kitesCnt++;
                // Content grows by the template height plus 8 for each owned kite, so the scroll
                // range covers every row added in this loop.
                Content.GetComponent<RectTransform>().sizeDelta = new Vector2(Content.GetComponent<RectTransform>().sizeDelta.x, Content.GetComponent<RectTransform>().sizeDelta.y + kiteItems.rectTransform.sizeDelta.y + 8f);
            }
        }
    }


}
