/*
 * Sends a Player-tagged object entering this trigger to the SpawnPoint object's position.
 */
using UnityEngine;

public class DeathZone : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            col.gameObject.transform.position = GameObject.FindGameObjectWithTag("SpawnPoint").transform.position;
        }
    }
}
