/*
 * Responds to each left mouse click by playing this object's AudioSource and spawning a copy of
 * the explosion object at the clicked world point, removed after a tenth of a second.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(System.Type type)
    {
    }
}
public class ClickManage : MonoBehaviour
{
    public bool isbskclrchngble;
    public GameObject explosion;
    public GameObject basketchanger;

    // Start is called before the first frame update
    void Start()
    {

        explosion.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0)) {
            Vector2 mousepos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            bool GameOk = false;
            GetComponent<AudioSource>().Play();

            if (!GameOk) {
                // A clone copies its source's active state, so the hidden template is activated
                // first and stays active afterwards.
                explosion.SetActive(true);
                GameObject newExp = Instantiate(explosion, mousepos, Quaternion.identity);
                Destroy(newExp.gameObject, 0.1f);

            }

        }
    }
}
