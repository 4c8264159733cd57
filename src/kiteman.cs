/*
 * Each physics step moves the object sideways by a random step between 0.0501 and 0.15 units,
 * clamped to local x from -5.91 to 6.01.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class kiteman : MonoBehaviour
{
    Vector2 move = Vector2.left;

    void Start()
    {

    }

    private void FixedUpdate()
    {
        float random = Random.Range(0.0001f, 0.1f);
        if (this.transform.localPosition.x.Equals(-5.91f))
        {
            this.move = Vector2.right;
        }
        else if (this.transform.localPosition.x.Equals(6.01f))
        {
            this.move = Vector2.left;
        }
        this.transform.Translate(this.move * Time.timeScale * (0.05f + random));
        // Clamping sets x exactly onto a bound once it is passed, so the next step's Equals checks
        // can reverse direction.
        this.transform.localPosition = new Vector2(Mathf.Clamp(this.transform.localPosition.x, -5.91f, 6.01f), this.transform.localPosition.y);
    }
}
