/*
 * Runs the menu scene's immediate-mode GUI: a splash image, a main menu with music and sound
 * toggles, link buttons, a help overlay and a quit prompt, then four level-selection pages that
 * load scene 1. Boolean fields decide what OnGUI draws on each GUI pass, and later draws land on
 * top of earlier ones. Buttons flip these flags, so a click changes what the next pass shows.
 * Awake applies the saved audio settings, Update refreshes the unlock values from PlayerPrefs and
 * advances the hint timer, and OnGUI reads both. The chosen level is passed on through static
 * flags, which outlive the scene change.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

[System.Serializable]
public class menu_all : MonoBehaviour
{
	// Textures Here
	public bool background;
    public Texture levelmenu;
    public Texture playleveltwo;
    /// <summary>
    /// Hint timer, advanced 0.1 per Update frame rather than by elapsed time, so the hint cycle
    /// runs at frame rate; at 60 frames per second it passes 1.5 after 15 frames, about a quarter
    /// second.
    /// </summary>
    public float seconds = 0;
    public bool level1 = false;
    /// <summary>
    /// The four level pages: levelselection shows level 1, levelselection1 level 2, levelselection2
    /// level 3 and levelselection3 level 4. The arrows move between pages by clearing one flag and
    /// setting its neighbour.
    /// </summary>
    public bool levelselection;
    public bool levelselection1;
    public bool levelselection2;
    public bool levelselection3;
    public Texture next;
    public Texture levelbg;
    public Texture levelbg1;
    public Texture frame;
    public Texture frame1;
    public Texture leveltex;
    public Texture leveltex2;
    public Texture leveltex3;
    public Texture leveltex4;
    public Texture leveltex5;
    public Texture previous;
    public Texture tap;
    public Texture tap1;
    public Texture tap2;
    

    // Setting Menu All Variables 
	public int levels = 1;
	public AudioClip buttonClick;
    public AudioSource music;
    [System.NonSerialized]
    public static bool level11 = false;
    [System.NonSerialized]
    public static bool level2 = false;
    [System.NonSerialized]
    public static bool level3 = false;
    [System.NonSerialized]
    public static bool level4 = false;

    public Texture GameTitle;
    public Texture musicOnText;
    public Texture musicOffText;
    public Texture texSoundOn;
    public Texture texSoundOff;
    public Texture texQuit;
    public Texture play;
    public Texture help;
    public Texture BG, BG1;
    public Texture Name;
    public Texture soundPop, closebuttondialog;
    public GUISkin mySkin;
    public GameObject texture;
    public Texture nextLevelf,backLevel;
    /// <summary>
    /// Captured once when the menu wakes, so a later resolution or orientation change does not
    /// resize rectangles built from SW and SH.
    /// </summary>
    private float SW, SH;
    bool soundSetting;
    public Texture texNo;
    public Texture texYes;
    [System.NonSerialized]
    public static bool isQuit = false;
    private bool istexTryMe = true;
    //help
    public Texture helpImg;
    public bool helpButton = false;
    public bool closeDialog=true;
    public bool settingNew = false;
    public bool help1=false;
    public Texture soundDialogue;
    public Texture closeBtn;
    public Texture Setting_Btn;
    public Texture LockTex;
    public AudioClip FireSound;
    public AudioClip BGSound;
     public bool menu=true;
    /// <summary>
    /// Copied from key "leveltwo" every frame; any value other than 0 replaces the level-2 page
    /// with only the leveltex2 banner.
    /// </summary>
    public int leveltwo;
    /// <summary>
    /// Unlock values copied every frame from keys offset by one: Level2Chk from "Level1", Level3Chk
    /// from "Level2", and so on, so inspector values are overwritten on the first frame. For
    /// Level2Chk and Level3Chk, 1 makes the level button clickable and 0 draws the lock texture.
    /// </summary>
    public int Level2Chk;
    public int Level3Chk;
    public int Level4Chk;
    public int Level5Chk;
    public int a;
	// Use this for initialization
	void Awake ()
	{
        // Most full-screen rectangles use these snapshots, while some buttons and overlays read
        // Screen directly each pass.
        SW = Screen.width;
        SH = Screen.height;
        // A square whose side is 25.6% of screen height, in the bottom-left corner: at 720 pixels
        // high, the side is 184.32 and the top edge is at 535.68.
        rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
        // Any stored value other than "False", including a key never written, is saved back as
        // "True", so later checks compare against only these two strings.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            music.enabled = false;
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            music.enabled = true;
            PlayerPrefs.Save();
        }

        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            // Listener volume is global, so this mutes every sound, including the click sounds
            // that some buttons play without checking SoundOn.
            AudioListener.volume = 0;
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            AudioListener.volume = 1;
            PlayerPrefs.Save();
        }
	}
    private Rect rectTryMe;
    void Start()
    {
        // Delay only sets splash to true, which is already its initial value; the splash is ended
        // by Delay2, which OnGUI schedules.
        Invoke("Delay", 0.8f);
        
    }
    // Update is called once per frame
    void Update()
    {
        // && binds tighter than ||, so the level-2 and level-3 pages advance the timer only when
        // that level is unlocked. This is the same test OnGUI uses to draw the hint.
        if (levelselection || levelselection1 && Level2Chk == 1 || levelselection2 && Level3Chk == 1 || levelselection3)
            seconds += 0.1f;
       
        leveltwo = PlayerPrefs.GetInt("leveltwo");
        Level2Chk = PlayerPrefs.GetInt("Level1");
        Level3Chk = PlayerPrefs.GetInt("Level2");
        Level4Chk = PlayerPrefs.GetInt("Level3");
        Level5Chk = PlayerPrefs.GetInt("Level4");     
        // GetKeyDown is true for only one frame per press, so each Escape press flips the prompt
        // once.
        if (Input.GetKeyDown(KeyCode.Escape))
            isQuit = !isQuit;
        
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
        }
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
        }
    }
    public bool splash = true;
    void Delay()
    {
            splash = true;
    }
    /// <summary>
    /// OnGUI calls Invoke("Delay2") on every GUI pass while splash is true, so many calls are
    /// queued. The first one to run ends the splash, and CancelInvoke drops the rest.
    /// </summary>
    void Delay2()
    {
        splash = false;
        menu = true;
        background = true;
        CancelInvoke("Delay2");
    }

    void OnGUI()
    {
      // Font size follows live screen width: at 1280 wide, the Exit label is 64 points.
      mySkin.customStyles[30].fontSize = Screen.width / 20;

        if (splash == true)
        {
            // Drawn on every pass while splash is true, so the splash stays until Delay2 runs
            // about 3 seconds after the first pass.
            GUI.DrawTexture(new Rect(0, 0, SW, SH), BG1);
            Invoke("Delay2", 3f);
        }
        if (background == true)
        {
            GUI.skin = mySkin;

            if (isQuit == false)
            {
                // Drawn first, so anything drawn later in this pass, including the full-screen BG
                // when menu is true, covers it.
                GUI.DrawTexture(new Rect(Screen.width / 7f, Screen.height / 8.33f, Screen.width / 1.5f, Screen.height / 1.762f), soundDialogue);
                if (menu == true)
                {
                    GUI.DrawTexture(new Rect(0, 0, SW, SH), BG);

                    // music
                    if (PlayerPrefs.GetString("MusicOn") == "True")
                    {

                        // The stored string picks which texture is shown, and clicking writes the
                        // opposite value. Width/1.292 places the button at about 77% of screen
                        // width, and the sound button's /1.12 at about 89%.
                        if (GUI.Button(new Rect(Screen.width / 1.292f, Screen.height * 0.02f, Screen.width * 0.1f, SH * 0.19f), musicOnText, mySkin.customStyles[0]))
                        {
                            PlayerPrefs.SetString("MusicOn", "False");
                            music.enabled = false;
                            PlayerPrefs.Save();
                        }
                    }
                    else
                    {
                        if (GUI.Button(new Rect(Screen.width / 1.292f, Screen.height * 0.02f, Screen.width * 0.1f, SH * 0.19f), musicOffText, mySkin.customStyles[0]))
                        {
                            PlayerPrefs.SetString("MusicOn", "True");
                            music.enabled = true;
                            PlayerPrefs.Save();
                        }

                    }

                    // sound
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {

                        if (GUI.Button(new Rect(Screen.width / 1.12f, Screen.height * 0.02f, Screen.width * 0.1f, SH * 0.19f), texSoundOn, mySkin.customStyles[0]))
                        {
                            PlayerPrefs.SetString("SoundOn", "False");
                            AudioListener.volume = 0;
                            PlayerPrefs.Save();
                        }
                    }
                    else
                    {


                        if (GUI.Button(new Rect(Screen.width / 1.12f, Screen.height * 0.02f, Screen.width * 0.1f, SH * 0.19f), texSoundOff, mySkin.customStyles[0]))
                        {
                            PlayerPrefs.SetString("SoundOn", "True");
                            AudioListener.volume = 1;
                            PlayerPrefs.Save();
                        }

                    }


                    #region code

                    //play button
                    if (GUI.Button(new Rect(SW * 0.006f, SH * 0.885f, SW * 0.235f, SH * 0.105f), string.Empty, mySkin.customStyles[1])) // start button
                    {
                        // Only this button and the share button check SoundOn before the click
                        // sound; the others rely on listener volume being 0 to stay silent.
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                            GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                        // Switching flags moves the GUI to page 1 on the next pass; the BG1 draw
                        // below lasts for this event pass only.
                        levelselection = true;
                        menu = false;
                        GUI.DrawTexture(new Rect(SW * 0f, SH * 0f, SW, SH), BG1);

                    }
                    //more apps button
                    if (GUI.Button(new Rect(SW * 0.76f, SH * 0.885f, SW * 0.235f, SH * 0.105f), string.Empty, mySkin.customStyles[14]))
                    {
                        // The store link is opened everywhere except in the Windows editor.
                        if (Application.platform != RuntimePlatform.WindowsEditor)
                        {
                            Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Game+Studio");
                        }
                    }
                    //fb button
                    if (GUI.Button(new Rect(SW * 0.509f, SH * 0.885f, SW * 0.232f, SH * 0.105f), string.Empty, mySkin.customStyles[3]))
                    {
                        if (PlayerPrefs.GetString("SoundOn") == "True")
                            GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                        Application.OpenURL("http://www.facebook.com/sharer.php?u='https://play.google.com/store/apps/details?id=com.example.sniper.expert.gunner.fps");
                    }
                    #endregion

                    //Help Button
                    if (GUI.Button(new Rect(SW * 0.259f, SH * 0.885f, SW * 0.232f, SH * 0.105f), string.Empty, mySkin.customStyles[15]))
                    {
                        print("Help kr do");
                        help1 = true;
                        isQuit = false;
                    }
                    // Lives inside the menu block, so the overlay shows only while menu is true.
                    // The full-screen button has no handler and takes clicks meant for the buttons
                    // beneath it. Input.anyKey is true while any key or mouse button is held, so a
                    // press closes it.
                    if (help1 == true)
                    {
                        print("inside help bool");
                        GUI.Button(new Rect(0, 0, Screen.width, Screen.height), string.Empty, mySkin.customStyles[16]);
                        if (Input.anyKey)
                        {
                            help1 = false;
                        }
                    }
                }
            }
            else
            {
                GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texQuit);//exit back
                GUI.Label(new Rect(Screen.width * 0.45f, Screen.height * 0.14f, Screen.width * 0.2f, Screen.height * 0.2f),"Exit", mySkin.customStyles[30]);//Exit text
                // The button with texNo quits the application, and the one with texYes clears
                // isQuit to return to the menu. Application.Quit has no effect in the editor.
                if (GUI.Button(new Rect(SW * 0.394f, SH * 0.35f, SW * 0.2f, SH * 0.09f), texNo, mySkin.customStyles[5]))
                {
                    Application.Quit();
                }
                if (GUI.Button(new Rect(SW * 0.394f, SH * 0.58f, SW * 0.2f, SH * 0.09f), texYes, mySkin.customStyles[7]))
                {
                    isQuit = false;
                }
                print("Yes button clicked");
            }
        }

        // Page 4 is tested before the other pages, so pages reached later in this method are drawn
        // above it.
        if (levelselection3==true)
        {
            GUI.DrawTexture(new Rect(0, 0, SW, SH), levelbg);
            if (GUI.Button(new Rect(SW * 0.02f, SH * 0.07f, SW * 0.2f, SH * 0.09f), string.Empty, mySkin.customStyles[6]))
            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                levelselection3 = false;
                menu = true;
            }

            // The level 4 button. Load starts the loading spinner, the static flag records the
            // choice, and LoadLevel(1) switches scene during the same pass.
            if (GUI.Button(new Rect(SW * 0.125f, SH * 0.305f, SW * 0.754f, SH * 0.562f), string.Empty, mySkin.customStyles[24]))
                    
            {
                if (PlayerPrefs.GetString("SoundOn") == "True")
                    GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                StartCoroutine(Load());
                level4 = true;
                Application.LoadLevel(1);
            }
            // The previous arrow at the left edge goes to page 3; page 4 has no next arrow.
            if (GUI.Button(new Rect(SW * 0.03f, SH * 0.578f, SW * 0.08f, SH * 0.13f), string.Empty, mySkin.customStyles[26]))
            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                levelselection3 = false;
                levelselection2 = true;
                Debug.Log("This is level 1: ");
            }
            

		
		}

        if (levelselection==true)
        {
            GUI.DrawTexture(new Rect(0, 0, SW, SH), levelbg);
            if (GUI.Button(new Rect(SW * 0.02f, SH * 0.07f, SW * 0.2f, SH * 0.09f), string.Empty, mySkin.customStyles[6]))
            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                levelselection = false;
                menu = true;
            }


            // Level 1 needs no unlock check, so its button is always clickable.
            if (GUI.Button(new Rect(SW * 0.125f, SH * 0.305f, SW * 0.754f, SH * 0.562f), string.Empty, mySkin.customStyles[10]))
                    
            {
                if (PlayerPrefs.GetString("SoundOn") == "True")
                    GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                level11 = true;
                StartCoroutine(Load());
                Application.LoadLevel(1);
            }
            // The next arrow at x = 90% of width moves to page 2.
            if (GUI.Button(new Rect(SW * 0.9f,SH * 0.578f, SW * 0.08f,SH * 0.13f),string.Empty,mySkin.customStyles[25]))
            {
                GetComponent<AudioSource>().PlayOneShot (buttonClick, 2f);
                levelselection1 = true;
                levelselection = false;
            }

		
		}
		
		if(levelselection1==true)
		{
            GUI.DrawTexture(new Rect(0, 0, SW, SH), levelbg);
            if (GUI.Button(new Rect(SW * 0.02f, SH * 0.07f, SW * 0.2f, SH * 0.09f), string.Empty, mySkin.customStyles[6]))
            {
                GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                levelselection1 = false;
                menu = true;
            }
			// The arrows sit inside this branch, so with leveltwo set the page keeps only its back
			// button.
			if(leveltwo ==0)
			{
				GUI.DrawTexture (new Rect (SW * 0.125f,SH * 0.305f,SW * 0.754f,SH * 0.562f),frame);
					// With Level2Chk at 1, a clickable button lies over the frame; with 0, the
					// lock texture is drawn over it. Any other value leaves just the frame.
					if(Level2Chk==1)
					{
			
						if(GUI.Button (new Rect (SW * 0.125f,SH * 0.305f,SW * 0.754f,SH * 0.562f),string.Empty,mySkin.customStyles[11]))
						{
							if (PlayerPrefs.GetString("SoundOn") == "True")
								GetComponent<AudioSource>().PlayOneShot (buttonClick, 2f);
							StartCoroutine (Load ());
                            level2 = true;
                            Application.LoadLevel(1);
						}
			  
					}
					else if(Level2Chk==0)
					{
                        GUI.DrawTexture(new Rect(SW * 0.125f, SH * 0.305f, SW * 0.754f, SH * 0.562f), LockTex);
					}
                if (GUI.Button(new Rect(SW * 0.9f, SH * 0.578f, SW * 0.08f, SH * 0.13f), string.Empty, mySkin.customStyles[25]))
                {
                    GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                    levelselection2 = true;
                    levelselection1 = false;
                }
                if (GUI.Button(new Rect(SW * 0.03f, SH * 0.578f, SW * 0.08f, SH * 0.13f), string.Empty, mySkin.customStyles[26]))
				{
					GetComponent<AudioSource>().PlayOneShot (buttonClick, 2f);
					levelselection = true;
					levelselection1 = false;
					Debug.Log ("This is level 1: ");
				}
			
			}
			else
			{
				GUI.DrawTexture (new Rect (SW *0.385f,SH * 0.079f,SW * 0.28f,SH * 0.17f),leveltex2);
				
			}
		}
		
		if(levelselection2==true)
		{
			GUI.DrawTexture (new Rect(0,0,SW,SH),levelbg);
			if(GUI.Button(new Rect(SW * 0.02f , SH * 0.07f , SW * 0.2f , SH * 0.09f) ,string.Empty , mySkin.customStyles[6]))
			{
			   GetComponent<AudioSource>().PlayOneShot (buttonClick, 2f);
			   levelselection2 = false;
			   menu = true;
		     }
			// Unlike leveltwo, this key is read here on every GUI pass rather than in Update.
			int chk3 = PlayerPrefs.GetInt ("levelthree");
			if(chk3 ==0)
			{
				GUI.DrawTexture (new Rect (SW * 0.125f,SH * 0.305f,SW * 0.754f,SH * 0.562f),frame1);
				// Same unlock rule as level 2, using Level3Chk from key "Level2".
				if(Level3Chk==1)
				{
			
					if(GUI.Button (new Rect (SW * 0.125f,SH * 0.305f,SW * 0.754f,SH * 0.562f),string.Empty,mySkin.customStyles[13]))
					{
						if (PlayerPrefs.GetString("SoundOn") == "True")
							GetComponent<AudioSource>().PlayOneShot (buttonClick, 2f);
						StartCoroutine (Load ());
                        level3 = true;
                        Application.LoadLevel(1);
					}
			  
				}
				else if(Level3Chk==0)
				{
                    GUI.DrawTexture(new Rect(SW * 0.125f, SH * 0.305f, SW * 0.754f, SH * 0.562f), LockTex);
				}
                if (GUI.Button(new Rect(SW * 0.9f, SH * 0.578f, SW * 0.08f, SH * 0.13f), string.Empty, mySkin.customStyles[25]))
                {
                    GetComponent<AudioSource>().PlayOneShot(buttonClick, 2f);
                    levelselection3 = true;
                    levelselection2 = false;
                }
                if (GUI.Button(new Rect(SW * 0.03f, SH * 0.578f, SW * 0.08f, SH * 0.13f), string.Empty, mySkin.customStyles[26]))
				{
					GetComponent<AudioSource>().PlayOneShot (buttonClick, 2f);
					levelselection2 = false;
					levelselection1 = true;
					Debug.Log ("This is level 1: ");
				}
			
			}
			else
			{
                // When "levelthree" is non-zero, the page shows a lock icon and the leveltex3
                // banner with no level button or arrows.
                GUI.DrawTexture(new Rect(SW * 0.45f, SH * 0.71f, SW * 0.1f, SH * 0.17f), LockTex);
				GUI.DrawTexture (new Rect (SW *0.385f,SH * 0.079f,SW * 0.28f,SH * 0.17f),leveltex3);
				
			}
		}
        // Cycles three hint textures by timer windows: 1.5–3.5 tap, 3.6–5.5 tap1, 5.6–7.5 tap2,
        // then the first value above 7.6 resets to 0. Values in the gaps, such as 3.55, draw
        // nothing. The timer is not reset when a page closes, so the cycle resumes where it
        // stopped.
        if (levelselection || levelselection1 && Level2Chk == 1 || levelselection2 && Level3Chk == 1 || levelselection3)
		{
            if (seconds > 1.5f && seconds < 3.5f)
                GUI.DrawTexture(new Rect(SW * 0.598f, SH * 0.765f, SW * 0.27f, SH * 0.09f), tap);
            else if (seconds > 3.6f && seconds < 5.5f)
                GUI.DrawTexture(new Rect(SW * 0.598f, SH * 0.765f, SW * 0.27f, SH * 0.09f), tap1);
            else if (seconds > 5.6f && seconds < 7.5f)
                GUI.DrawTexture(new Rect(SW * 0.598f, SH * 0.765f, SW * 0.27f, SH * 0.09f), tap2);
            else if (seconds > 7.6f && seconds < 9.5f)
                seconds = 0;
					
		}
				
				
	}
	

	 public void LoadMyResources() { }
     /// <summary>
     /// Shows the small inverted Android activity indicator, then waits 3 seconds. The caller
     /// starts it just before loading a new scene.
     /// </summary>
     public System.Collections.IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.InversedSmall);
        Handheld.StartActivityIndicator();
        yield return new WaitForSeconds(3f);
    }
    public void Main()
    {
    }
}
