/*
 * Spawns and removes groups of enemy prefabs as other colliders enter this object's trigger, using
 * the entering object's tag to pick the zone. Each spawning branch of OnTriggerEnter clones
 * prefabs at scene objects found by name and stores each clone in a matching enemyIns field.
 * Clearing branches later destroy clones through those same fields, which are the only state the
 * zones share. Five branches are latched by count1 to count5 so their spawns run once, and the
 * rest act on every entry. Start disables the srcipt component, and the cube4 zone turns it back
 * on.
 */
using UnityEngine;

public class EnemyActive : MonoBehaviour {

	/// <summary>
	/// Prefabs set in the Inspector; each enemyN that is spawned here is cloned at the scene object
	/// named Enemy_Origin_ptN, and the clone goes to enemyInsN.
	/// </summary>
	public GameObject enemy1 ;
	public GameObject enemy2 ;
	public GameObject enemy3 ;
	public GameObject enemy4 ;
	public GameObject enemy5 ;
	public GameObject enemy6 ;
	public GameObject enemy7 ;
	public GameObject enemy8 ;
	public GameObject enemy9 ;
	public GameObject enemy10 ;
	public GameObject enemy11 ;
	public GameObject enemy12 ;
	public GameObject enemy13 ;
	public GameObject enemy14 ;
	public GameObject enemy15 ;
	public GameObject enemy16 ;
	public GameObject enemy17 ;
	public GameObject enemy18 ;
	public GameObject enemy19 ;
	public GameObject enemy21;
	public GameObject enemy20;
	public GameObject enemy22 ;
	public GameObject enemy23 ;
	public GameObject enemy24 ;
	public GameObject enemy25 ;
	public GameObject enemy26 ;
	public GameObject enemy27 ;
	public GameObject enemy32 ;
	public GameObject enemy37 ;
	public GameObject enemy38 ;
	public GameObject enemy39 ;
	public GameObject enemy40 ;
	public GameObject enemy41 ;
	public GameObject enemy42 ;
	public GameObject enemy43;
	public GameObject enemy44;
	public GameObject enemy3_3;
	public GameObject enemy3_1;
	public GameObject enemy3_2;
	public GameObject enemy3_4;
	public GameObject enemy3_5;
	public GameObject enemy3_6;
	public GameObject enemy3_7;
	/// <summary>
	/// Each spawn is kept in its enemyIns field, so a later zone can destroy that group. Destroy
	/// passes over a group that was never spawned or is already gone.
	/// </summary>
	private GameObject enemyIns1;
	private GameObject enemyIns2;
	private GameObject enemyIns3;
	private GameObject enemyIns4;
	private GameObject enemyIns5;
	private GameObject enemyIns6;
	private GameObject enemyIns7;
	private GameObject enemyIns8;
	private GameObject enemyIns9;
	private GameObject enemyIns10;
	private GameObject enemyIns11;
	private GameObject enemyIns12;
	private GameObject enemyIns13;
	private GameObject enemyIns14;
	private GameObject enemyIns15;
	private GameObject enemyIns16;
	private GameObject enemyIns17;
	private GameObject enemyIns18;
	private GameObject enemyIns19;
	private GameObject enemyIns20;
	private GameObject enemyIns21;
	private GameObject enemyIns22;
	private GameObject enemyIns23;
	private GameObject enemyIns24;
	private GameObject enemyIns25;
	private GameObject enemyIns26;
	private GameObject enemyIns27;
	private GameObject enemyIns32;
	private GameObject enemyIns37;
	private GameObject enemyIns38;
	private GameObject enemyIns39;
	private GameObject enemyIns40;
	private GameObject enemyIns41;
	private GameObject enemyIns42;
	private GameObject enemyIns43;
	private GameObject enemyIns44;
	private GameObject enemyIns3_3;
	private GameObject enemyIns3_1;
	private GameObject enemyIns3_2;
	private GameObject enemyIns3_4;
	private GameObject enemyIns3_5;
	private GameObject enemyIns3_6;
	private GameObject enemyIns3_7;
	/// <summary>
	/// Latches for the cube, cube1, cube2, cube3 and cube4 zones in that order: 0 becomes 1, the
	/// branch spawns, then adds 2, ending at 3 so the spawn never repeats. Because they are public,
	/// a starting value other than 0 or 1 set in the Inspector keeps that spawn from ever running.
	/// </summary>
	public int count1;
	public int count2;
	public int count3;
	public int count4;
	public int count5;
	public Transform target;

	public active srcipt;



	// Use this for initialization
	void Start () 
	{
		// Kept disabled until the cube4 branch below enables it.
		srcipt.enabled =false;

	
	}

	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Unity calls this for each collider entering the trigger. The tag tests are separate ifs, but
	/// an object has one tag, so each entry runs at most one branch.
	/// </summary>
	void OnTriggerEnter(Collider box) 
	{
		if (box.gameObject.tag == "cube") 
		{
						// A first entry turns 0 into 1 so the block below runs; on later entries
						// count1 is 3 and both tests fail.
						if (count1 == 0) 
						{
								count1 = 1;
						}
						// Logs on every entry into this zone, latched or not.
						print ("true");

					if (count1==1) 
					{
				
						// Spawn points are looked up by name on each call. If none has that name,
						// Find returns null and reading its transform throws, ending this call
						// before the later spawns. Clones get identity rotation, ignoring the
						// spawn point's own rotation.
						enemyIns1 = (GameObject)Instantiate (enemy1, GameObject.Find("Enemy_Origin_pt1").transform.position, Quaternion.identity);	

						enemyIns2 = (GameObject)Instantiate (enemy2, GameObject.Find("Enemy_Origin_pt2").transform.position, Quaternion.identity);	
											// If cube1 is entered later, it spawns enemy5 again
											// into enemyIns5, so this copy can no longer be
											// reached there and cubedis4 destroys only the newer
											// one.
											enemyIns5 = (GameObject)Instantiate (enemy5, GameObject.Find("Enemy_Origin_pt5").transform.position, Quaternion.identity);	
								
						// 1 + 2 = 3, which neither test above matches again.
						count1 = count1 + 2;

						

					}

	

		}


		if (box.gameObject.tag == "cube1") {



						if (count2 == 0)
								count2 = 1;
						// Calls the method named texture1 on this component after two seconds. It
						// is scheduled on every entry, apart from the latch.
						Invoke("texture1",2f);

					if (count2==1) {


						enemyIns3 = (GameObject)Instantiate (enemy3, GameObject.Find("Enemy_Origin_pt3").transform.position, Quaternion.identity);	

						enemyIns4 = (GameObject)Instantiate (enemy4, GameObject.Find("Enemy_Origin_pt4").transform.position, Quaternion.identity);	
						enemyIns5 = (GameObject)Instantiate (enemy5, GameObject.Find("Enemy_Origin_pt5").transform.position, Quaternion.identity);	
						// cube2 also spawns enemy6 into enemyIns6, replacing this reference.
						enemyIns6 = (GameObject)Instantiate (enemy6, GameObject.Find("Enemy_Origin_pt6").transform.position, Quaternion.identity);	
								
						count2 = count2 + 2;


					}


		}

		if (box.gameObject.tag == "cube2") 
		{
			
			if (count3 == 0)
				count3 = 1;
			
			Invoke("texture1",2f);
			
			if (count3==1) 
				{
				// Clears the enemyIns3_3 group before this zone's own spawns.
				Destroy (enemyIns3_3);
				
				enemyIns6 = (GameObject)Instantiate (enemy6, GameObject.Find("Enemy_Origin_pt6").transform.position, Quaternion.identity);	

				
				enemyIns7 = (GameObject)Instantiate (enemy7, GameObject.Find("Enemy_Origin_pt7").transform.position, Quaternion.identity);	
				
				enemyIns8 = (GameObject)Instantiate (enemy8, GameObject.Find("Enemy_Origin_pt8").transform.position, Quaternion.identity);	
				
				enemyIns9 = (GameObject)Instantiate (enemy9, GameObject.Find("Enemy_Origin_pt9").transform.position, Quaternion.identity);	
				
				
				// Same latch as count1: it ends at 3.
				count3 = count3 + 2;
				
				
			}
			
			
		}

		// Not latched: each entry spawns enemies 10 to 13 again, and each clone takes the field of
		// the one before. Only the latest set can be destroyed, enemy10 by cubedis7 and 11 to 13
		// by cube5.
		if (box.gameObject.tag == "cubedis3") {
						enemyIns10 = (GameObject)Instantiate (enemy10, GameObject.Find ("Enemy_Origin_pt10").transform.position, Quaternion.identity);	
			
						enemyIns11 = (GameObject)Instantiate (enemy11, GameObject.Find ("Enemy_Origin_pt11").transform.position, Quaternion.identity);	
						enemyIns12 = (GameObject)Instantiate (enemy12, GameObject.Find ("Enemy_Origin_pt12").transform.position, Quaternion.identity);	
											enemyIns13 = (GameObject)Instantiate (enemy13, GameObject.Find ("Enemy_Origin_pt13").transform.position, Quaternion.identity);	


				}


		// Clears enemies 3 and 4 from cube1 and whichever enemy5 was spawned last, by cube or
		// cube1.
		if (box.gameObject.tag == "cubedis4") 
		{
			Destroy (enemyIns3);
			Destroy (enemyIns4);
			Destroy (enemyIns5);
			
			
		}

		if (box.gameObject.tag == "cubedis5") 
		{
			
			
		}
		// Clears 6 to 8 spawned by cube2, or the enemy6 from cube1 if cube2 was never entered;
		// enemy9 is left for cubedis7.
		if (box.gameObject.tag == "cubedis6") 
		{
			Destroy (enemyIns6);
			
			Destroy (enemyIns7);
			Destroy (enemyIns8);
						
			
			
		}

		if (box.gameObject.tag == "cubedis7") {
						Destroy (enemyIns3_4);
						Destroy (enemyIns9);
						Destroy (enemyIns10);
				}

		// Latched version of cubedis3: it fills the same fields 10 to 13, so either zone's clones
		// are the ones later destroyed.
		if(box.gameObject.tag=="cube3"){

            if(count4==0)
				count4=1;
			Invoke("texture1",2f);
			if (count4==1) {
				enemyIns10 = (GameObject)Instantiate (enemy10, GameObject.Find ("Enemy_Origin_pt10").transform.position, Quaternion.identity);	
				
				enemyIns11 = (GameObject)Instantiate (enemy11, GameObject.Find ("Enemy_Origin_pt11").transform.position, Quaternion.identity);	
				enemyIns12 = (GameObject)Instantiate (enemy12, GameObject.Find ("Enemy_Origin_pt12").transform.position, Quaternion.identity);	
				enemyIns13 = (GameObject)Instantiate (enemy13, GameObject.Find ("Enemy_Origin_pt13").transform.position, Quaternion.identity);	
				
				
				count4 = count4 + 2;
				
			}
				

		}

		// Enables srcipt once; re-entry still schedules texture1 but skips the enable.
		if(box.gameObject.tag=="cube4"){

            if(count5 == 0)
                count5 = 1;
            Invoke("texture1",2f);
			if (count5==1) {
				// The only place the component disabled in Start is switched back on.
				srcipt.enabled =true;

				count5 = count5+ 2;
			}

            }
		

		// Not latched: it spawns 14 to 16 on each entry and clears the 11 to 13 group left by
		// cubedis3 or cube3.
		if(box.gameObject.tag=="cube5"){
					Invoke("texture1",2f);
					enemyIns14 = (GameObject)Instantiate (enemy14, GameObject.Find ("Enemy_Origin_pt14").transform.position, Quaternion.identity);	
			
					enemyIns15 = (GameObject)Instantiate (enemy15, GameObject.Find ("Enemy_Origin_pt15").transform.position, Quaternion.identity);	
					enemyIns16 = (GameObject)Instantiate (enemy16, GameObject.Find ("Enemy_Origin_pt16").transform.position, Quaternion.identity);	
					Destroy (enemyIns11);
					Destroy (enemyIns12);
					Destroy (enemyIns13);
					Destroy (enemyIns3_5);
					Destroy (enemyIns3_6);
					Destroy (enemyIns3_7);

					// cube6 also destroys enemyIns27, so whichever of the two zones is entered
					// first removes it.
					Destroy (enemyIns27);

		}

		// Clears the 41 and 42 clones from cube6 and spawns 22 to 25 on each entry.
		if(box.gameObject.tag=="cube7"){
						Invoke("texture1",2f);
						Destroy (enemyIns41);
						Destroy (enemyIns42);

						enemyIns22 = (GameObject)Instantiate (enemy22, GameObject.Find ("Enemy_Origin_pt22").transform.position, Quaternion.identity);	
						
						enemyIns23 = (GameObject)Instantiate (enemy23, GameObject.Find ("Enemy_Origin_pt23").transform.position, Quaternion.identity);	
						enemyIns24 = (GameObject)Instantiate (enemy24, GameObject.Find ("Enemy_Origin_pt24").transform.position, Quaternion.identity);	
						enemyIns25 = (GameObject)Instantiate (enemy25, GameObject.Find ("Enemy_Origin_pt25").transform.position, Quaternion.identity);	


		}

		// Spawns 41 and 42, which cube7 or cube8 clears, and removes the 14 to 16 group from
		// cube5.
		if(box.gameObject.tag=="cube6"){
					Invoke("texture1",2f);

						enemyIns41 = (GameObject)Instantiate (enemy41, GameObject.Find ("Enemy_Origin_pt41").transform.position, Quaternion.identity);	
						
						enemyIns42 = (GameObject)Instantiate (enemy42, GameObject.Find ("Enemy_Origin_pt42").transform.position, Quaternion.identity);	
						Destroy (enemyIns14);
						Destroy (enemyIns15);
						Destroy (enemyIns16);
				
						Destroy (enemyIns27);


		}

		// Spawns 18 to 21 on each entry. cube9_11 later clears 18, 19 and 21, and enemy20 is left
		// for cube9.
		if(box.gameObject.tag=="cube9_1"){
					Invoke("texture1",2f);
						enemyIns18 = (GameObject)Instantiate (enemy18, GameObject.Find ("Enemy_Origin_pt18").transform.position, Quaternion.identity);	
						enemyIns19 = (GameObject)Instantiate (enemy19, GameObject.Find ("Enemy_Origin_pt19").transform.position, Quaternion.identity);	
						enemyIns20 = (GameObject)Instantiate (enemy20, GameObject.Find ("Enemy_Origin_pt20").transform.position, Quaternion.identity);	

						enemyIns21 = (GameObject)Instantiate (enemy21, GameObject.Find ("Enemy_Origin_pt21").transform.position, Quaternion.identity);	


		}

		// Spawns 26 and 17 and clears 41 and 42, the same pair cube7 clears.
		if(box.gameObject.tag=="cube8"){
						Invoke("texture1",2f);
						enemyIns26 = (GameObject)Instantiate (enemy26, GameObject.Find ("Enemy_Origin_pt26").transform.position, Quaternion.identity);	
			
						enemyIns17 = (GameObject)Instantiate (enemy17, GameObject.Find ("Enemy_Origin_pt17").transform.position, Quaternion.identity);	
			
						Destroy (enemyIns41);
						Destroy (enemyIns42);
						Destroy (enemyIns32);

			




		}
		if(box.gameObject.tag=="cube9_11"){
						Destroy (enemyIns18);
						Destroy (enemyIns19);
						Destroy (enemyIns21);
				}
		// Clears 37 to 39 spawned by cube9. The 40, 43 and 44 clones are not destroyed by any
		// branch here.
		if(box.gameObject.tag=="cube9last"){
			Destroy (enemyIns37);
			Destroy (enemyIns38);
			Destroy (enemyIns39);
		}

		// Removes enemy20 from cube9_1 before spawning its own group; not latched, so re-entry
		// replaces the stored references.
		if(box.gameObject.tag=="cube9"){
			Destroy (enemyIns20);
			Invoke("texture1",2f);
						enemyIns37 = (GameObject)Instantiate (enemy37, GameObject.Find ("Enemy_Origin_pt37").transform.position, Quaternion.identity);	
						enemyIns38 = (GameObject)Instantiate (enemy38, GameObject.Find ("Enemy_Origin_pt38").transform.position, Quaternion.identity);	
						enemyIns39 = (GameObject)Instantiate (enemy39, GameObject.Find ("Enemy_Origin_pt39").transform.position, Quaternion.identity);	
						enemyIns40 = (GameObject)Instantiate (enemy40, GameObject.Find ("Enemy_Origin_pt40").transform.position, Quaternion.identity);	
						enemyIns43 = (GameObject)Instantiate (enemy43, GameObject.Find ("Enemy_Origin_pt43").transform.position, Quaternion.identity);	
						enemyIns44 = (GameObject)Instantiate (enemy44, GameObject.Find ("Enemy_Origin_pt44").transform.position, Quaternion.identity);	


		}

		if(box.gameObject.tag=="cube8_1"){
			
				}




	}


}
