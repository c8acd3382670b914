/*
 * Draws a loading bar timed by frame count. Update advances a counter, and OnGUI adds colored
 * segments as it grows, then loads a scene chosen by static flags on menu_all. Awake must cache
 * the screen size first, since every rectangle is scaled from it.
 */
using UnityEngine;

public class loadingscene : MonoBehaviour {
	public Texture red;
	public Texture red1;
	public Texture red2;
	public Texture yellow;

	public Texture green;
	public Texture bullet;
	/// <summary>
	/// Counts frames, not time: it rises 0.1 per Update, so 1.5 is passed around the 16th frame
	/// whatever the frame rate.
	/// </summary>
	public float seconds=0.0f;
	float SW;
	float SH;
	// Use this for initialization
	void Awake ()
	{
		SW=Screen.width;
   		SH=Screen.height;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	seconds=seconds+0.1f;
	}
	
	void OnGUI()
	{
		// Bounds are strict, so a value exactly on a boundary such as 5.5 draws no segment that
		// call.
		if((seconds>1.5)&&(seconds<5.5))
			GUI.DrawTexture(new Rect(SW*0.27f,SH*0.4542f,SW*0.05f,SH*0.092f),green);

		
		else if((seconds>5.5)&&(seconds<8.5))
		{
			GUI.DrawTexture(new Rect(SW*0.27f,SH*0.4542f,SW*0.05f,SH*0.092f),green);
			GUI.DrawTexture(new Rect(SW*0.32f,SH*0.4542f,SW*0.08f,SH*0.092f),yellow);
		}
		
		else  if((seconds>8.5)&&(seconds<12.5))
		{
			GUI.DrawTexture(new Rect(SW*0.27f,SH*0.4542f,SW*0.05f,SH*0.092f),green);
			GUI.DrawTexture(new Rect(SW*0.32f,SH*0.4542f,SW*0.08f,SH*0.092f),yellow);
			GUI.DrawTexture(new Rect(SW*0.35f,SH*0.4542f,SW*0.08f,SH*0.092f),red);
		}
		
		else  if((seconds>12.5f)&&(seconds<15.5f))
		{
			GUI.DrawTexture(new Rect(SW*0.27f,SH*0.4542f,SW*0.05f,SH*0.092f),green);
			GUI.DrawTexture(new Rect(SW*0.32f,SH*0.4542f,SW*0.08f,SH*0.092f),yellow);
			GUI.DrawTexture(new Rect(SW*0.35f,SH*0.4542f,SW*0.08f,SH*0.092f),red);
			GUI.DrawTexture(new Rect(SW*0.39f,SH*0.4542f,SW*0.08f,SH*0.092f),red1);
			GUI.DrawTexture(new Rect(SW*0.43f,SH*0.4542f,SW*0.1f,SH*0.092f),red2);
			
			// Each set flag picks a scene index and is cleared, so that load is requested only
			// once.
			if(menu_all.level11)
			{
				Application.LoadLevel(2);
				menu_all.level11=false;
			}
			if(menu_all.level2)
			{
				Application.LoadLevel(3);
				menu_all.level2=false;
			}
			
			if(menu_all.level3)
			{
				Application.LoadLevel(4);
				menu_all.level3=false;
			}
			if(menu_all.level4)
			{
				Application.LoadLevel(5);
				menu_all.level4=false;
			}
		}
		
		else  if((seconds>16.6f)&&(seconds<16.8f))
		{
			seconds=0;
		}
			
		// Drawn last, so it sits over the segments on every call, including between ranges.
		GUI.DrawTexture(new Rect(SW*0.25f,SH*0.45f,SW*0.5f,SH*0.1f),bullet);
	}
}
