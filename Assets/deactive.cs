using UnityEngine;

public class deactive : MonoBehaviour {
	public GameObject enemy;
	public GameObject enemy1;
	public EnemyScript script;
	public NavMeshAgent navObj;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// While enemy1 is active, the behaviour script and agent are switched off again every
		// frame.
		if(enemy1.activeInHierarchy)
		{
			script.enabled=false;
			navObj.enabled=false;
			print("disactive");
		}
		
		
		// Only path-finding comes back here; the script stays off.
		if(!enemy1.activeInHierarchy)
		{
			navObj.enabled=true;
		}
		
	}
	
	
	
}
