/*
 * Scores balls and bonus props that enter this basket's trigger, adding to the ScoreScrpt on the
 * object named GameScor. mstat picks the basket's color: values below 7 accept one ball color
 * only, while 7 or more accepts every color and falls back to its starting value after
 * autochngafta catches. Update feeds mstat to the Animator each frame, so a change made elsewhere
 * shows on the next frame.
 */
using UnityEngine;

public class enterbaske : MonoBehaviour
{
    public GameObject inbaskanim;
    public GameObject nobaskanim;
    public GameObject mscore10;
    public GameObject mscore20;
    public GameObject mscore30;
    public GameObject noBallSnd;
    public int autochngafta;
    int crntautocnt;

	private ScoreScrpt mainscore;
	public int mstat = 1;
    int strtstat = 1;
    AudioSource audsrcbask;
    AudioSource noballsound;
    Animator mybascolr;
    int bnspoin;
// Start is called before the first frame update
void Start()
    {
        // Keeps the inspector's mstat so a later any-color state can fall back to it.
        strtstat = mstat;
        audsrcbask = GetComponent<AudioSource>();
        noballsound = noBallSnd.GetComponent<AudioSource>();
        // Find returns null when no object named GameScor exists, so this line then throws.
        mainscore = GameObject.Find("GameScor").GetComponent<ScoreScrpt>();
        mybascolr = GetComponent<Animator>();
        // Replaces any inspector value: with 2, every second any-color catch resets the counter
        // and mstat.
        autochngafta = 2;
    }

    // Update is called once per frame
    void Update()
    {
        mybascolr.SetInteger("BasketColor", mstat);

    }

    void OnTriggerEnter2D(Collider2D other) {

        // Effects appear where the object enters.
        Vector2 entrypos = other.transform.position;
        // Score popups appear 0.45 units above the entry point.
        Vector2 textpos = new Vector2(entrypos.x, entrypos.y + 0.45f);
        if (other.tag == "blueball" || other.tag == "yellowball" || other.tag == "redball" || other.tag == "greenball" || other.tag == "pinkball" || other.tag == "orangeball") {
            if (mstat < 7) {
                // && binds tighter than ||, so each pair reads as one color match: 1 red, 2 blue,
                // 3 pink, 4 orange, 5 green, 6 yellow; an mstat of 0 or below matches nothing.
                if (mstat == 1 && other.tag == "redball" || (mstat == 2 && other.tag == "blueball" || mstat == 3 && other.tag == "pinkball" || mstat == 4 && other.tag == "orangeball" || mstat == 5 && other.tag == "greenball" || mstat == 6 && other.tag == "yellowball")) {
                    audsrcbask.Play();

                    GameObject newAnim = Instantiate(inbaskanim, entrypos, Quaternion.identity);
                    Destroy(newAnim.gameObject, 0.4f);

                    Destroy(other.gameObject, 0f);
                    mainscore.myscore = mainscore.myscore + 10;
                    mainscore.totbals--;
                    GameObject newscor = Instantiate(mscore10, textpos, Quaternion.identity);
                    Destroy(newscor.gameObject, 0.5f);

                } else {
                    // A wrong color keeps the ball in play and leaves score and totbals unchanged.
                    noballsound.Play();
                    GameObject newAnim = Instantiate(nobaskanim, entrypos, Quaternion.identity);
                    Destroy(newAnim.gameObject, 0.5f);
                }
            } else {
                if (autochngafta > 0) {
                    crntautocnt += 1;
                    // The catch that triggers the reset still scores below.
                    if (crntautocnt >= autochngafta) {
                        crntautocnt = 0;
                        mstat = strtstat;
                    }
                }
                audsrcbask.Play();
                GameObject newAnim = Instantiate(inbaskanim, entrypos, Quaternion.identity);
                Destroy(newAnim.gameObject, 0.4f);
                Destroy(other.gameObject, 0f);
                mainscore.myscore = mainscore.myscore + 10;
                mainscore.totbals--;
                GameObject newscor = Instantiate(mscore10, textpos, Quaternion.identity);
                Destroy(newscor.gameObject, 0.5f);
            }

        } else if (other.tag == "BasketProp") {
            audsrcbask.Play();
            GameObject newAnim = Instantiate(inbaskanim, entrypos, Quaternion.identity);
            Destroy(newAnim.gameObject, 0.4f);
            // Bonus values other than 10, 20 or 30 still play sound and animation but add no
            // points; props never lower totbals.
            bnspoin = other.GetComponent<SelfDestruc>().bnspoints;
            if (bnspoin == 10) {
                GameObject newscor = Instantiate(mscore10, textpos, Quaternion.identity);
                mainscore.myscore = mainscore.myscore + 10;
                Destroy(newscor.gameObject, 0.5f);
            }

            if (bnspoin == 20) {
                GameObject newscor = Instantiate(mscore20, textpos, Quaternion.identity);
                mainscore.myscore = mainscore.myscore + 20;
                Destroy(newscor.gameObject, 0.5f);

            }

            if (bnspoin == 30) {
                GameObject newscor = Instantiate(mscore30, textpos, Quaternion.identity);
                mainscore.myscore = mainscore.myscore + 30;
                Destroy(newscor.gameObject, 0.5f);
            }
        }



    }
}
