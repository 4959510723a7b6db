/*
 * Handles the in-level menu and rewarded ads. Escape or gmepsd hides clckMain and shows
 * mscgmepase, and gmeconti swaps them back. nextlevl reads the txtNxtStep label to either load the
 * next build index or reload the current one. Both ad methods share the PlayerPrefs counter
 * AdLdTms, which picks a Unity Ads video for its first 26 uses and a Google Mobile Ads rewarded
 * video after that. Both also write FRM, so that HandleShowResult can tell, after a finished Unity
 * ad, whether to raise GameTime or set PromoOK.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class MenuCntrlScrpt : MonoBehaviour
{
    Text mscnxtstep1;
    public GameObject mscgmepase;
    public GameObject clckMain;
    Text txRtry;
    Text txRtryP;

    // Use this for initialization
    void Start ()
    {
        clckMain.SetActive (false);

        // Both labels are looked up by name only here, so they must exist and be active when the
        // scene starts. The ad methods rely on these references.
        txRtry = GameObject.Find("txtRetry").GetComponent<Text>();
        txRtryP = GameObject.Find("txtRetryPromot").GetComponent<Text>();

        txRtry.enabled = false;
        txRtryP.enabled = false;
    }
	
	// Update is called once per frame
	void Update ()
    {
        //Display pause menu with ESC button
        if (Input.GetKeyDown("escape"))
        {
            clckMain.SetActive(false);
            mscgmepase.SetActive(true);
        }
	}

    public void nextlevl()
    {
        mscnxtstep1 = GameObject.Find("txtNxtStep").GetComponent<Text>();
        string k = mscnxtstep1.text;


        // The label must be at least 10 characters or Substring throws. Only text that starts with
        // exactly "Next Level" advances; anything else restarts the level.
        string l = k.Substring(0, 10);
        Debug.Log(l);

        if (l == "Next Level")
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1); //load the next scene
        }
        else
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex); //reload the current scene
        }

    }

    public void allevels()
    {
        SceneManager.LoadScene(0); //load the first scene
    }

    public void gamexxt()
    {
        Application.Quit();
    }

    public void gmepsd()
    {
        clckMain.SetActive(false);
        mscgmepase.SetActive(true);
    }

    public void gmeconti()
    {
        clckMain.SetActive(true);
        mscgmepase.SetActive(false);
    }

    public void shwRewdVid()
    {
        int t = PlayerPrefs.GetInt("AdLdTms", 0);

        // Values 0 to 25 use Unity Ads, so the first 26 calls go there before the counter switches
        // to the other network.
        if (t <= 25)
        {

            if (Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                txRtry.enabled = false;
                PlayerPrefs.SetInt("FRM", 1);
                Advertisement.Show("rewardedVideo", options);
            }
            else
            {
                txRtry.enabled = true;
            }
        }
        else
        {
            if (RewardBasedVideoAd.Instance.IsLoaded())
            {
                txRtry.enabled = false;
                PlayerPrefs.SetInt("FRM", 1);
                RewardBasedVideoAd.Instance.Show();
            }
            else
            {
                txRtry.enabled = true;
            }
        }

        // Counts every attempt, whether an ad was shown or not. E.g. a stored 25 takes the Unity
        // branch and saves 26.
        t++;

        PlayerPrefs.SetInt("AdLdTms", t);
    }

    public void normlStartGme()
    {
        // 122 is the normal GameTime. A finished Unity ad started from shwRewdVid sets 182
        // instead.
        PlayerPrefs.SetInt("GameTime", 122);
    }

    public void keeptryin()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void shwRewdVidPromot()
    {
        int t = PlayerPrefs.GetInt("AdLdTms", 0);

        if (t <= 25)
        {
            Debug.Log("Unity AD "+t);
            if (Advertisement.IsReady("rewardedVideo"))
            {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                txRtryP.enabled = false;
                // FRM 2 marks a request from the promo prompt, so a finished ad sets PromoOK
                // rather than GameTime.
                PlayerPrefs.SetInt("FRM", 2);
                Advertisement.Show("rewardedVideo", options);
            }
            else
            {
                txRtryP.enabled = true;
            }
        }
        else
        {
            Debug.Log("Admob AD "+t);
            if (RewardBasedVideoAd.Instance.IsLoaded())
            {
                txRtryP.enabled = false;
                PlayerPrefs.SetInt("FRM", 2);
                RewardBasedVideoAd.Instance.Show();
            }
            else
            {
                txRtryP.enabled = true;
            }
        }

        t++;

        PlayerPrefs.SetInt("AdLdTms", t);
    }

    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");

                // Defaults to 1 when FRM was never written, which grants the time bonus.
                int t = PlayerPrefs.GetInt("FRM", 1);

                if(t==1)
                {
                    PlayerPrefs.SetInt("GameTime", 182);
                }
                else
                {
                    PlayerPrefs.SetInt("PromoOK", 2);
                }
                

                break;
            // Skipped and failed ads leave GameTime and PromoOK unchanged.
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }


}
