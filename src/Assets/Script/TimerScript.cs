/*
 * Shows elapsed play time as mm:ss in this object's Text, and clearing timerActive freezes the
 * seconds shown.
 */
using UnityEngine;
using UnityEngine.UI;
public class TimerScript : MonoBehaviour
{
    Text timer;
    public bool timerActive=true;
    int min;
    int sec;
    float elapsed;
    // Start is called before the first frame update
    void Start()
    {
        timer=gameObject.GetComponent<Text>();
        timer.text = "00:00";
    }
    // Update is called once per frame
    void Update()
    {
        elapsed += Time.deltaTime;
        if(timerActive)
        {
            // Seconds are total elapsed time minus whole minutes, e.g. 60.2 s with min 0 gives 60,
            // which rolls over below to 01:00.
            sec=(int)elapsed-min*60;
        }
        if (sec == 60)
        {
            min++;
            sec = 0;
        }
        if(min<10)
        {
            timer.text="0"+min.ToString()+":";
        }
        else
            timer.text=min.ToString()+":";
        if(sec<10)
        {
            timer.text=timer.text+"0"+sec.ToString();
        }
        else
            timer.text=timer.text+sec.ToString();
    }
}
