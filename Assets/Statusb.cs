using UnityEngine;

/// <summary>
/// Raises blood12 when the player's health has dropped since the last frame. GamePlay shows the
/// blood overlay while it is set; the level's buttons clear it.
/// </summary>
public class Statusb : MonoBehaviour {
	public static bool blood12;
	private float lastHealth;

	void Start () {
		lastHealth = GamePlay.playerHealth;
	}

	// Update is called once per frame
	void Update () {
		if (GamePlay.playerHealth < lastHealth)
		{
			blood12 = true;
		}
		lastHealth = GamePlay.playerHealth;
	}
}
