using UnityEngine;

public class splash : MonoBehaviour {
	public Texture splashTexture;
	int i;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Z))
		{
			// Holding Z saves one capture per frame at double size. The counter keeps the file
			// names distinct.
			Application.CaptureScreenshot("ScreenShot" + i + ".png", 2);
			i +=1;
		}
	}
	void OnGUI()
	{
	}
	void LoadMenueScene()
	{
	}
}
