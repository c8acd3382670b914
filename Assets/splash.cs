using UnityEngine;

public class splash : MonoBehaviour {
	public Texture splashTexture;
	int screenshotCount;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Z))
		{
			// Holding Z saves one capture per frame at double size. The counter keeps the file
			// names distinct.
			Application.CaptureScreenshot("ScreenShot" + screenshotCount + ".png", 2);
			screenshotCount +=1;
		}
	}
	void OnGUI()
	{
	}
	void LoadMenueScene()
	{
	}
}
