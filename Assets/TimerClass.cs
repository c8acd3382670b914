using UnityEngine;

/// <summary>
/// The level's clock in seconds, from 0 when the level starts. It stands still while disabled.
/// </summary>
public class TimerClass : MonoBehaviour {
	public static float myTimer;

	void Start () {
		myTimer = 0;
	}

	// Update is called once per frame
	void Update () {
		myTimer += Time.deltaTime;
	}
}
