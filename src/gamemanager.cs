/*
 * Runs a timed four-choice quiz in one scene that reloads itself after every question. Progress is
 * kept in static fields, which outlive each reload. Start refills any empty question or clip pool,
 * chooses which panel to show and puts a random remaining question on screen, while Update counts
 * the timer down and reloads the scene on timeout. A UserSelectAnswer method colors the buttons,
 * scores a right answer and starts a clip coroutine plus gotonextquest, and between them these
 * remove the question and reload the scene. Once every question has been removed, the next Start
 * refills the pool, bumps statewin to 2, and Update switches to the level2 panel.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
/// <summary>
/// Methods use the serialized UI references below without null checks, so each one must be assigned
/// in the inspector.
/// </summary>
public class Gamemanager : MonoBehaviour
{

    /// <summary>
    /// Full question set from the inspector; Start copies it into unansweredquest whenever that
    /// list is null or empty.
    /// </summary>
    public questions[] questions;
    /// <summary>
    /// Static, so it survives SceneManager.LoadScene reloads. Each answered or timed-out question
    /// is removed, and reaching zero triggers the next refill and a statewin increment.
    /// </summary>
    static List<questions> unansweredquest;
  /// <summary>
  /// Static clip pools, each drawn without repeats until emptied and then refilled in Start from
  /// the godans and badans arrays.
  /// </summary>
  static List<godans> goodclips; static List<badans> badclips;
  /// <summary>
  /// The question on screen; the answer handlers and the timeout path remove exactly this object
  /// from unansweredquest.
  /// </summary>
  private	questions curentquest;
  /// <summary>
  /// Praise clip chosen by GetRandomgood; playgoodsound removes it from goodclips after it has
  /// played.
  /// </summary>
  private godans curentgood;
   /// <summary>
   /// Wrong-answer clip chosen by GetRandombad; playbadsound removes it from badclips after it has
   /// played.
   /// </summary>
   private badans curentbad;

   /// <summary>
   /// Three panels; the code only ever turns one of them on while turning the other two off. level2
   /// appears once statewin reaches 2, and while level3 is active the countdown is frozen (see
   /// Update).
   /// </summary>
   [SerializeField]
    private GameObject level1;
    [SerializeField]
    private GameObject level2;
    [SerializeField]
    private GameObject level3;
    /// <summary>
    /// Set by GetRandomQuest from curentquest's question and four answer strings.
    /// </summary>
    [SerializeField ]
        private Text questtext;
         [SerializeField]
         private Text answer1;
          [SerializeField ]private Text answer2;
           [SerializeField ]private Text answer3;
            [SerializeField ]private Text answer4;
    /// <summary>
    /// Buttons pair with the answer flags as button1-is1fact, button4-is2fact, button2-is3fact and
    /// button3-is4fact. Every handler colors and disables buttons according to this pairing.
    /// </summary>
    [SerializeField]
        private Button button1;
        [SerializeField]
        private Button button2;
        [SerializeField]
        private Button button3;
        [SerializeField]
        private Button button4;
         /// <summary>
         /// Shows timer2 rounded to whole seconds.
         /// </summary>
         [SerializeField]
        private Text Timer;
        /// <summary>
        /// Countdown in seconds. A fresh instance after a reload starts from the serialized value
        /// unless Start's refill branch overwrites it, and reaching zero counts as a timeout.
        /// </summary>
        [SerializeField]
        private float timer2 ;
        [SerializeField]
        private float timertonext ;
        [SerializeField]
        private bool timerstart;
        /// <summary>
        /// sad and happy are switched in opposition by stophappy; Start turns happy on at each
        /// load.
        /// </summary>
        [SerializeField]
        private GameObject sad;
         [SerializeField]
          private Text Numberofqouest;
           [SerializeField]
           private godans[] godans;
           [SerializeField]
           private badans[] badans;
           [SerializeField]
           private GameObject happy;
          /// <summary>
          /// Seconds gotonextquest waits before checking whether a clip is still playing.
          /// </summary>
          [SerializeField]
          private float delaytimer = 1f;
          /// <summary>
          /// Static question counter shown in Numberofqouest. It starts at 1, grows by one per
          /// answered or timed-out question and is reset by startgame.
          /// </summary>
          public static int questno = 1;
          /// <summary>
          /// Static stage counter. It is 0 before the first Start and 1 after the first refill of
          /// unansweredquest. At 2 or more the pool has been emptied and refilled again, and Update
          /// treats that as the end state.
          /// </summary>
          public static int statewin;
          /// <summary>
          /// Static count of right answers; only the correct-answer branches increment it, and
          /// startgame resets it to 0.
          /// </summary>
          private static int mark;
         /// <summary>
         /// Object that flashpopup shows for three seconds.
         /// </summary>
         public  GameObject modaee;
         /// <summary>
         /// Update copies mark here every frame, which makes the static score readable on the
         /// instance.
         /// </summary>
         public int displayedMark;

           /// <summary>
           /// One AudioSource shared by praise and wrong-answer clips; gotonextquest reads its
           /// isPlaying to decide whether to reload.
           /// </summary>
           [SerializeField]
           AudioSource modasay;
           /// <summary>
           /// Shows modaee, waits three seconds of scaled time, then hides it.
           /// </summary>
           IEnumerator flashpopup()
           {
               modaee.SetActive(true);
                yield return new WaitForSeconds(3f);
                modaee.SetActive(false);
           }
           /// <summary>
           /// Starts the popup coroutine on this component; Unity stops the coroutine if the object
           /// is destroyed by a reload before the three seconds pass.
           /// </summary>
           public void ShowPopup()
           {
               StartCoroutine(flashpopup());
           }

    // Start is called before the first frame update
    private void Start()
    {
         // Happy is shown on every scene load, so the swap made by stophappy does not carry across
         // reloads.
         happy.SetActive(true);

      // Restores normal time scale, because WaitForSeconds and Time.deltaTime both scale with it.
      Time.timeScale = 1f;
    timerstart = false;
       
       timertonext = 40;
      



   

          // Refill only when empty. Otherwise the static lists keep their shrinking contents
          // across reloads, so clips and questions do not repeat until a pool is used up.
          if (goodclips == null || goodclips.Count == 0  )
        {
            goodclips = godans.ToList<godans>();
            Debug.Log("done");
        }
         if (badclips == null || badclips.Count == 0 )
        {
            badclips = badans.ToList<badans>();
            Debug.Log("done");
        }
  // Null on the very first load and empty after the last question was removed; both cases refill
  // and advance statewin. With 10 questions, the first load sets statewin from 0 to 1. After the
  // tenth removal, the next load sets it to 2 and Update switches to level2.
  if (unansweredquest == null || unansweredquest.Count == 0 )
        {
            unansweredquest = questions.ToList<questions>();
           statewin++;
            // Only the refill path resets the countdown to 40; other loads keep the component's
            // serialized timer2.
            timer2 = 40;
          
            
           Debug.Log("done");
        }

        else
        {
          // Mid-quiz reloads force level1 back on and hide the other two panels.
          level2.SetActive(false);
          level3.SetActive(false);
            level1.SetActive(true);
        }

   

        // Runs on every path, including the end-of-round refill, so a question is loaded even when
        // level2 is about to cover it.
        GetRandomQuest();
    }
   /// <summary>
   /// Resets the static progress for a new round and shows level1 without reloading. Setting
   /// statewin to 1 keeps Update's level2 check off until the pool empties and refills again.
   /// </summary>
   public void startgame()
    {
         level2.SetActive(false);
                level1.SetActive(true);
         level3.SetActive(false);
         timer2 = 41;
         mark = 0;
         statewin = 1;
         questno = 1;
    }
    /// <summary>
    /// Opens a fixed external URL with Application.OpenURL; the three methods below do the same
    /// with other URLs.
    /// </summary>
    public void OpenYoutubeChannel()
    {

         Application.OpenURL("https://video.example/channel/quiz-channel");
    }
    public void OpenFacebookPageOne()
    {
         Application.OpenURL("https://social.example/page-one");
    }
    public void evnolor()
    {
          Application.OpenURL("https://social.example/page-two");
    }
  public void zentedex()
  {
       Application.OpenURL("https://social.example/page-three");
  }
    // Update is called once per frame

    private void Update()
    {

           // While level3 is active, the countdown is pinned at 555555 seconds, about 6.4 days, so
           // no timeout reload happens.
           if(level3.activeSelf)
           {
               timer2 = 555555;
           }
        // Reapplied every frame, which keeps the screen locked to landscape-left.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        displayedMark = mark;
        // End state: switches to level2 and pins the timer so the timeout branch below cannot
        // reload the scene.
        if(statewin >=2)
        {
            level2.SetActive(true);
            level1.SetActive(false);
              level3.SetActive(false);
              timer2 = 100000000;
        }
       
        Numberofqouest.text = questno.ToString();
        // f0 rounds to whole seconds. For example, 39.6 shows as 40, and the display reads 0 only
        // once timer2 drops below 0.5.
        Timer.text = timer2.ToString("f0");
        // Decremented after the display is written, so the frame that crosses zero still shows the
        // previous value.
        timer2 -= Time.deltaTime;
        if(timer2 <=0f)
        {
           // A timeout counts as a skipped question: it is removed, the counter advances and the
           // scene reloads, with mark and the clip pools untouched.
           unansweredquest.Remove(curentquest);
             questno ++;
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); 
        }
      
    }
    public void playagain()
    {
         // Loads the scene named ui, which must be in the build settings; no static progress is
         // reset here.
         SceneManager.LoadScene("ui"); 
    }
    public void end()
    {
        // Quits the built player; the call does nothing in the editor.
        Application.Quit();
    }

    /// <summary>
    /// Opens a fixed donation URL with Application.OpenURL.
    /// </summary>
    public void donate()
    {
        Application.OpenURL("https://donate.example/quiz-creator");
    }
    /// <summary>
    /// Random.Range's int overload excludes its upper bound, so with 5 questions the index is 0 to
    /// 4. The chosen question and its four answers are then copied into the text fields.
    /// </summary>
    void GetRandomQuest()
    {
        int randomquest = UnityEngine.Random.Range(0,unansweredquest.Count);
        curentquest = unansweredquest[randomquest];
        questtext.text = curentquest.question;
        answer1.text = curentquest.answer1;
        answer2.text = curentquest.answer2;
        answer3.text = curentquest.answer3;
        answer4.text = curentquest.answer4;
        
    }
     

    

    /// <summary>
    /// Plays the praise clip and waits its length in scaled seconds. It then removes the question
    /// and the clip from their pools, advances questno and reloads. gotonextquest has already
    /// removed the question in the same click, and List.Remove on a missing item just returns
    /// false.
    /// </summary>
    IEnumerator playgoodsound()
    {
        modasay.clip = curentgood.nice;
        modasay.Play();
        yield return new WaitForSeconds(modasay.clip.length);
         unansweredquest.Remove(curentquest);
         goodclips.Remove(curentgood);
        
     
         questno ++;
 SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); 
        modasay.clip = curentgood.nice;
    }
     /// <summary>
     /// Same flow as playgoodsound but with a wrong-answer clip, drawn from the separate bad pool.
     /// </summary>
     IEnumerator playbadsound()
    {
        modasay.clip = curentbad.WrongAnswerClip;
        modasay.Play();
        yield return new WaitForSeconds(modasay.clip.length);
         unansweredquest.Remove(curentquest);
        // Removing the played clip keeps wrong-answer clips from repeating until the pool is used
        // up and Start refills it.
        badclips.Remove(curentbad);
        
     
         questno ++;
 SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); 
        
    

    }
   
   
    /// <summary>
    /// Picks a praise clip from the goodclips pool and starts playback; the coroutine does the
    /// removal and reload.
    /// </summary>
    void GetRandomgood()
    {
       // With 3 clips left, Range(0, 3) yields 0, 1 or 2; Start's refill keeps the pool non-empty
       // at each load as long as the inspector array has entries.
       int randomclip = UnityEngine.Random.Range(0,goodclips.Count);
        curentgood = goodclips[randomclip];
        StartCoroutine(playgoodsound());
    }

     /// <summary>
     /// Wrong-answer counterpart of GetRandomgood: it draws from badclips and starts playbadsound.
     /// </summary>
     void GetRandombad()
    {
       int randomclip = UnityEngine.Random.Range(0,badclips.Count);
        curentbad = badclips[randomclip];
        StartCoroutine(playbadsound());
    }

   

     /// <summary>
     /// Started by every answer handler after the clip coroutine. It removes the question at once,
     /// then reloads after delaytimer only if no clip is playing. When the clip is longer than
     /// delaytimer, this check finds it still playing, and the clip coroutine does the reload
     /// instead.
     /// </summary>
     IEnumerator gotonextquest()
    {
      
       
        unansweredquest.Remove(curentquest);
     
     yield return new WaitForSeconds(delaytimer);
    
     
        
        if(!modasay.isPlaying)
        {
 SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); 
        }
       

    }

    /// <summary>
    /// Shows happy and hides sad for ten seconds, then swaps them back; a reload before then
    /// destroys this instance and ends the coroutine.
    /// </summary>
    IEnumerator stophappy()
    {
        sad.SetActive(false);
        happy.SetActive(true);
        yield return new WaitForSeconds(10);
        sad.SetActive(true);
        happy.SetActive(false);
    }
    
    /// <summary>
    /// First answer button. On a right answer it starts a praise clip, scores, turns button1 green
    /// and hides the other three. On a wrong answer it starts a wrong clip, turns the correct
    /// button from the pairing green and non-interactable, and turns the rest red.
    /// </summary>
    public void UserSelectAnswer1()
    {
          timerstart = true;
        if(curentquest.is1fact)
        {


            GetRandomgood();
            // Logs the score before the increment below.
            Debug.Log(mark);
            mark++;
            StartCoroutine(stophappy());
            // Button.colors is a ColorBlock struct, so it is copied, edited and then assigned
            // back; only the assignment changes the button.
            var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(78,255,0,255);
            cbbutton1.pressedColor = new Color32(78,255,0,255);
            cbbutton1.highlightedColor = new Color32(78,255,0,255);
              button1.colors = cbbutton1;
    
   
      
       // Hiding the other buttons leaves only the chosen correct one on screen and blocks further
       // clicks until the reload.
       button2.gameObject.SetActive(false);
         button1.interactable = false;
        
       button3.gameObject.SetActive(false);
       
        button4.gameObject.SetActive(false);

             

        }

        // The correct choice is answer2, whose cell is button4 per the pairing; all other buttons,
        // the clicked button1 included, turn red.
        if(curentquest.is2fact)
        {
          GetRandombad();

          Debug.Log("nnoo maan");
            var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(255,36,27,255);
            cbbutton1.pressedColor = new Color32(255,36,27,255);
            cbbutton1.highlightedColor = new Color32(255,36,27,255);
              button1.colors = cbbutton1;
           var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(255,36,27,255);
            cbbutton2.pressedColor = new Color32(255,36,27,255);
            cbbutton2.highlightedColor = new Color32(255,36,27,255);
            button2.colors = cbbutton2;

          var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(255,36,27,255);
            cbbutton3.pressedColor = new Color32(255,36,27,255);
            cbbutton3.highlightedColor = new Color32(255,36,27,255);
             button3.colors = cbbutton3;

           var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(78,255,0,255);
            cbbutton4.pressedColor = new Color32(78,255,0,255);
            cbbutton4.highlightedColor = new Color32(78,255,0,255);
             button4.colors = cbbutton4;
             button4.interactable = false;
        }

          // The correct choice is answer3, shown on button2.
          if(curentquest.is3fact)
        {
          GetRandombad();
           
            var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(255,36,27,255);
            cbbutton1.pressedColor = new Color32(255,36,27,255);
            cbbutton1.highlightedColor = new Color32(255,36,27,255);
              button1.colors = cbbutton1;

              var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(255,36,27,255);
            cbbutton4.pressedColor = new Color32(255,36,27,255);
            cbbutton4.highlightedColor = new Color32(255,36,27,255);
            button4.colors = cbbutton4;

            var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(255,36,27,255);
            cbbutton3.pressedColor = new Color32(255,36,27,255);
            cbbutton3.highlightedColor = new Color32(255,36,27,255);
             button3.colors = cbbutton3;

           var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(78,255,0,255);
            cbbutton2.pressedColor = new Color32(78,255,0,255);
            cbbutton2.highlightedColor = new Color32(78,255,0,255);
             button2.colors = cbbutton2;
             button2.interactable = false;
        }

         // The correct choice is answer4, shown on button3.
         if(curentquest.is4fact)
        {
          GetRandombad();
            var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(255,36,27,255);
            cbbutton1.pressedColor = new Color32(255,36,27,255);
            cbbutton1.highlightedColor = new Color32(255,36,27,255);
              button1.colors = cbbutton1;

              var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(255,36,27,255);
            cbbutton4.pressedColor = new Color32(255,36,27,255);
            cbbutton4.highlightedColor = new Color32(255,36,27,255);
            button4.colors = cbbutton4;

            var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(255,36,27,255);
            cbbutton2.pressedColor = new Color32(255,36,27,255);
            cbbutton2.highlightedColor = new Color32(255,36,27,255);
             button2.colors = cbbutton2;

           var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(78,255,0,255);
            cbbutton3.pressedColor = new Color32(78,255,0,255);
            cbbutton3.highlightedColor = new Color32(78,255,0,255);
             button3.colors = cbbutton3;
             button3.interactable = false;
        }


        // Started whether the answer was right or wrong, so the question is removed and the reload
        // is scheduled in every case.
        StartCoroutine(gotonextquest());

    }


    /// <summary>
    /// Second answer button. It checks is2fact, whose result cell is button4; otherwise it mirrors
    /// UserSelectAnswer1 with the flags rotated.
    /// </summary>
    public void UserSelectAnswer2()
    {
        timerstart = true;
        if(curentquest.is2fact)
        {
          

        
             GetRandomgood();
            StartCoroutine(stophappy());
            Debug.Log(mark);
            mark++;
       
        // button4 is disabled and colored green, while button2 is hidden along with button1 and
        // button3.
        button4.interactable = false;
        var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(78,255,0,255);
            cbbutton4.pressedColor = new Color32(78,255,0,255);
            cbbutton4.highlightedColor = new Color32(78,255,0,255);
              button4.colors = cbbutton4;
         button1.gameObject.SetActive(false);
        
       button3.gameObject.SetActive(false);
        
        button2.gameObject.SetActive(false);
        
        }
         // The correct choice is answer1, so button1 turns green and stops taking clicks.
         if(curentquest.is1fact)
        {
          GetRandombad();

          Debug.Log("nnoo maan");
            var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(255,36,27,255);
            cbbutton4.pressedColor = new Color32(255,36,27,255);
            cbbutton4.highlightedColor = new Color32(255,36,27,255);
              button4.colors = cbbutton4;
           var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(255,36,27,255);
            cbbutton2.pressedColor = new Color32(255,36,27,255);
            cbbutton2.highlightedColor = new Color32(255,36,27,255);
            button2.colors = cbbutton2;

          var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(255,36,27,255);
            cbbutton3.pressedColor = new Color32(255,36,27,255);
            cbbutton3.highlightedColor = new Color32(255,36,27,255);
             button3.colors = cbbutton3;

           var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(78,255,0,255);
            cbbutton1.pressedColor = new Color32(78,255,0,255);
            cbbutton1.highlightedColor = new Color32(78,255,0,255);
             button1.colors = cbbutton1;
             button1.interactable = false;
        }

          if(curentquest.is3fact)
        {
          GetRandombad();
           
            var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(255,36,27,255);
            cbbutton1.pressedColor = new Color32(255,36,27,255);
            cbbutton1.highlightedColor = new Color32(255,36,27,255);
              button1.colors = cbbutton1;

              var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(255,36,27,255);
            cbbutton4.pressedColor = new Color32(255,36,27,255);
            cbbutton4.highlightedColor = new Color32(255,36,27,255);
            button4.colors = cbbutton4;

            var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(255,36,27,255);
            cbbutton3.pressedColor = new Color32(255,36,27,255);
            cbbutton3.highlightedColor = new Color32(255,36,27,255);
             button3.colors = cbbutton3;

           var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(78,255,0,255);
            cbbutton2.pressedColor = new Color32(78,255,0,255);
            cbbutton2.highlightedColor = new Color32(78,255,0,255);
             button2.colors = cbbutton2;
             button2.interactable = false;
        }

         if(curentquest.is4fact)
        {
          GetRandombad();
            var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(255,36,27,255);
            cbbutton4.pressedColor = new Color32(255,36,27,255);
            cbbutton4.highlightedColor = new Color32(255,36,27,255);
              button4.colors = cbbutton4;

              var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(255,36,27,255);
            cbbutton2.pressedColor = new Color32(255,36,27,255);
            cbbutton2.highlightedColor = new Color32(255,36,27,255);
            button2.colors = cbbutton2;

            var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(255,36,27,255);
            cbbutton1.pressedColor = new Color32(255,36,27,255);
            cbbutton1.highlightedColor = new Color32(255,36,27,255);
             button1.colors = cbbutton1;

           var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(78,255,0,255);
            cbbutton3.pressedColor = new Color32(78,255,0,255);
            cbbutton3.highlightedColor = new Color32(78,255,0,255);
             button3.colors = cbbutton3;
             button3.interactable = false;
        }
        // Same delayed removal and reload as in the other handlers.
        StartCoroutine(gotonextquest());
            
            

    }
    /// <summary>
    /// Third answer button: it checks is3fact, whose result cell is button2.
    /// </summary>
    public void UserSelectAnswer3()
    {
        timerstart = true;
        if(curentquest.is3fact)
        {
         
         GetRandomgood();
            StartCoroutine(stophappy());
            Debug.Log(mark);
            mark++;

        // button2 stays visible as the green correct cell; the three other buttons are hidden.
        button2.interactable = false;
         var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(78,255,0,255);
            cbbutton2.pressedColor = new Color32(78,255,0,255);
            cbbutton2.highlightedColor = new Color32(78,255,0,255);
              button2.colors = cbbutton2;
        button1.gameObject.SetActive(false);
        
        button3.gameObject.SetActive(false);
       
        button4.gameObject.SetActive(false);
       
        }
         if(curentquest.is2fact)
        {
          GetRandombad();

          Debug.Log("nnoo maan");
            var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(255,36,27,255);
            cbbutton2.pressedColor = new Color32(255,36,27,255);
            cbbutton2.highlightedColor = new Color32(255,36,27,255);
              button2.colors = cbbutton2;
           var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(255,36,27,255);
            cbbutton3.pressedColor = new Color32(255,36,27,255);
            cbbutton3.highlightedColor = new Color32(255,36,27,255);
            button3.colors = cbbutton3;

          var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(255,36,27,255);
            cbbutton1.pressedColor = new Color32(255,36,27,255);
            cbbutton1.highlightedColor = new Color32(255,36,27,255);
             button1.colors = cbbutton1;

           var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(78,255,0,255);
            cbbutton4.pressedColor = new Color32(78,255,0,255);
            cbbutton4.highlightedColor = new Color32(78,255,0,255);
             button4.colors = cbbutton4;
             button4.interactable = false;
        }

          if(curentquest.is1fact)
        {
          GetRandombad();
           
            var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(255,36,27,255);
            cbbutton4.pressedColor = new Color32(255,36,27,255);
            cbbutton4.highlightedColor = new Color32(255,36,27,255);
              button4.colors = cbbutton4;

              var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(255,36,27,255);
            cbbutton3.pressedColor = new Color32(255,36,27,255);
            cbbutton3.highlightedColor = new Color32(255,36,27,255);
            button3.colors = cbbutton3;

            var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(255,36,27,255);
            cbbutton2.pressedColor = new Color32(255,36,27,255);
            cbbutton2.highlightedColor = new Color32(255,36,27,255);
             button2.colors = cbbutton2;

           var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(78,255,0,255);
            cbbutton1.pressedColor = new Color32(78,255,0,255);
            cbbutton1.highlightedColor = new Color32(78,255,0,255);
             button1.colors = cbbutton1;
             button1.interactable = false;
        }

         if(curentquest.is4fact)
        {
          GetRandombad();
            var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(255,36,27,255);
            cbbutton4.pressedColor = new Color32(255,36,27,255);
            cbbutton4.highlightedColor = new Color32(255,36,27,255);
              button4.colors = cbbutton4;

              var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(255,36,27,255);
            cbbutton2.pressedColor = new Color32(255,36,27,255);
            cbbutton2.highlightedColor = new Color32(255,36,27,255);
            button2.colors = cbbutton2;

            var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(255,36,27,255);
            cbbutton1.pressedColor = new Color32(255,36,27,255);
            cbbutton1.highlightedColor = new Color32(255,36,27,255);
             button1.colors = cbbutton1;

           var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(78,255,0,255);
            cbbutton3.pressedColor = new Color32(78,255,0,255);
            cbbutton3.highlightedColor = new Color32(78,255,0,255);
             button3.colors = cbbutton3;
             button3.interactable = false;
        }
        
        StartCoroutine(gotonextquest());

    }
     /// <summary>
     /// Fourth answer button: it checks is4fact, whose result cell is button3.
     /// </summary>
     public void UserSelectAnswer4()
    {
        timerstart = true;
        if(curentquest.is4fact)
        {
         
         GetRandomgood();
            StartCoroutine(stophappy());
            Debug.Log(mark);
            mark++;

        // button3 stays visible as the green correct cell; button1, button2 and button4 are
        // hidden.
        button3.interactable = false;
         var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(78,255,0,255);
            cbbutton3.pressedColor = new Color32(78,255,0,255);
            cbbutton3.highlightedColor = new Color32(78,255,0,255);
              button3.colors = cbbutton3;
        button1.gameObject.SetActive(false);
        
        button4.gameObject.SetActive(false);
       
        button2.gameObject.SetActive(false);
        
        }
         if(curentquest.is2fact)
        {
          GetRandombad();

         
            var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(255,36,27,255);
            cbbutton2.pressedColor = new Color32(255,36,27,255);
            cbbutton2.highlightedColor = new Color32(255,36,27,255);
              button2.colors = cbbutton2;
           var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(255,36,27,255);
            cbbutton3.pressedColor = new Color32(255,36,27,255);
            cbbutton3.highlightedColor = new Color32(255,36,27,255);
            button3.colors = cbbutton3;

          var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(255,36,27,255);
            cbbutton1.pressedColor = new Color32(255,36,27,255);
            cbbutton1.highlightedColor = new Color32(255,36,27,255);
             button1.colors = cbbutton1;

           var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(78,255,0,255);
            cbbutton4.pressedColor = new Color32(78,255,0,255);
            cbbutton4.highlightedColor = new Color32(78,255,0,255);
             button4.colors = cbbutton4;
             button4.interactable = false;
        }

          if(curentquest.is3fact)
        {
          GetRandombad();
           
            var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(255,36,27,255);
            cbbutton4.pressedColor = new Color32(255,36,27,255);
            cbbutton4.highlightedColor = new Color32(255,36,27,255);
              button4.colors = cbbutton4;

              var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(255,36,27,255);
            cbbutton1.pressedColor = new Color32(255,36,27,255);
            cbbutton1.highlightedColor = new Color32(255,36,27,255);
            button1.colors = cbbutton1;

            var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(255,36,27,255);
            cbbutton3.pressedColor = new Color32(255,36,27,255);
            cbbutton3.highlightedColor = new Color32(255,36,27,255);
             button3.colors = cbbutton3;

           var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(78,255,0,255);
            cbbutton2.pressedColor = new Color32(78,255,0,255);
            cbbutton2.highlightedColor = new Color32(78,255,0,255);
             button2.colors = cbbutton2;
             button2.interactable = false;
        }

         if(curentquest.is1fact)
        {
          GetRandombad();
            var cbbutton4 = button4.colors;
           cbbutton4.normalColor = new Color32(255,36,27,255);
            cbbutton4.pressedColor = new Color32(255,36,27,255);
            cbbutton4.highlightedColor = new Color32(255,36,27,255);
              button4.colors = cbbutton4;

              var cbbutton2 = button2.colors;
           cbbutton2.normalColor = new Color32(255,36,27,255);
            cbbutton2.pressedColor = new Color32(255,36,27,255);
            cbbutton2.highlightedColor = new Color32(255,36,27,255);
            button2.colors = cbbutton2;

            var cbbutton3 = button3.colors;
           cbbutton3.normalColor = new Color32(255,36,27,255);
            cbbutton3.pressedColor = new Color32(255,36,27,255);
            cbbutton3.highlightedColor = new Color32(255,36,27,255);
             button3.colors = cbbutton3;

           var cbbutton1 = button1.colors;
           cbbutton1.normalColor = new Color32(78,255,0,255);
            cbbutton1.pressedColor = new Color32(78,255,0,255);
            cbbutton1.highlightedColor = new Color32(78,255,0,255);
             button1.colors = cbbutton1;
             button1.interactable = false;
        }
        
         // Same delayed removal and reload as in the other handlers.
         StartCoroutine(gotonextquest());

    }


}
