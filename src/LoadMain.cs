using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds only an inspector level count and has no behaviour.
/// </summary>
public class LoadMain : MonoBehaviour {

	public int totlevls=10;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
