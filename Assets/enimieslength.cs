/*
 * Ends a level when no objects tagged Enemy remain. Update then stops the timer, disables player
 * movement and the gun, and sets enemyDead. OnGUI records the cleared level in PlayerPrefs and
 * shows one interstitial. After a 0.9 second Invoke, it raises complete or complete1 to draw a
 * panel offering the next scene, a retry or the main menu.
 */
using UnityEngine;

public class enimieslength : MonoBehaviour {
	public FPSController fpsController;
	public FPSInputController fpsInputController;
	public GunHanddle gunHandle;
	public GameObject health;
	public GameObject FPSCamera;

	public static bool isPause;
	public static bool isHideCrossOver;
	public GUIText guiScore;
	public bool army;
	public GUISkin guiSkin;


	/// <summary>
	/// Static, so all instances and other scripts share one count; Start and each Update overwrite
	/// it with a fresh tag search.
	/// </summary>
	public  static int enemiesLeft = 0;
	public int count;
	public bool army1;
	public bool army2;
	public bool army3;
	public bool army4;
	public bool army5;



	public AdmobMIRETRA_Interstitial x;
	public GamePlay gamescript;
	private int timeReload ;
	public Texture levelclear;
	public Texture flevelClear;
	public bool enemyDead;
	public bool complete;
	public bool complete1;
	int levelIndicator;
	public TimerClass time;
	/// <summary>
	/// Lets the interstitial show once per scene load; OnGUI clears the flag after the first call.
	/// </summary>
	bool levelClearAd = true;
	// Use this for initialization
	void Start () {
		health.SetActive (false);
        complete = false;

        PlayerPrefs.SetInt("LevelClear", 0);
		GameObject [] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		enemiesLeft = enemies.Length;
		count = 1;

		if(!PlayerPrefs.HasKey("CurrentLevel"))
		{
			PlayerPrefs.SetInt("CurrentLevel", Application.loadedLevel);
		}
	}
	// Update is called once per frame
	void Update () {
	
		// Uses the count from Start or the previous Update, so the level-end reaction lags the
		// recount below by one frame.
		if(enemiesLeft==0)
		{
			time.enabled = false;
			enemyDead = true;
			fpsController.enabled = false;
			fpsInputController.enabled = false;
			gunHandle.enabled = false;
			isHideCrossOver = true;
			
			
		}
		GameObject [] enemies = GameObject.FindGameObjectsWithTag("Enemy");
		enemiesLeft = enemies.Length;

	}
	/// <summary>
	/// OnGUI can run several times a frame, so while enemyDead holds, the Invokes below are
	/// scheduled again on each call; the extra calls only set a flag that is already true.
	/// </summary>
	void OnGUI()
	{
		if (enemyDead) {

			if(Application.loadedLevel == 2)
			{

				gamescript.enabled = false;




				Invoke("Complete",0.9f);

				// Scene 2 marks Level1 and scene 3 marks Level2; for scene 4 and up the key is
				// Level plus the index minus one, so scene 4 writes Level3.
				PlayerPrefs.SetInt ("Level1", 1);


			}
			if(Application.loadedLevel == 3)
			{

				gamescript.enabled = false;

				Invoke ("Complete",0.9f);

				PlayerPrefs.SetInt ("Level2", 1);


			}
			
			if(Application.loadedLevel >= 4)
			{
				gamescript.enabled = false;
				
				// Scenes 4 and 5 use complete1 and draw a retry and menu screen.
				Invoke("Complete1",0.9f);

                PlayerPrefs.SetInt("Level" + (Application.loadedLevel - 1), 1);


				if(complete1 == true)
				{

					GUI.DrawTexture (new Rect (Screen.width * 0.13f, Screen.height *0.1f , Screen.width *0.75f , Screen.height *0.75f),flevelClear);
					if (GUI.Button (new Rect (Screen.width * 0.394f , Screen.height *0.35f, Screen.width *0.25f , Screen.height *0.12f), string.Empty, guiSkin.customStyles [6])) 
					{
						Statusb.blood12 = false;
						fpsController.enabled = true;
						fpsInputController.enabled = true;
						gunHandle.enabled = true;
						isHideCrossOver = false;
						PlayerPrefs.SetInt("CurrentLevel", Application.loadedLevel );
						Debug.Log("Advance to level " + PlayerPrefs.GetInt("CurrentLevel") + " from level " + Application.loadedLevel);
                        Application.LoadLevel(Application.loadedLevel);
						
					}
					if (GUI.Button (new Rect (Screen.width * 0.394f , Screen.height *0.58f , Screen.width *0.25f , Screen.height *0.12f), string.Empty, guiSkin.customStyles [1])) 
					{
						Application.LoadLevel (0);
					}
					fpsController.enabled = true;
					fpsInputController.enabled = true;
					gunHandle.enabled = true;
					isHideCrossOver=false;
				}
			}
			// In scene 5 the branch above has already written Level4 and scheduled Complete1, and
			// this block repeats both.
			if(Application.loadedLevel == 5)
			{

				PlayerPrefs.SetInt ("Level4", 1);

				Invoke("Complete1",0.9f);
			}

			// In scenes 0 and 1 no branch schedules a completion, so the ad is the only result of
			// clearing them.
			if(levelClearAd == true)
			{
				x.showInterstitial();
				Debug.Log ("adshow");
				levelClearAd = false;
			}

			// Complete is the only code here that sets this flag true, and only scenes 2 and 3
			// schedule it, so this panel does not appear in later scenes.
			if(complete == true)
			{
			
				
				GUI.DrawTexture (new Rect (Screen.width * 0.13f, Screen.height *0.1f , Screen.width *0.75f , Screen.height *0.75f),flevelClear);
				if (GUI.Button (new Rect (Screen.width * 0.394f , Screen.height *0.28f, Screen.width *0.25f , Screen.height *0.12f), string.Empty, guiSkin.customStyles [0])) 
				{
					fpsController.enabled = true;
					fpsInputController.enabled = true;
					gunHandle.enabled = true;
					isHideCrossOver = false;
					Statusb.blood12 = false;
					// Example: in scene 2 this saves CurrentLevel 3 and loads scene 3, so the next
					// level must sit at the next build index.
					PlayerPrefs.SetInt("CurrentLevel", Application.loadedLevel + 1 );
					Debug.Log("Advance to level " + PlayerPrefs.GetInt("CurrentLevel") + " from level " + Application.loadedLevel);
                    Application.LoadLevel(Application.loadedLevel + 1);
					
				}
				if (GUI.Button (new Rect (Screen.width * 0.394f , Screen.height *0.44f , Screen.width *0.25f , Screen.height *0.12f), string.Empty, guiSkin.customStyles [6])) 
				{
                    Application.LoadLevel(Application.loadedLevel);
                    Statusb.blood12 = false;
                }
				if (GUI.Button (new Rect (Screen.width * 0.394f , Screen.height *0.6f, Screen.width *0.25f , Screen.height *0.12f), string.Empty, guiSkin.customStyles [1])) 
				{
					Application.LoadLevel (0);
                    Statusb.blood12 = false;
                }

				fpsController.enabled = true;
				fpsInputController.enabled = true;
				gunHandle.enabled = true;
				isHideCrossOver = false;

				
			}

		}
	}



	void Complete()
	{
		complete =true;
	}
	void Complete1()
	{
		complete1 =true;
	}

}
