using UnityEngine;

/// <summary>
/// Empty behaviour, so attaching it has no effect at runtime.
/// </summary>
public class active1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
