/*
 * Sets the main camera's orthographic size at Start for an 800 by 1280 design at 64 pixels per
 * unit. The size is 5 on screens at least that wide relative to their height, and is otherwise
 * scaled up by the aspect ratio to keep the design width visible.
 */
using UnityEngine;

public class ScalableCamera : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        float cameraWidth = 800.0f;
        float cameraHeight = 1280.0f;  

        int unitPixels = 64;  

        float designAspect = cameraWidth / cameraHeight; 

        float screenAspect = (float)Screen.width / Screen.height; 

        if(screenAspect >= designAspect)  
        {
            Camera.main.orthographicSize = cameraHeight / 4.0f / unitPixels;
        }
        else  
        {
            float factor = designAspect / screenAspect;
            Camera.main.orthographicSize = cameraHeight / 4.0f / unitPixels * factor;
        }
    }
	
}
