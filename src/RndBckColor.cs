using UnityEngine;

/// <summary>
/// Gives the background sprite a random light colour chosen from the table.
/// </summary>
public class RndBckColor : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		string[] clt = new string[20] ;

        clt[1]  = "#FFD3CEFF";
        clt[2]  = "#FFE5CEFF";
        clt[3]  = "#FFFCCEFF";
        clt[4]  = "#E8FFCEFF";
        clt[5]  = "#CEFFD9FF";
        clt[6]  = "#CEFFD9FF";
        clt[7]  = "#CEE3FFFF";
        clt[8]  = "#D6CEFFFF";
        clt[9]  = "#FACEFFFF";
        clt[10] = "#FFCEEEFF";
        clt[11] = "#FFCEDBFF";
        clt[12] = "#FFCECEFF";

        // The int overload of Random.Range excludes the upper bound, so this picks from indices 1
        // to 12.
        int j = Random.Range(1, 13);

        // Strings are "#RRGGBBAA", with AA=FF meaning fully opaque.
        ColorUtility.TryParseHtmlString(clt[j], out Color newCol);

        GetComponent<SpriteRenderer>().color = newCol;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
