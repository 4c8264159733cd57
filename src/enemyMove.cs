/*
 * Moves an enemy sideways at Speed units per second, rightward when its sprite is flipped, and
 * lets a blackhole destroy items it touches.
 */
using UnityEngine;

public class enemyMove : MonoBehaviour {
    public float Speed;

    void Update () {
        int dir = -1;

        if (this.GetComponent<SpriteRenderer>().flipX.Equals(true))
        {
            dir = 1;
        }
        this.transform.Translate(Vector2.right * Time.deltaTime * Speed * dir);
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (this.gameObject.name.Contains("blackhole") && col.gameObject.tag.Equals("item")){
            Destroy(col.gameObject);
        }
    }
}
