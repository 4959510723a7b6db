/*
 * Runs the level-select screen from one saved number. Start reads the PlayerPrefs key LevelOver,
 * which is 0 when unset, and adds one to get the highest level the player may open. It then gives
 * every button above that limit, up to lvlbtn60, the disabled sprite. Each loadlvlN method loads
 * build scene N only when N is not above the limit, so a click on a locked level does nothing,
 * while gmenwply jumps straight to the limit. The other handlers toggle the help panel, open
 * external store pages and quit. Until Start has run lvlovr is 0, so every loadlvlN gate fails.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelClick : MonoBehaviour {
	/// <summary>
	/// Sprite put on the Image of each locked level button in Start. Only the look changes: the
	/// Button stays clickable and the loadlvlN gate is what blocks the load.
	/// </summary>
	public Sprite imagedisb;
	/// <summary>
	/// Help panel that Start hides and howtoShw shows or hides.
	/// </summary>
	public GameObject hlppnl;
	/// <summary>
	/// Highest level that may be loaded, the saved LevelOver plus one, so at least 1 once Start has
	/// run.
	/// </summary>
	private int lvlovr;
	/// <summary>
	/// Level number asked for by the latest loadlvlN call. Each method overwrites it before
	/// comparing, so nothing carries over between clicks.
	/// </summary>
	private int slclvl;

	// Use this for initialization
	void Start () {
		// Forces the help panel closed, whatever state it was saved in with the scene.
		hlppnl.SetActive (false);

		// A missing key gives 0, so a first run unlocks only level 1.
		lvlovr = PlayerPrefs.GetInt("LevelOver",0);
		// E.g. a stored 3 gives lvlovr 4, so levels 1 to 4 are open.
		lvlovr = lvlovr  + 1;

		// Starts one past the limit, so the highest unlocked button keeps its normal sprite. With
		// lvlovr 4 this greys lvlbtn5 to lvlbtn60, and with lvlovr 60 or more the body never runs.
		for(int i=lvlovr+1;i<=60; ++i)
		{
			string lvlbn = "lvlbtn" + i.ToString();
			// GameObject.Find returns only active objects, so every lvlbtn name in this range must
			// exist and be active when Start runs, or this line throws a NullReferenceException.
			GameObject.Find (lvlbn).GetComponent<Button> ().image.sprite = imagedisb;
		}

	}

	/// <summary>
	/// Hands a fixed store-page address to the operating system through Application.OpenURL and
	/// leaves the scene as it is.
	/// </summary>
	public void apldQuote ()
	{
		Application.OpenURL ("http://play.google.com/store/apps/details?id=com.example.quotesapp");
	}

	/// <summary>
	/// Same as apldQuote, for a second store page.
	/// </summary>
	public void apldTacToe ()
	{
		Application.OpenURL ("http://play.google.com/store/apps/details?id=com.example.tactoeapp");
	}

	/// <summary>
	/// Loads the build scene whose index equals lvlovr, the highest unlocked level, so level N must
	/// be build index N, as the loadlvlN gates also assume. E.g. a stored LevelOver of 3 opens
	/// scene 4.
	/// </summary>
	public void gmenwply ()
	{
		SceneManager.LoadScene (lvlovr);
	}

	/// <summary>
	/// Flips the panel's own active flag, so repeated clicks alternate between shown and hidden.
	/// </summary>
	public void howtoShw ()
	{
		if (hlppnl.activeSelf) {
			hlppnl.SetActive (false);
		} else {
			hlppnl.SetActive (true);
		}
	}

	/// <summary>
	/// Application.Quit is ignored in the editor and only closes a built player.
	/// </summary>
	public void gamexxte ()
	{
		Application.Quit ();
	}

	/// <summary>
	/// Always passes once Start has run, since the smallest value Start can give lvlovr is 1.
	/// </summary>
	public void loadlvl1()
	{
		slclvl = 1;

		if (lvlovr >= slclvl) {
			SceneManager.LoadScene (slclvl);
		}

	}

	/// <summary>
	/// Opens only when the stored LevelOver is at least 1, which makes lvlovr 2.
	/// </summary>
	public void loadlvl2()
	{
		slclvl = 2;

		if (lvlovr >= slclvl) {
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl3()
	{
		slclvl = 3;

		if (lvlovr >= slclvl) {
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl4()
	{
		slclvl = 4;

		if (lvlovr >= slclvl) {
			SceneManager.LoadScene (slclvl);
		}

	}

	public void loadlvl5()
	{
		slclvl = 5;

		if (lvlovr >= slclvl) {
			SceneManager.LoadScene (slclvl);
		}

	}

	public void loadlvl6()
	{
		slclvl = 6;

		if (lvlovr >= slclvl) {
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl7()
	{
		slclvl = 7;

		if (lvlovr >= slclvl) {
			SceneManager.LoadScene (slclvl);
		}

	}

	public void loadlvl8()
	{
		slclvl = 8;

		if (lvlovr >= slclvl) {
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl9()
	{
		slclvl = 9;

		if (lvlovr >= slclvl) {
			SceneManager.LoadScene (slclvl);
		}

	}


	/// <summary>
	/// A stored LevelOver of 9 makes lvlovr 10 and loads scene 10. A stored 8 makes lvlovr 9 and
	/// the click is ignored.
	/// </summary>
	public void loadlvl10()
	{
		slclvl = 10;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl11()
	{
		slclvl = 11;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}
	}


	public void loadlvl12()
	{
		slclvl = 12;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl13()
	{
		slclvl = 13;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl14()
	{
		slclvl = 14;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}


	public void loadlvl15()
	{
		slclvl = 15;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}


	public void loadlvl16()
	{
		slclvl = 16;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl17()
	{
		slclvl = 17;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl18()
	{
		slclvl = 18;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl19()
	{
		slclvl = 19;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	/// <summary>
	/// Needs a stored LevelOver of 19 or more. Below that, lvlovr is under 20 and no scene loads.
	/// </summary>
	public void loadlvl20()
	{
		slclvl = 20;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl21()
	{
		slclvl = 21;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}


	public void loadlvl22()
	{
		slclvl = 22;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl23()
	{
		slclvl = 23;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl24()
	{
		slclvl = 24;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl25()
	{
		slclvl = 25;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl26()
	{
		slclvl = 26;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}


	public void loadlvl27()
	{
		slclvl = 27;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl28()
	{
		slclvl = 28;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl29()
	{
		slclvl = 29;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl30()
	{
		slclvl = 30;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl31()
	{
		slclvl = 31;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl32()
	{
		slclvl = 32;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}


	public void loadlvl33()
	{
		slclvl = 33;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl34()
	{
		slclvl = 34;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}

	public void loadlvl35()
	{
		slclvl = 35;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}


	public void loadlvl36()
	{
		slclvl = 36;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}


	}




	public void loadlvl37() {
		slclvl=37;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl38() {
		slclvl=38;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl39() {
		slclvl=39;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	/// <summary>
	/// With lvlovr exactly 40, this is the highest level that opens and the same scene gmenwply
	/// loads.
	/// </summary>
	public void loadlvl40() {
		slclvl=40;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}




	public void loadlvl41() {
		slclvl=41;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl42() {
		slclvl=42;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl43() {
		slclvl=43;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl44() {
		slclvl=44;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}




	public void loadlvl45() {
		slclvl=45;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl46() {
		slclvl=46;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl47() {
		slclvl=47;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}

	public void loadlvl48() {
		slclvl=48;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}




	public void loadlvl49() {
		slclvl=49;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}




	public void loadlvl50() {
		slclvl=50;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}

	public void loadlvl51() {
		slclvl=51;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl52() {
		slclvl=52;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl53() {
		slclvl=53;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl54() {
		slclvl=54;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl55() {
		slclvl=55;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl56() {
		slclvl=56;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl57() {
		slclvl=57;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl58() {
		slclvl=58;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl59() {
		slclvl=59;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}




	/// <summary>
	/// Level 60 has the last button Start can grey out. It opens once the stored LevelOver reaches
	/// 59, and at that point Start's loop runs zero times.
	/// </summary>
	public void loadlvl60() {
		slclvl=60;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	/// <summary>
	/// From here on Start gives no button the disabled sprite, but the gate is the same: scene 61
	/// loads only with a stored LevelOver of 60 or more.
	/// </summary>
	public void loadlvl61() {
		slclvl=61;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl62() {
		slclvl=62;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}




	public void loadlvl63() {
		slclvl=63;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl64() {
		slclvl=64;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl65() {
		slclvl=65;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl66() {
		slclvl=66;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl67() {
		slclvl=67;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl68() {
		slclvl=68;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}





	public void loadlvl69() {
		slclvl=69;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl70() {
		slclvl=70;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl71() {
		slclvl=71;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl72() {
		slclvl=72;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl73() {
		slclvl=73;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl74() {
		slclvl=74;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl75() {
		slclvl=75;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl76() {
		slclvl=76;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}




	public void loadlvl77() {
		slclvl=77;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl78() {
		slclvl=78;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl79() {
		slclvl=79;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}




	/// <summary>
	/// The scene index passed is the level number itself, so the build needs a scene at index 80
	/// for this to load once the gate passes.
	/// </summary>
	public void loadlvl80() {
		slclvl=80;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}

	public void loadlvl81() {
		slclvl=81;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl82() {
		slclvl=82;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl83() {
		slclvl=83;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}




	public void loadlvl84() {
		slclvl=84;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl85() {
		slclvl=85;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl86() {
		slclvl=86;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl87() {
		slclvl=87;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl88() {
		slclvl=88;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl89() {
		slclvl=89;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	/// <summary>
	/// E.g. a stored LevelOver of 95 makes lvlovr 96, which is at least 90, so scene 90 loads.
	/// </summary>
	public void loadlvl90() {
		slclvl=90;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl91() {
		slclvl=91;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}


	public void loadlvl92() {
		slclvl=92;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl93() {
		slclvl=93;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl94() {
		slclvl=94;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl95() {
		slclvl=95;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}



	public void loadlvl96() {
		slclvl=96;

		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}

	}




	public void loadlvl97() {
		slclvl=97;
		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}
	}



	public void loadlvl98() {
		slclvl=98;
		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}
	}



	public void loadlvl99() {
		slclvl=99;
		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}
	}



	/// <summary>
	/// Because the check is &gt;=, every level at or below the limit can be replayed. E.g. a stored
	/// 120 still opens level 100.
	/// </summary>
	public void loadlvl100() {
		slclvl=100;
		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}
	}



	public void loadlvl101() {
		slclvl=101;
		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}
	}



	public void loadlvl102() {
		slclvl=102;
		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}
	}


	public void loadlvl103() {
		slclvl=103;
		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}
	}


	/// <summary>
	/// The highest-numbered handler. It opens only when the stored LevelOver is 103 or more.
	/// </summary>
	public void loadlvl104() {
		slclvl=104;
		if(lvlovr >= slclvl)
		{
			SceneManager.LoadScene (slclvl);
		}
	}


}
