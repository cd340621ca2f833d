/*
 * Keeps the camera on the player: Awake finds the target by tag when none is assigned and snaps to
 * it, then Update eases toward it each frame, ten units back on z.
 */
using UnityEngine;

public class CameraFollow2D : MonoBehaviour 
{
    [Header("Parameters")]
    [SerializeField] private Transform playerTransform;
    [SerializeField] private string playerTag;
    [SerializeField] private float movingSpeed;
    private void Awake() 
    {
        if(playerTransform == null)
        {
            // An empty tag falls back to "Player" before the lookup.
            if (playerTag == "")
            {
                playerTag = "Player";
            }
            playerTransform = GameObject.FindGameObjectWithTag(playerTag).transform;
        }
        transform.position = new Vector3(playerTransform.position.x, playerTransform.position.y, 
            playerTransform.position.z - 10);
    }
    private void Update()
    {
        if (playerTransform)
        {
            Vector3 to = new Vector3(playerTransform.position.x, playerTransform.position.y, playerTransform.position.z - 10);
            // Lerp closes movingSpeed * deltaTime of the gap each frame, e.g. a speed of 5 at 60
            // fps moves about 8% closer; a factor of 1 or more snaps.
            transform.position = Vector3.Lerp(transform.position, to, movingSpeed * Time.deltaTime);
        }
    }
}
