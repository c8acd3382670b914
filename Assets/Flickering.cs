using UnityEngine;

public class Flickering : MonoBehaviour {
	
	/// <summary>
	/// Sized again in Start to the lights tagged "Light", however many the scene holds.
	/// </summary>
	[SerializeField] private Light[] _lights = new Light[6]; 

	void Start () {
		GameObject[] lights = GameObject.FindGameObjectsWithTag("Light");
		_lights = new Light[lights.Length];
		for (int i = 0; i < lights.Length; i++)
		{
			_lights[i] = lights[i].GetComponent<Light>();
		}
		// Toggles every second, so each light is on for 1 second and off for 1 second.
		InvokeRepeating("Blink", 0.1f, 1f); 
	}
	
	void Blink () {	
		foreach (Light light in _lights) {
			light.enabled = !light.enabled;
		}
	}
}
