/*
 * Runs the race start. Start fades the start panel in. Once StartButton is called, Update fades
 * the panel out and counts down 3.2 seconds, showing 3, 2, 1 and GO. When the countdown ends, it
 * enables RCCCarControllerV2 on all five cars and hides the label.
 */
using UnityEngine;

public class RaceStart : MonoBehaviour 
{
    public GameObject playercar1;
    public GameObject enemycar1;
    public GameObject enemycar2;
    public GameObject enemycar3;
    public GameObject enemycar4;

    public UIPanel controlspanel;
    public UIPanel startpanel;
    public GameObject maincamera;

    public UILabel go321label;

    /// <summary>
    /// Set only by StartButton. Nothing happens in Update until it is true.
    /// </summary>
    bool startbuttonbool;

    float timerfirst = 10.0f;
    /// <summary>
    /// Countdown length in seconds. The label thresholds below are measured against this value.
    /// </summary>
    float timersecond = 3.2f;
	void Start () 
    {
        startpanel.GetComponent<TweenAlpha>().PlayForward();
	}

    
	void Update () 
    {
        if (startbuttonbool == true)
        {
            startpanel.GetComponent<TweenAlpha>().PlayReverse();
            // The timer stops falling once it reaches zero or below. From then on the block below
            // runs every frame, enabling the controllers and hiding the label again each time.
            if (timersecond >= 0.0f)
                timersecond -= Time.deltaTime;
            if (timersecond <= 0.0f)
            {
                playercar1.GetComponent<RCCCarControllerV2>().enabled = true;
                enemycar1.GetComponent<RCCCarControllerV2>().enabled = true;
                enemycar2.GetComponent<RCCCarControllerV2>().enabled = true;
                enemycar3.GetComponent<RCCCarControllerV2>().enabled = true;
                enemycar4.GetComponent<RCCCarControllerV2>().enabled = true;
                go321label.alpha = 0;

            }
            // The ranges are open, so on a frame where the timer lands exactly on 2.5, 1.8 or 1.0
            // the label keeps its previous text. For example, 0.5 s after the press the timer is
            // 2.7 and shows "3", and after 1.0 s it is 2.2 and shows "2".
            if (timersecond < 3.2 && timersecond > 2.5)
                go321label.text = "3";
            if (timersecond < 2.5 && timersecond > 1.8)
                go321label.text = "2";
            if (timersecond < 1.8 && timersecond > 1.0)
                go321label.text = "1";
            if (timersecond < 1.0 && timersecond > 0.0)
                go321label.text = "GO";
            
        }
	}

    /// <summary>
    /// Only sets state and shows the controls. The countdown itself runs in Update.
    /// </summary>
    public void StartButton()
    {
        startbuttonbool = true;
        controlspanel.alpha = 1;
    }
}
