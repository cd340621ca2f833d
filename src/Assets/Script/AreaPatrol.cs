using UnityEngine;

public class AreaPatrol : MonoBehaviour
{
    public float speed;
    public Transform[] transforms;
    private int targetIndex;
    // Start is called before the first frame update
    void Start()
    {
        targetIndex = 0;
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = Vector3.MoveTowards(transform.position, transforms[targetIndex].position,
       speed * Time.deltaTime);
        // Only x and y are compared, so waypoint z is ignored. Within 0.1 units the next waypoint
        // is chosen, wrapping to the first.
        if (Vector2.Distance(transform.position, transforms[targetIndex].position) < 0.1f)
        {
            targetIndex++;
            if (targetIndex >= transforms.Length)
            {
                targetIndex = 0;
            }
        }
    }
}
