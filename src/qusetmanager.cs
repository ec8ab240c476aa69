/*
 * Runs one question panel. Each frame it shows the static question number and the seconds left,
 * and counts the timer down. A timeout or a call to one of the answer handlers freezes game time,
 * shows the happy or sad object, and turns button four green and the other buttons red. A
 * frame-counted delay then activates the next panel, deactivates this one and increments the
 * shared question number.
 */
using UnityEngine;
using UnityEngine.UI;

public class qusetmanager : MonoBehaviour
{
    public Button no1;
    public Button no2;
    public Button no3;
    public Button no4;
    public Text[] ans;
    public float timer;
    public float timertonext;
    /// <summary>
    /// Static, so the count carries across all panels and scenes; it starts at 1.
    /// </summary>
    public static int questno=1;
    /// <summary>
    /// Static running score, shared by every instance.
    /// </summary>
    public static int mark;
    /// <summary>
    /// True once the question is resolved; it blocks further scoring and drives the countdown to
    /// the next panel.
    /// </summary>
    public bool timerstart;
    public Text timertext;
    public Text Numberofqouest;
    public GameObject nowgameobject;
    public GameObject nextgameobject;
    public GameObject sad;
    public GameObject happy;
    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        timerstart = false;
        // Counts Update calls, not seconds, so 30 is about half a second at 60 fps.
        timertonext = 30;
    }

    // Update is called once per frame
    void Update()
    {
        Numberofqouest.text = questno.ToString();
        timertext.text = timer.ToString("f0");
        // deltaTime is zero while timeScale is 0, so the timer stops once the question is
        // resolved.
        timer -= Time.deltaTime;
        // A frozen timer stays at or below zero, so this branch runs again on each frame until the
        // panel is deactivated.
        if(timer <= 0)
        {
            Time.timeScale = 0;
            ShowWrongAnswer();
            timerstart = true;
        }
        if(timerstart)
        {
            // Decremented per frame instead of by deltaTime, so it keeps running while time is
            // frozen.
            timertonext--;
            if(timertonext <= 0)
            {
                timerstart = false;
                // Here the reset value is 100 frames, while Start uses 30.
                timertonext = 100;
                questno++;
                nextgameobject.SetActive(true);
                // Deactivating this object stops its Update, which ends this countdown.
                nowgameobject.SetActive(false);
                // Unfreezes time so the next panel's timer can run.
                Time.timeScale = 1;
            }
        }
    }
    /// <summary>
    /// Adds one point, unless this question has already been answered or has timed out.
    /// </summary>
    public void ShowCorrectAnswer()
    {
        if(!timerstart)
        {
            mark++;
        }
        sad.SetActive(false);
        happy.SetActive(true);
        // Set after scoring, so a second press cannot add another point.
        timerstart = true;


        // Button four is always the one coloured green; the normal, pressed and highlighted states
        // are all set, so hovering or pressing does not change the colour.
        ColorBlock cbno4 = no4.colors;
        cbno4.normalColor = new Color32(78, 255, 0, 255);
        cbno4.pressedColor = new Color32(78, 255, 0, 255);
        cbno4.highlightedColor = new Color32(78, 255, 0, 255);
        no4.colors = cbno4;


        ColorBlock cbno1 = no1.colors;
        cbno1.normalColor = new Color32(255, 0, 0, 255);
        cbno1.pressedColor = new Color32(255, 0, 0, 255);
        cbno1.highlightedColor = new Color32(255, 0, 0, 255);
        no1.colors = cbno1;

        ColorBlock cbno2 = no2.colors;
        cbno2.normalColor = new Color32(255, 0, 0, 255);
        cbno2.pressedColor = new Color32(255, 0, 0, 255);
        cbno2.highlightedColor = new Color32(255, 0, 0, 255);
        no2.colors = cbno2;


        ColorBlock cbno3 = no3.colors;
        cbno3.normalColor = new Color32(255, 0, 0, 255);
        cbno3.pressedColor = new Color32(255, 0, 0, 255);
        cbno3.highlightedColor = new Color32(255, 0, 0, 255);
        no3.colors = cbno3;

        // Freezes the question timer, but the frame-counted delay in Update still advances.
        Time.timeScale = 0;

        ans[0].color = Color.white;
        ans[1].color = Color.white;
        ans[2].color = Color.white;
        ans[3].color = Color.white;
    }
    /// <summary>
    /// Shows the same result colours and the sad object, but it never changes the score.
    /// </summary>
    public void ShowWrongAnswer()
    {
        sad.SetActive(true);
        happy.SetActive(false);
        timerstart = true;
        ColorBlock cbno4 = no4.colors;
        cbno4.normalColor = new Color32(78, 255, 0, 255);
        cbno4.pressedColor = new Color32(78, 255, 0, 255);
        cbno4.highlightedColor = new Color32(78, 255, 0, 255);
        no4.colors = cbno4;
        Time.timeScale = 0;
        ColorBlock cbno1 = no1.colors;
        cbno1.normalColor = new Color32(255, 0, 0, 255);
        cbno1.pressedColor = new Color32(255, 0, 0, 255);
        cbno1.highlightedColor = new Color32(255, 0, 0, 255);
        no1.colors = cbno1;

        ColorBlock cbno2 = no2.colors;
        cbno2.normalColor = new Color32(255, 0, 0, 255);
        cbno2.pressedColor = new Color32(255, 0, 0, 255);
        cbno2.highlightedColor = new Color32(255, 0, 0, 255);
        no2.colors = cbno2;


        ColorBlock cbno3 = no3.colors;
        cbno3.normalColor = new Color32(255, 0, 0, 255);
        cbno3.pressedColor = new Color32(255, 0, 0, 255);
        cbno3.highlightedColor = new Color32(255, 0, 0, 255);
        no3.colors = cbno3;
        ans[0].color = Color.white;
        ans[1].color = Color.white;
        ans[2].color = Color.white;
        ans[3].color = Color.white;
    }
}
