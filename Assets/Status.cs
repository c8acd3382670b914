using UnityEngine;

/// <summary>
/// Raises blood1 when the player's health has dropped since the last frame. GamePlay plays the hit
/// sound and clears it.
/// </summary>
public class Status : MonoBehaviour {
	public static bool blood1;
	private float lastHealth;

	void Start () {
		lastHealth = GamePlay.playerHealth;
	}

	// Update is called once per frame
	void Update () {
		if (GamePlay.playerHealth < lastHealth)
		{
			blood1 = true;
		}
		lastHealth = GamePlay.playerHealth;
	}
}
