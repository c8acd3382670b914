using UnityEngine;

public class activeCube : MonoBehaviour {

	// Use this for initialization
	public GameObject cube;
	public Camera stopHealthCamera;

	void Start () {

		cube.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {
		// Drains 3 health per frame, so the loss depends on frame rate. At 60 fps that is 180 per
		// second.
		if (cube.activeInHierarchy && stopHealthCamera.enabled == true) {
			GamePlay.playerHealth = GamePlay.playerHealth - 3.0f ;
		}
	}
}
