using UnityEngine;

/// <summary>
/// Zooms the main camera while the slider shows: the field of view narrows as SliderValue grows
/// from 0 to 3.
/// </summary>
public class Gun : MonoBehaviour {
	public static float SliderValue;
	public float normalView = 60.0f;
	public float zoomView = 10.0f;

	// Update is called once per frame
	void Update () {
		if (FPSInputController.slider)
		{
			Camera.main.fieldOfView = Mathf.Lerp (normalView, zoomView, SliderValue / 3.0f);
		}
		else
		{
			Camera.main.fieldOfView = normalView;
		}
	}
}
