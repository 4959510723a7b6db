/*
 * Makes a ball count down its contacts with objects tagged Basket. On the last one it destroys
 * itself, optionally sets that basket's mstat to 7, and, if keepball is set, spawns a ball of a
 * random colour at a fixed respawn point.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using System;


public class SelfDestruc : MonoBehaviour {

    public GameObject mredball;
    public GameObject mblueball;
    public GameObject myellowball;
    public GameObject mgreenball;
    public GameObject morangeball;
    public GameObject mpinkball;
    /// <summary>
    /// Basket contacts left before the ball is destroyed; a value of 0 or less destroys it on the
    /// first contact.
    /// </summary>
    public int destry_aft_tms;
    public bool chngebskColAll;
    public int bnspoints = 10;
    public bool keepball = true;
   

    // Use this for initialization
    void Start () {

      
    }
	
	// Update is called once per frame
	void Update () {

    }

    /// <summary>
    /// Triggers from objects with any other tag are ignored, and the counter does not change.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
       
        if (other.gameObject.tag == "Basket")
        {
            destry_aft_tms--;
            if (destry_aft_tms <= 0)
            {
                // Unity defers the destruction to the end of the frame, so the respawn code below
                // still runs.
                Destroy(gameObject);
                if (true == chngebskColAll)
                {
                    // The basket's collider object must carry an enterbaske component, or the
                    // assignment below fails.
                    enterbaske bsk = other.GetComponent<enterbaske>();
                    bsk.mstat = 7;
                }
                if (true == keepball)
                {                    
                    // The integer overload excludes its upper bound, so rndcount is 1 to 6 and
                    // each case maps to one colour. The default case is never reached.
                    int rndcount = UnityEngine.Random.Range(1, 7);
                    Vector2 ballgne = new Vector2(-0.01f, 0.93f); //respawn ball pos        

                    switch (rndcount)
                    {
                        case 1:
                            
                            Instantiate(mredball, ballgne, Quaternion.identity);
                            break;
                        case 2:
                            
                            Instantiate(mblueball, ballgne, Quaternion.identity);
                            break;
                        case 3:                           
                            Instantiate(mgreenball, ballgne, Quaternion.identity);
                            break;
                        case 4:                          
                            Instantiate(myellowball, ballgne, Quaternion.identity);
                            break;
                        case 5:
                            Instantiate(mpinkball, ballgne, Quaternion.identity);
                            break;
                        case 6:
                            Instantiate(morangeball, ballgne, Quaternion.identity);
                            break;
                        default:
                            Instantiate(mgreenball, ballgne, Quaternion.identity);
                            break;

                    }

                   
                }
                               
            }


        }
    }
}
