/*
 * Counts the cherries and gems this object touches, plays the pick sound, updates the UI counters
 * and destroys each pickup; VictoryZone reads the totals.
 */
using UnityEngine;
using UnityEngine.UI;

public class GemAndCherryPicker : MonoBehaviour
{
    public Text cherryCounter;
    public Text gemCounter;
    public AudioSource audioPick;
    public float cherries;
    public float gems;
    // Start is called before the first frame update
    void Start()
    {
        audioPick = GetComponent<AudioSource>();
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Cherry")
        {
            audioPick.Play();
            cherries += 1;
            // The denominators match the totals VictoryZone requires; e.g. a fifth cherry shows
            // "5/16".
            cherryCounter.text = cherries.ToString()+"/16";
            Destroy(col.gameObject);
        }
        if (col.gameObject.tag == "Gem")
        {
            audioPick.Play();
            gems += 1;
            gemCounter.text = gems.ToString()+"/26";
            Destroy(col.gameObject);
        }
    }
}
