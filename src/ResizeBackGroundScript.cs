using UnityEngine;

public class ResizeBackGroundScript : MonoBehaviour {

	private const float widthFactor = 3.2f;
	public static float scaleImage;

	void Start () {

		// Fits the visible width; the scene is laid out 2 x widthFactor wide.
		float horzExtent = Camera.main.aspect * Camera.main.orthographicSize * 2f;
		scaleImage = horzExtent / (widthFactor * 2f);
		transform.localScale = new Vector3(scaleImage, scaleImage, 1f);
	}
}
