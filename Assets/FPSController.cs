using UnityEngine;

/// <summary>
/// Walks the player: Vertical moves it along its facing and Horizontal turns it.
/// </summary>
public class FPSController : MonoBehaviour {
	public float speed = 6.0f;
	public float turnSpeed = 30.0f;

	// Update is called once per frame
	void Update () {
		transform.Rotate (Vector3.up, Input.GetAxis ("Horizontal") * turnSpeed * Time.deltaTime, Space.World);
		transform.position = transform.position + transform.forward * (Input.GetAxis ("Vertical") * speed * Time.deltaTime);
	}
}
