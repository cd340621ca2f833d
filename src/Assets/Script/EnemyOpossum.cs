using UnityEngine;

public class EnemyOpossum : MonoBehaviour
{
    private float one;
    private float two;
    public SpriteRenderer sprite;
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
        one = transform.position.x;
    }

   
    void Update()
    {
        two = one;
        one = transform.position.x;
        if (one > two)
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
