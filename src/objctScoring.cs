/*
 * On each 2D collision with an object tagged as one of six ball colours, adds bnsscer to myscore
 * of the ScoreScrpt on GameScor and plays any attached AudioSource. When destaftpnts is positive,
 * it also totals the points and destroys this object once they reach destaftpnts, e.g. 5 per hit
 * with a limit of 15 destroys it on the third hit.
 */
using UnityEngine;

public class objctScoring : MonoBehaviour
{
    public int destaftpnts;
    private int pntsdnttlnw;
    public int bnsscer = 5;

    // Use this for initialization
    void Start ()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.collider.tag == "blueball" || other.collider.tag == "yellowball" || other.collider.tag == "redball" || other.collider.tag == "greenball" || other.collider.tag == "pinkball" || other.collider.tag == "orangeball")
        {
            GameObject.Find("GameScor").GetComponent<ScoreScrpt>().myscore = GameObject.Find("GameScor").GetComponent<ScoreScrpt>().myscore + bnsscer;

            if (GetComponent<AudioSource>() != null)
            {
                GetComponent<AudioSource>().Play();
            }

            if (destaftpnts > 0)
            {
                pntsdnttlnw = pntsdnttlnw + bnsscer;
                if (pntsdnttlnw >= destaftpnts)
                {
                    Destroy(this.gameObject);
                }
            }

        }
    }

}
