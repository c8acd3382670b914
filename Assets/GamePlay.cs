/*
 * Runs a level's on-screen HUD, pause dialog and game-over panel with Unity's immediate-mode GUI.
 * Start resets the shared static state (score, playerHealth, isPause), applies the saved music and
 * sound settings and sizes the health bar from the screen. Each OnGUI pass then draws the play
 * HUD, the pause dialog or the game-over panel, chosen from isPause and playerHealth, and finally
 * the health bar. Other scripts read and write the public static flags. Static fields keep their
 * values across scene loads, so Start has to reset them. Pausing turns off the level-specific
 * enemies and player control, and resuming turns them back on by scene index.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

public class GamePlay : MonoBehaviour 
{
	public GameObject Tank;
	public active script;
	/// <summary>
	/// Shared score for the run; cleared in Start and compared with the saved "bestScore" once the
	/// player dies.
	/// </summary>
	public  static  int score;
	/// <summary>
	/// The screen size is read once, when the level starts. Layouts below reuse these values.
	/// </summary>
	private float SW;
	private float SH;	
	private int bestScore;
		
	public static bool isPause;
	public static bool isHideCrossOver;
	public static bool isGameOver = true;
	
	private bool isZombieHit;
	
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;

	public GUISkin guiSkin;		//--------- This Is Font Style For This Game ------------//
	public Texture texPause;
	public Texture clockBG;
	
	public Texture texScore;
	public Texture texBest;
	public Texture clockFG;

	public bool paused;

	public Texture texBG;
	public Texture levelFail;
	public AudioSource music;
	public Texture gamePause;
	public Texture texLevel1;
	
	public static bool isSnipper;
	/// <summary>
	/// Health on a 0–1000 scale; at or below 0, OnGUI switches to the game-over panel.
	/// </summary>
	public static float playerHealth = 1000f;
	private int timeReload;
	/// <summary>
	/// OnGUI runs several times per frame, so this flag keeps the death interstitial to a single
	/// showing.
	/// </summary>
	public bool isDeathAds;
	public static bool isReadarShow;
	public static bool isTextureFireZoom;

	float clockFGMaxWidth;
	float currentHealth;
	
	float btnHealthX;
	float btnHealthY;
	float btnHealthWidth;
	float btnHealthHeight;
	float newBarWidth;	
	public FPSController fpsController;
	public FPSInputController fpsInputController;
	public GunHanddle gunHandle;	
	private GunHanddle gunHanddle;
	
	/// <summary>
	/// The first pause in a scene shows an interstitial (skipped in the Windows editor). Nothing
	/// sets this back to true except reloading the scene.
	/// </summary>
	public bool isPauseAds = true;

	public static bool isRedarShowing;
	float clockBGWidth;
	/// <summary>
	/// Lets the low-health sound play only once, the first time health falls below 180, until the
	/// scene reloads.
	/// </summary>
	private bool isLowHealthWarningDue = true;
	
	public GameObject health;

	public MarineTroopHitDownToRunc marinescript;
	public MarineTroopHitDownToRunc marinescript2;
	public MarineTroopHitDownToRunc marinescript1;
	public MarineTroopHitDownToRunc marinescript12;
	public enimieslength enemyscript;
	public bool tex;
	public AdmobMIRETRA_Interstitial x;

	void Update()
	{

		// Mirrors Statusb.blood12 onto the health object every frame.
		if (Statusb.blood12) 
		{
			health.SetActive(true);
				
		}
		if (!Statusb.blood12) 
		{
			
			health.SetActive(false);
		}
		// Status.blood1 is a one-shot signal: it is cleared once handled, and tex is cleared again
		// by delay about 0.5 s later.
		if (Status.blood1)
		{
			tex=true;
			audio.PlayOneShot(zombieAttack2,2f);
			Debug.Log("bloodss");
			Status.blood1=false;
		}
		if(isPause)
		{
		}
	}

	void Start()
	{
		SW = Screen.width;
		SH = Screen.height;
		isPause = false;
		Time.timeScale = 1;
		enemyscript.enabled=true;
		// Scenes 3 and 4 start with the marine scripts disabled; scene 4 disables three more.
		if (Application.loadedLevel == 3 || Application.loadedLevel == 4) 
		{
			marinescript.enabled=false;
		}
		if (Application.loadedLevel == 4) 
		{
			marinescript2.enabled=false;
			marinescript1.enabled=false;
			marinescript12.enabled=false;
		}
		health.SetActive(false);
	  tex = false;
		Time.timeScale = 1;
		isZombieHit = false;
		// DrawGamePlayGUI sets "Pause" to 1 when the player pauses.
		PlayerPrefs.SetInt("Pause",0);
		PlayerPrefs.SetInt("GameOver",0);
		// Any stored value other than exactly "False", including an unset key, counts as on and is
		// written back as "True".
		if(PlayerPrefs.GetString("MusicOn")== "False")
		{
			
			PlayerPrefs.SetString("MusicOn", "False");
			music.enabled=false;
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("MusicOn", "True");
			music.enabled=true;
			PlayerPrefs.Save();
		}
		if(PlayerPrefs.GetString("SoundOn")== "False")
		{
			
			PlayerPrefs.SetString("SoundOn", "False");
			AudioListener.volume = 0;
			PlayerPrefs.Save();
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			AudioListener.volume = 1;
			PlayerPrefs.Save();
			
		}
		score = 0;
		
		playerHealth = 1000;

		clockFGMaxWidth = clockFG.width;
		// Starting at 100 makes the full-health case in DrawHealthBar use 100/100, a full-width
		// bar.
		currentHealth	= 100;
		
		// Bar sizes are fractions of the screen; at 1920 wide, btnHealthWidth = 637.44.
		btnHealthWidth = SW * 0.332f;
		btnHealthHeight = SH * 0.043f;
		
		btnHealthX = SH * 0.120f;
		btnHealthY = SH * 0.048f;
	   
		if(PlayerPrefs.GetString("SoundOn")== "False")
		{
			AudioListener.volume = 0;
		}
		else
		{
			PlayerPrefs.SetString("SoundOn", "True");
			AudioListener.volume = 1;
		}
		isPause = false;
		
	}
	
	void loadResources()
	{
		
	}
	
	void OnGUI()
	{	

		if(tex)
		{
			Debug.Log("tex1");
		
			// Runs on every OnGUI pass while tex is true; the first delay call to fire clears it.
			Invoke("delay",0.5f);
			
			} 
		
		isRedarShowing= false;
		isReadarShow= false;
		GUI.skin = guiSkin;
		// Font sizes follow screen width with integer division: 1280 px gives 32 and 128.
		guiSkin.customStyles[2].fontSize = (Screen.width/40);
		guiSkin.customStyles[3].fontSize = (Screen.width/10);
		// While alive, exactly one of HUD or pause dialog is drawn; at zero health only the
		// game-over branch runs.
		if(! isPause && playerHealth > 0f)
		{
			GUI.depth =0;
			DrawGamePlayGUI();
		}
		if(isPause && playerHealth > 0f)
		{
			DrawPauseDialog();
		}
		if(playerHealth <= 0f)
		{
			if(Application.loadedLevel == 5)
			{
				script.enabled=false;
			}
			Tank.SetActive(false);
			enemyscript.enabled=false;
			Debug.Log("Game Over");
			fpsInputController.enabled=false;
			if(!isDeathAds)
			{
				x.showInterstitial();
				isDeathAds=true;
			}
			print("Player Health Down");
			// Runs on every GUI pass while dead; with >=, a tying score just rewrites the same
			// value.
			if(score >= PlayerPrefs.GetInt("bestScore"))
			{
				bestScore = score;
				PlayerPrefs.SetInt("bestScore",bestScore);
				PlayerPrefs.Save();
			}
			

			GUI.DrawTexture(new Rect((Screen.width * 0.3f), (Screen.height * 0.1f), (Screen.width * 0.45f), (Screen.height * 0.75f)), levelFail);

			// This button loads scene 0; the one below, at 35% height, reloads the current scene.
			if(GUI.Button(new Rect(SW*0.394f, SH*0.58f, Screen.width*0.25f, Screen.height*0.12f), string.Empty, guiSkin.customStyles[6]))
			{
				Time.timeScale=1;
				isPause = false;
				Application.LoadLevel(0);
			}
			
			if(GUI.Button(new Rect(Screen.width*0.394f, Screen.height*0.35f, Screen.width*0.25f, Screen.height*0.12f), string.Empty, guiSkin.customStyles[5]))
			{
				Time.timeScale=1;
				
				Statusb.blood12=false;
				health.SetActive(false);
				Application.LoadLevel(Application.loadedLevel);
				fpsController.enabled= true;
				fpsInputController.enabled=true;
				gunHandle.enabled=true;
				isHideCrossOver=false;
				
			}
		}
	
		DrawHealthBar();
	}
	
	void DrawHealthBar()
	{
		// The bar is hidden while paused or dead.
		if(isPause || playerHealth <=0)
			return;
		
		if( playerHealth <= 1000f && playerHealth>= 0f )
		{
			if(playerHealth<180 && isLowHealthWarningDue ==true )
			{
				audio.PlayOneShot(zombieAttack1,2f);
				isLowHealthWarningDue=false;
			}

			clockBGWidth = (Screen.width * 0.292f)/10;
			if(playerHealth>0f)
			{
				// At full health the bar uses currentHealth from Start; otherwise it tracks
				// playerHealth. Example at 1920 wide: 500 health gives 500/1000 × 637.44 / 1.5 =
				// 212.48 px.
				if(playerHealth == 1000f)
				{
					newBarWidth = ((currentHealth/100) * btnHealthWidth )/(1.5f);
					clockBGWidth = newBarWidth;
				}	
				else
				{
					currentHealth = playerHealth;
				newBarWidth = ((currentHealth/1000) * btnHealthWidth )/(1.5f);
				}
			}
			

			
		}	
		GUI.DrawTexture(new Rect( SW * 0.100f, SH *0.065f+ SH *0.029f*0.6f, newBarWidth, btnHealthHeight- btnHealthHeight*1.6f),clockFG);
		GUI.DrawTexture(new Rect( btnHealthX, btnHealthY , Screen.width*0.25f ,btnHealthHeight),clockBG);
	}
	
	void DrawPauseDialog()
	{
		// Only reached from OnGUI when isPause is already true.
		isPause = true;
		FPSInputController.attack=false;
		isHideCrossOver=false;
		isReadarShow= false;
		guiSkin.horizontalSlider.fixedWidth = Screen.width * 0.3f /50f;
		guiSkin.horizontalSlider.fixedWidth = btnHealthWidth ;
		guiSkin.horizontalSlider.fixedHeight = btnHealthHeight;
		guiSkin.horizontalSliderThumb.fixedWidth = btnHealthWidth*0.1f;
		guiSkin.horizontalSliderThumb.fixedHeight = btnHealthHeight;
		GUI.DrawTexture(new Rect( (Screen.width * 0.29f), (Screen.height * 0.1f),(Screen.width * 0.45f),(Screen.height * 0.75f)), gamePause);
		if(isPause)
			Time.timeScale = 1;
		isRedarShowing= true;

		
		if(isPauseAds)
		{if(Application.platform != RuntimePlatform.WindowsEditor)
				x.showInterstitial();
			isPauseAds = false;
		}
		// Resume: restores volume from the "SoundOn" setting and turns on again, per scene index,
		// what the pause step in DrawGamePlayGUI turned off.
		if(GUI.Button(new Rect(SW*0.385f,Screen.height*0.28f,Screen.width*0.25f,Screen.height*0.120f), string.Empty, guiSkin.customStyles[4]))
		{
			AudioListener.volume = PlayerPrefs.GetString("SoundOn") == "False" ? 0 : 1;
			if (Application.loadedLevel ==2) 
			{
				Tank.SetActive(true);
			}
			if (Application.loadedLevel == 3 || Application.loadedLevel == 4) 
			{
				marinescript.enabled=true;
				Tank.SetActive(true);
			}
			if (Application.loadedLevel == 4) 
			{
				Tank.SetActive(true);
				marinescript2.enabled=true;
				marinescript1.enabled=true;
				marinescript12.enabled=true;
			}
			isPause = false;
			health.SetActive(false);
			fpsController.enabled= true;
			fpsInputController.enabled=true;
			gunHandle.enabled=true;
			isHideCrossOver=false;
			

		}

		// Restart: clears the blood flag and reloads the current scene at full volume.
		if(GUI.Button(new Rect(SW * 0.385f,SH*0.44f,Screen.width*0.25f,Screen.height*0.120f), string.Empty, guiSkin.customStyles[5])) 
			{	
			AudioListener.volume = 1;
				Time.timeScale=1;
				isPause = false;

				Statusb.blood12=false;
				print("Restart");
				Application.LoadLevel(Application.loadedLevel);
				fpsController.enabled= true;
				fpsInputController.enabled=true;
				gunHandle.enabled=true;

				isHideCrossOver=false;
		}
		// Returns to scene 0 with normal time scale.
		if(GUI.Button(new Rect(SW*0.385f, Screen.height*0.6f, Screen.width*0.25f, Screen.height*0.120f), string.Empty, guiSkin.customStyles[6]))
		{
			isHideCrossOver=false;
			Time.timeScale=1;
			Application.LoadLevel(0);
		}
	}
	
	void DrawGamePlayGUI()
	{	
		// Score and best score are shown only in scene 5.
		if(Application.loadedLevel == 5)
		{
		GUI.Label(new Rect(SH*0.027f, SH*0.16f, SH*0.2f, SH*0.2f), "Score : "+score, guiSkin.customStyles[1]);
		GUI.Label(new Rect(SH*0.027f, SH*0.21f, SH*0.2f, SH*0.2f), "Best   : "+PlayerPrefs.GetInt("bestScore"), guiSkin.customStyles[1]);
		}
			// Pausing via the button or Escape. It turns off the scene-specific objects and player
			// control, then returns so no slider is drawn in the same pass.
			if(GUI.Button(new Rect(SW*0.025f, SH*0.0389f, SW*0.08f, SH*0.08f), texPause, guiSkin.customStyles[0]) || Input.GetKeyDown(KeyCode.Escape))
		{	
				if (Application.loadedLevel ==2) 
				{
					Tank.SetActive(false);
				}
				if (Application.loadedLevel == 3 || Application.loadedLevel == 4) 
				{
					marinescript.enabled=false;
					Tank.SetActive(false);
				}
				if (Application.loadedLevel == 4) 
				{
					marinescript2.enabled=false;
					marinescript12.enabled=false;
					marinescript1.enabled=false;
					Tank.SetActive(false);
				}

				isPause = true;
			health.SetActive(true);
				fpsController.enabled= false;
				fpsInputController.enabled=false;
				gunHandle.enabled=false;
				isHideCrossOver=true;
				PlayerPrefs.SetInt("Pause",1);
			return;
		}
		// While FPSInputController.slider is set, a vertical slider edits Gun.SliderValue from 3
		// at the top to 0 at the bottom.
		if(FPSInputController.slider)
		{
			Debug.Log("Slider True Ho Chuka hai");
			Gun.SliderValue = GUI.VerticalSlider(new Rect(Screen.width*0.025f , Screen.height*0.4f  , Screen.width*0.1f , Screen.height*0.45f),Gun.SliderValue,3f,0f);}
	}
	/// <summary>
	/// Shows the large Android activity indicator and yields for zero seconds; it never stops the
	/// indicator.
	/// </summary>
	IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	/// <summary>
	/// Invoke target from OnGUI; it ends the period in which tex is true.
	/// </summary>
	void delay()
	{
		tex = false;
	}
}
