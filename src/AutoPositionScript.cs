/*
 * Pins an object to the nearer screen side at start, keeping its gap to that edge as it was
 * against a fixed 3.2-unit half-width, using the main orthographic camera's width; it can also
 * copy a shared scale every frame.
 */
using UnityEngine;

public class AutoPositionScript : MonoBehaviour {
    //Edit Parameter

    private const float widthFactor = 3.2f;
    public bool shouldScale;

	void Start () {

        float vertExtent = Camera.main.orthographicSize * 2f;
        float horzExtent = Camera.main.aspect * vertExtent;
        Vector3 currPos = transform.position;

        // Objects at exactly x=0 stay put.
        if (currPos.x < 0)
        {
            float xPos = -1f * currPos.x;
            float val = widthFactor - xPos;
            xPos = -1f* (horzExtent/2f - val);
            
            transform.localPosition = new Vector3(xPos, currPos.y, currPos.z);
        }
        else if (currPos.x > 0)
        {
            float xPos = currPos.x;
            float val = widthFactor - xPos;
            // E.g. x=2.2 keeps a 1.0 gap; with a camera width of 10 it moves to 4.
            xPos = horzExtent / 2f - val;

            transform.localPosition = new Vector3(xPos, currPos.y, currPos.z);
        }

	    
	}

    void Update()
    {
        if (shouldScale)
        {
            // Both axes take the static scaleImage each frame, and z stays at 1.
            transform.localScale = new Vector3(ResizeBackGroundScript.scaleImage, ResizeBackGroundScript.scaleImage, 1f);
        }
          
    }
}
