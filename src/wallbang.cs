using UnityEngine;

public class wallbang : MonoBehaviour {

    public GameObject walbang;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    /// <summary>
    /// Any trigger entry shows the effect at the entering object's position and removes it 0.2 s
    /// later.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        Vector2 poswalB = other.transform.position;
        GameObject fireball = Instantiate(walbang, poswalB, Quaternion.identity);
        Destroy(fireball.gameObject,0.2f);
    }
}
