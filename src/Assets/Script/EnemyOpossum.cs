/*
 * Turns the sprite to face the object's horizontal motion, and sends the player back to the spawn
 * point on contact.
 */
using UnityEngine;

public class EnemyOpossum : MonoBehaviour
{
    private float currentX;
    private float previousX;
    public SpriteRenderer sprite;
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        currentX = transform.position.x;
    }

   
    void Update()
    {
        // Compares this frame's x with last frame's: moving right sets flipX, while moving left or
        // standing still clears it.
        previousX = currentX;
        currentX = transform.position.x;
        if (currentX > previousX)
        {
            sprite.flipX = true;
        }
        else
        {
            sprite.flipX = false;
        }
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            col.gameObject.transform.position = GameObject.FindGameObjectWithTag("SpawnPoint").transform.position;
        }
    }
}
