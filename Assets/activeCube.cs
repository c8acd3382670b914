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
		// Drains 180 health a second, whatever the frame rate.
		if (cube.activeInHierarchy && stopHealthCamera.enabled == true) {
			GamePlay.playerHealth = GamePlay.playerHealth - 180.0f * Time.deltaTime ;
		}
	}
}
