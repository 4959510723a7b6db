/*
 * Builds the level grid under this object at Start. For levels 1 to nooflevls it clones the opened
 * prefab when the level is at most the saved LevelOver plus one, and the locked prefab otherwise.
 * Each clone and its child Text get the level number, e.g. a stored 2 opens 1 to 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopulateGrid : MonoBehaviour
{
    public GameObject prelvllckd;
    public GameObject prelvlopnd;
    public GameObject prelvlnumb;

    public GameObject prelvlnumbloc;

    public int nooflevls;

    public Text knd;

    // Use this for initialization
    void Start ()
    {
        Populate();
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void Populate()
    { 
        int t = PlayerPrefs.GetInt("LevelOver", 0)+1;

        for (int i=1;i<=nooflevls;++i)
        {
            if (i<=t)
            {
                GameObject temp = Instantiate(prelvlopnd, transform);
                temp.name = i.ToString();
                temp.GetComponentInChildren<Text>().text = i.ToString();
            }
            else {
                GameObject temp = Instantiate(prelvllckd, transform);
                temp.name = i.ToString();
                temp.GetComponentInChildren<Text>().text = i.ToString();
            }

        }
    }
}
