using UnityEngine;

public class rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Turns about world up at 4 degrees per second, whatever the frame rate.
		transform.Rotate (Vector3.up,Time.deltaTime * 4.0f, Space.World);
	}
}
