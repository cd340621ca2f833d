using UnityEngine;

public class AreaPatrol : MonoBehaviour
{
    public float speed;
    public Transform[] transforms;
    private int moveTransform;
    // Start is called before the first frame update
    void Start()
    {
        moveTransform = 0;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, transforms[moveTransform].position,
       speed * Time.deltaTime);
        if (Vector2.Distance(transform.position, transforms[moveTransform].position) < 0.1f)
        {
            moveTransform++;
            if (moveTransform >= transforms.Length)
            {
                moveTransform = 0;
            }
        }
    }
}
