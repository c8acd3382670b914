using UnityEngine;

/// <summary>
/// Reads the fire buttons: attack is true while Fire1 is held, and each press of Fire2 shows or hides
/// the zoom slider.
/// </summary>
public class FPSInputController : MonoBehaviour {
	public static bool attack;
	public static bool slider;

	// Update is called once per frame
	void Update () {
		attack = Input.GetButton ("Fire1");
		if (Input.GetButtonDown ("Fire2"))
		{
			slider = !slider;
		}
	}
}
