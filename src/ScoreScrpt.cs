/*
 * Runs one timed level: Start loads saved progress from PlayerPrefs, finds the scene's UI by
 * object name, hides every overlay except the time-extension panel, and spawns the starting balls.
 * Update then polls PlayerPrefs each frame, treating GameTime and PromoOK as signals: a GameTime
 * other than 1 closes that panel and becomes the time limit, and a PromoOK of 2 marks the level
 * done and loads the next build index. While any overlay is active the countdown is frozen, and
 * the paused span is added back on resume. A level ends when the clock runs out or totbals reaches
 * zero, saving attempts, progress and total score.
 */
using UnityEngine;
using UnityEngine.UI;

using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;

public class ScoreScrpt : MonoBehaviour
{
    public int myscore = 100;
    /// <summary>
    /// Overwritten in Start with the active scene's build index, so the Inspector value has no
    /// effect.
    /// </summary>
    public int curlevel = 56;
    public int bgnredball = 1;
    public int bgnblueball = 1;
    public int bgnyellowball = 1;
    public int bgngreenball = 1;
    public int bgnorangeball = 1;
    public int bgnpinkball = 1;
    /// <summary>
    /// The level is complete once this reaches zero; this class only reads it.
    /// </summary>
    public int totbals = 6;
    private int gmeTme;

    public float startTme;
    /// <summary>
    /// Replaced by the GameTime pref value when the extension panel closes, then lengthened by each
    /// paused span.
    /// </summary>
    public float ttmeAvl = 122f; //seconds..  180 is for 3 mins.
    private Text mscrboard;
    private Text msctxtlevel;
  
    private Text mschint;
    private Text mschighscor;
    private Text mscnxtstep;
    private Text ballremain;
    /// <summary>
    /// A timed-out attempt whose number reaches this shows the promotion panel instead of the
    /// replay menu.
    /// </summary>
    private int mxtries = 25;
    
    public GameObject mredball;
    public GameObject mblueball;
    public GameObject myellowball;
    public GameObject mgreenball;
    public GameObject morangeball;
    public GameObject mpinkball;
  
    private GameObject mMenuCntrl;
    private GameObject mscgamovrimg;
    private GameObject msclvlcmpimg;
    private GameObject mscgmepause;
    private GameObject mscrewrdvid;
    private GameObject mscpromotlvl;
    private Text txtAtmp;
    public GameObject clckMain;

    /// <summary>
    /// Seconds since Start as of the last unpaused frame; it stays frozen while an overlay is up.
    /// </summary>
    private float tmeElp;
    private float ElpTotTme;
    /// <summary>
    /// Length of the current pause, or -1 once it has been added back; it starts at 0, so time
    /// spent before the first unpaused frame is also added back.
    /// </summary>
    private float pausTme;

    private int crlev;
    private int cratmp;
    private int promoOk;

    private void Start()
    {
        // Resetting both keys keeps the time-extension panel open until GameTime changes, and
        // clears any leftover promotion signal.
        PlayerPrefs.SetInt("PromoOK", 0);
        PlayerPrefs.SetInt("GameTime",1);
        curlevel = SceneManager.GetActiveScene().buildIndex;
        startTme = Time.time; //gives current game running time
        mscrboard = GameObject.Find("txtScore").GetComponent<Text>(); //get text component for score..  txtScore is componenet name
        msctxtlevel = GameObject.Find("txtLevel").GetComponent<Text>(); //get text component for level..  txtLevel is componenet name
        msctxtlevel.text = "Level " + curlevel.ToString();
        mschighscor = GameObject.Find("txtHighScore").GetComponent<Text>();
       mscgamovrimg = GameObject.Find("ObjimgGamOvr");
        msclvlcmpimg = GameObject.Find("ObjimgLvlCmplt");
       mscnxtstep = GameObject.Find("txtNxtStep").GetComponent<Text>();
        ballremain = GameObject.Find("txtBalls").GetComponent<Text>();
        ballremain.text = "Balls Left\n" + totbals.ToString();
        mMenuCntrl = GameObject.Find("gameoverobj");
        mscgmepause = GameObject.Find("gmePused");
        mscrewrdvid = GameObject.Find("extndTime");
        mscpromotlvl = GameObject.Find("extpromoted");
        // LevelOver holds the highest completed level, so crlev is the first level not yet
        // completed; attempts are counted and shown only when curlevel is at or past it.
        crlev = PlayerPrefs.GetInt("LevelOver", 0);
        crlev = crlev +1 ;
        // Stored attempts plus one gives this attempt's number; it is written back only on a
        // timeout.
        cratmp = PlayerPrefs.GetInt("CrntAtmpt", 0);
        cratmp = cratmp + 1;

        txtAtmp = GameObject.Find("txtAttempt").GetComponent<Text>();
        txtAtmp.text = "Level " + curlevel + ", attempt " + cratmp.ToString() ;
        Text txtAtmpro = GameObject.Find("txtAttemptPromot").GetComponent<Text>();
        txtAtmpro.text = "Level " + curlevel + ", attempt " + cratmp.ToString();
        if (curlevel >= crlev)
        {
            txtAtmp.enabled = true;
        }
        else
        {
            txtAtmp.enabled = false;
        }
        mscrewrdvid.SetActive(true);
        mscpromotlvl.SetActive(false);
        mMenuCntrl.SetActive(false);
        mscgmepause.SetActive(false);
        mscgamovrimg.SetActive(false);
        msclvlcmpimg.SetActive(false);
        mschighscor.text = "Total Score " + PlayerPrefs.GetInt("TotalScore",0).ToString();
       
        // Each loop spawns that colour's count of balls at one shared spot, so a count of 0 spawns
        // none.
        Vector2 pos = new Vector2(-0.11f, -1.1f); //bgn redball pos        
        for (int k = 1; k <= this.bgnredball; k++)
        {
           GameObject.Instantiate(mredball, pos, Quaternion.identity);
        }
        pos = new Vector2(-0.11f, -1.2f); //bgn blueball pos        
        for (int k = 1; k <= this.bgnblueball; k++)
        {
            GameObject.Instantiate(mblueball, pos, Quaternion.identity);
        }
        pos = new Vector2(-0.21f, -1.3f); //bgn yellowball pos        
        for (int k = 1; k <= this.bgnyellowball; k++)
        {
            GameObject.Instantiate(myellowball, pos, Quaternion.identity);
        }
        pos = new Vector2(-0.31f, -1.4f); //bgn greenball pos        
        for (int k = 1; k <= this.bgngreenball; k++)
        {
            GameObject.Instantiate(mgreenball, pos, Quaternion.identity);
        }
        pos = new Vector2(-0.41f, -1.5f); //bgn orangeball pos        
        for (int k = 1; k <= this.bgnorangeball; k++)
        {
            GameObject.Instantiate(morangeball, pos, Quaternion.identity);
        }
        pos = new Vector2(-0.51f, -1.6f); //bgn pinkball pos        
        for (int k = 1; k <= this.bgnpinkball; k++)
        {
            GameObject.Instantiate(mpinkball, pos, Quaternion.identity);
        }

    }
    private void  Update()
    {
        promoOk = PlayerPrefs.GetInt("PromoOK", 0);
        // A value of 2 clears the attempts, records this level as completed and loads the next
        // scene by build index.
        if (promoOk == 2)
        {
            PlayerPrefs.SetInt("PromoOK", 0);
            PlayerPrefs.SetInt("CrntAtmpt", 0);
            PlayerPrefs.SetInt("LevelOver", curlevel);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
      
        if (mscpromotlvl.activeSelf == false)
        {
            gmeTme = PlayerPrefs.GetInt("GameTime", 1);
            
            // While GameTime stays 1, the extension panel is forced open and every other overlay
            // is hidden.
            if (gmeTme == 1)
            {                                 
                    mscrewrdvid.SetActive(true);                
                    mscpromotlvl.SetActive(false);
                    mMenuCntrl.SetActive(false);
                    mscgmepause.SetActive(false);
                    mscgamovrimg.SetActive(false);
                    msclvlcmpimg.SetActive(false);                              
            }
            else if (mscrewrdvid.activeSelf == true)
            {
                clckMain.SetActive(true);
                mscrewrdvid.SetActive(false);
                mMenuCntrl.SetActive(false);
                mscgmepause.SetActive(false);
                mscgamovrimg.SetActive(false);
                msclvlcmpimg.SetActive(false);
                ttmeAvl = PlayerPrefs.GetInt("GameTime", 1);
            }
        }
                  
        ElpTotTme = Time.time - startTme;

        if (mMenuCntrl.activeSelf == true || mscgmepause.activeSelf == true || mscrewrdvid.activeSelf == true || mscpromotlvl.activeSelf == true)
        {
            // tmeElp is not advanced here, so this difference grows with the whole pause.
            pausTme = ElpTotTme - tmeElp;
            return;
        }


        if (pausTme >= 0f)
        {
            // Adds the paused span to the limit, so time spent under an overlay never counts
            // against the player.
            ttmeAvl = ttmeAvl + ElpTotTme - tmeElp;
            pausTme = -1f;
        }

        tmeElp = Time.time - startTme; // total time ellapsed
        
        // The cast truncates, so with 125.7 s left the display reads 02 : 05, and with 0.9 s left
        // intTim is already 0 and the level times out.
        int intTim = (int)(ttmeAvl - tmeElp);  //we want to show timer counting down to 00.
        int minLeft = intTim / 60;// to get minutes
        int minSecs = minLeft * 60;  // seconds in whole minutes
        int secLeft = intTim - minSecs;
        string Tmests = minLeft.ToString("00") + " : " + secLeft.ToString("00");
        string pntscore = myscore.ToString();
        mscrboard.text = "Score " + pntscore + "\nTime Left " + Tmests;
        ballremain.text = "Balls Left\n" + totbals.ToString();
       
        if (intTim <= 0)
        {
         GameObject.Find("AudioListBckGrnd").GetComponent<AudioSource>().Stop();
            // Only a level not yet completed counts attempts; replaying a completed level just
            // offers a replay.
            if (curlevel >= crlev)
            {
                PlayerPrefs.SetInt("CrntAtmpt", cratmp);
                // On the 25th timed-out attempt the promotion panel opens; from then on, Update
                // waits for PromoOK to become 2.
                if (cratmp >= mxtries)
                {
                    mscpromotlvl.SetActive(true);
                    clckMain.SetActive(false);
                                                         
                }
                else
                {
                    mscnxtstep.text = "Replay Level " + curlevel.ToString();
                    mMenuCntrl.SetActive(true);
                    mscgamovrimg.SetActive(true);
                    clckMain.SetActive(false);
                  
                }
            }
            else
            {
            mscnxtstep.text = "Replay Level " + curlevel.ToString();
            mMenuCntrl.SetActive(true);
            mscgamovrimg.SetActive(true);
            clckMain.SetActive(false);
            }
        }
        // This runs once, because the menu it opens makes the next frame return early at the
        // overlay check. LevelOver only ever increases, and myscore is added to TotalScore.
        if (totbals <= 0)
        {
            int crntlvl = PlayerPrefs.GetInt("LevelOver", 0);
            if (curlevel > crntlvl)
            {
                PlayerPrefs.SetInt("LevelOver", curlevel);
            }
            int ttlscore = PlayerPrefs.GetInt("TotalScore", 0);
            PlayerPrefs.SetInt("TotalScore",  myscore + ttlscore);
            PlayerPrefs.SetInt("CrntAtmpt", 0);
            mscnxtstep.text = "Next Level " + (curlevel+1).ToString();
            mMenuCntrl.SetActive(true);
            msclvlcmpimg.SetActive(true);
            clckMain.SetActive(false);
            GameObject.Find("AudioListBckGrnd").GetComponent<AudioSource>().Stop();
        }
        
    }
}
