/*
 * Ends the level when the player enters holding 16 cherries and 26 gems: it hides the player,
 * shows victory and restart hints, and stops the timer.
 */
using UnityEngine;
using UnityEngine.UI;
public class VictoryZone : MonoBehaviour
{
    public Text victoryText;
    public Text levelControlText;
    public TimerScript timerScript;
    public GemAndCherryPicker gemAndCherryPicker;
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player" && gemAndCherryPicker.cherries >= 16f && gemAndCherryPicker.gems >= 26f)
        {
            col.gameObject.SetActive(false);
            victoryText.text="Victory!";
            levelControlText.text="Press \"R\" to restart level \nPress \"Q\" to return in main menu";
            timerScript.timerActive=false;
        }
    }
}
