using UnityEngine;

public class deactive2 : MonoBehaviour {
	public GameObject enemy;
	public GameObject enemy1;
	public EnemyScript12 script;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Nothing here turns the script back on once enemy1 has been active.
		if(enemy1.activeInHierarchy)
		{
			script.enabled=false;
			print("disactive");
		}
		}
	
	
}
