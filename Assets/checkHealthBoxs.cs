/*
 * Applies a one-off health charge once Terror and HeathBox are both active. It subtracts
 * PlayerHealth from GamePlay.playerHealth and, in scenes 1 and 2, enables the three terror
 * components and disables the three patrols.
 */
using UnityEngine;

public class checkHealthBoxs : MonoBehaviour {
	public GameObject HeathBox;
	public float PlayerHealth;
	public GameObject Terror;

	public MarineTroopHitDownToRunc terror1;
	public MarineTroopHitDownToRunc terror2;
	public MarineTroopHitDownToRunc terror3;
	public PatrolBehavior patrol1;
	public PatrolBehavior patrol2;
	public PatrolBehavior patrol3;
	

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Terror.activeInHierarchy && HeathBox.activeInHierarchy) {

			if(Application.loadedLevel == 1 || Application.loadedLevel == 2)
			{
				terror1.enabled = true;
				terror2.enabled = true;
				terror3.enabled = true;
				patrol1.enabled =false;
				patrol2.enabled =false;
				patrol3.enabled =false;

			}

			GamePlay.playerHealth = GamePlay.playerHealth - PlayerHealth;
			// Hiding the box ends the condition, so the charge applies once per activation.
			HeathBox.SetActive(false);
		}
	}
}
