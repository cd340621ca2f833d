/*
 * Update reads A/D for sideways movement and W/Space for jumps and feeds run and jump states to
 * the Animator, while FixedUpdate refreshes the ground flag that gates jumping. Start places the
 * player at the SpawnPoint object.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
    public Rigidbody2D rb;
    public SpriteRenderer sprite;
    public BoxCollider2D boxCollider;
    public Animator animator;
    [Header("Player Settings")]
    [SerializeField] public float speed;
    [SerializeField] public float jump;
    private bool isGrounded;
    private float playerRun;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        sprite = GetComponent<SpriteRenderer>();
        boxCollider = GetComponent<BoxCollider2D>();
        animator = GetComponent<Animator>();
        transform.position = GameObject.FindGameObjectWithTag("SpawnPoint").transform.position;
    }
    void Update()
    {
        // A takes priority over D when both are held.
        if (Input.GetKey("a"))
        {
            sprite.flipX = true;
            playerRun = -1.0f;
        }
        else if (Input.GetKey("d"))
        {
            sprite.flipX = false;
            playerRun = 1.0f;
        }
        else 
        {
            playerRun = 0.0f;
        }
        Run(playerRun);
        animator.SetFloat("PlayerRun", Mathf.Abs(playerRun));
        if (isGrounded)
        {
            if (Input.GetKeyDown("w") || Input.GetKeyDown("space"))
            {
                Jump();
            }
            animator.SetBool("PlayerJump", false);
        }
        else
        {
            animator.SetBool("PlayerJump", true);
        }
    }
    private void FixedUpdate()
    {
        CheckGround();
    }
    private void Run(float dir)
    {
        Vector3 to = transform.right * dir;
        // Moves the transform straight toward a point one unit away, so each frame steps speed *
        // deltaTime units, capped at 1, without using the rigidbody.
        transform.position = Vector3.MoveTowards(transform.position, transform.position + to, speed * Time.deltaTime);
    }
    private void CheckGround()
    {
        Vector2 boxSize = boxCollider.size;
        // The probe is the collider's width and half its height plus one, hanging below the pivot;
        // e.g. a 1x2 collider gives a 1x2 box centred one unit down.
        boxSize.y = boxSize.y / 2 + 1;
        Collider2D[] check = Physics2D.OverlapBoxAll(transform.position - transform.up * (boxSize.y / 2), boxSize, 0.0f);
        // Grounded requires more than one non-trigger collider in the box, and trigger colliders
        // are ignored.
        isGrounded = System.Array.FindAll(check, col => !col.isTrigger).Length > 1;
    }
    private void Jump()
    {
        rb.AddForce(transform.up * jump, ForceMode2D.Impulse);
    }
}
