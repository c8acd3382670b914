/*
 * Keeps eight enemy spawn slots refilled. Each frame, Update looks for a slot whose instance has
 * been destroyed. If that slot is armed, Update disarms it and schedules its TopEnemyInvoke method
 * after a fixed delay, and that method spawns an enemy, re-arms the slot and counts the respawn.
 * Once a slot's count reaches limit, Update cancels its pending respawn and the slot stops.
 */
using UnityEngine;

public class active : MonoBehaviour {
	/// <summary>
	/// There is one prefab per slot, and slots 1 to 8 spawn at the origin objects pt14 to pt21 in
	/// that order.
	/// </summary>
	public GameObject enemy1,enemy2,enemy3,enemy4,enemy5,enemy6,enemy7,enemy8;
	/// <summary>
	/// Holds the live instance for each slot; Unity's == reports a destroyed GameObject as null,
	/// which is how Update notices a kill.
	/// </summary>
	GameObject enemyIns1,enemyIns2,enemyIns3,enemyIns4,enemyIns5,enemyIns6,enemyIns7,enemyIns8;
	/// <summary>
	/// Counts respawns per slot and is raised only by the TopEnemyInvoke methods, so enemies placed
	/// in Start are not counted.
	/// </summary>
	public int count1,count2,count3,count4,count5,count6,count7,count8;
	
	/// <summary>
	/// Cleared when a respawn is scheduled and set again when it runs, so one death schedules one
	/// Invoke rather than one per frame.
	/// </summary>
	public bool  startInsEnemy1=true;
	public bool startInsEnemy2=true;
	public bool startInsEnemy3=true;
	public bool startInsEnemy4=true;
	public bool startInsEnemy5=true;
	public bool startInsEnemy6=true;
	public bool startInsEnemy7=true;
	public bool startInsEnemy8=true;
	public int limit;
	// Use this for initialization
	void Start () {

		enemyIns1=(GameObject) Instantiate(enemy1,GameObject.Find("Enemy_Origin_pt14").transform.position, Quaternion.identity);
		enemyIns2=(GameObject) Instantiate(enemy2,GameObject.Find("Enemy_Origin_pt15").transform.position, Quaternion.identity);		
		enemyIns3=(GameObject) Instantiate(enemy3,GameObject.Find("Enemy_Origin_pt16").transform.position, Quaternion.identity);
		enemyIns4=(GameObject) Instantiate(enemy4,GameObject.Find("Enemy_Origin_pt17").transform.position, Quaternion.identity);

	}
	

	// Update is called once per frame
	void Update () {

		// Example with limit 3: after the third respawn, count1 is 3. When that enemy dies, this
		// frame schedules a respawn, and the next frame takes the else branch and cancels it.
		if(enemyIns1==null && startInsEnemy1)
		{
		    print (enemyIns1);
			// Each respawn is kept in its enemyIns field, so the slot waits for that enemy to go
			// before it spawns again.
			Invoke("TopEnemyInvoke1",4.0f);
			startInsEnemy1=false;
		}
		else if(count1 >= limit)
			{
				print(count1);
				// Leaves startInsEnemy1 false, so the slot never schedules again.
				CancelInvoke("TopEnemyInvoke1");
			}

		
		if(enemyIns2==null && startInsEnemy2)
		{
			Invoke("TopEnemyInvoke2",6.0f);
			startInsEnemy2=false;
		}

		else if(count2 == limit)
		{
			CancelInvoke("TopEnemyInvoke2");
		}
	
		if(enemyIns3==null  && startInsEnemy3)
		{
		    
			Invoke("TopEnemyInvoke3",5.0f);
			startInsEnemy3=false;
		}
		else if(count3 == limit)
		{
			CancelInvoke("TopEnemyInvoke3");
		}

		if(enemyIns4 == null && startInsEnemy4)
		{
			Invoke("TopEnemyInvoke4",4.5f);
			startInsEnemy4=false ;
		}
		else if(count4 == limit)
		{
			CancelInvoke("TopEnemyInvoke4");
		}
		
		// Slots 5 to 8 get no instance in Start, so their first enemy is itself a delayed respawn
		// that counts toward limit.
		if(enemyIns5==null && startInsEnemy5 )
		{
			Invoke("TopEnemyInvoke5",6.0f);
			startInsEnemy5=false;
		}
		else if(count5 == limit)
		{
			CancelInvoke("TopEnemyInvoke5");
		}
		
		if(enemyIns6==null && startInsEnemy6)
		{
			Invoke("TopEnemyInvoke6",6.0f);
			startInsEnemy6 = false;
		}
		else if(count6 == limit)
		{
			CancelInvoke("TopEnemyInvoke6");
			
		}
		
		if(enemyIns7==null && startInsEnemy7)
		{
			Invoke("TopEnemyInvoke7",4.0f);
			startInsEnemy7=false;
		}
		else if (count7 == limit)
		{
			CancelInvoke("TopEnemyInvoke7");
			
		}
		

		if(enemyIns8==null && startInsEnemy8)
		{
			Invoke("TopEnemyInvoke8",4.0f);
			startInsEnemy8=false;
		}
		else if (count8 == limit)
		{
			CancelInvoke("TopEnemyInvoke8");
			
		}
		
	}
	/// <summary>
	/// Called by Invoke. The new instance is kept in enemyIns1, and the slot is re-armed for the
	/// next delay.
	/// </summary>
	void TopEnemyInvoke1 () {
	    print("Recieved Invoke Call");
		enemyIns1 = (GameObject) Instantiate(enemy1,GameObject.Find("Enemy_Origin_pt14").transform.position, Quaternion.identity);
		startInsEnemy1=true;
	    count1=count1+1;
	}
	/// <summary>
	/// Each of these methods is reached through the name string passed to Invoke and CancelInvoke
	/// in Update, so renaming one means changing those strings too.
	/// </summary>
	void TopEnemyInvoke2 () {
		enemyIns2 = (GameObject) Instantiate(enemy2,GameObject.Find("Enemy_Origin_pt15").transform.position, Quaternion.identity);
		startInsEnemy2=true;
		count2=count2+1;
	}
	void TopEnemyInvoke3 () {
		enemyIns3 = (GameObject) Instantiate(enemy3,GameObject.Find("Enemy_Origin_pt16").transform.position, Quaternion.identity);
		startInsEnemy3=true;
		count3=count3+1;
	}
	void TopEnemyInvoke4 () {
	    enemyIns4 = (GameObject) Instantiate(enemy4,GameObject.Find("Enemy_Origin_pt17").transform.position, Quaternion.identity);
		startInsEnemy4=true;
		count4=count4+1;
	}
	
	void TopEnemyInvoke5 () {
		enemyIns5 = (GameObject) Instantiate(enemy5,GameObject.Find("Enemy_Origin_pt18").transform.position, Quaternion.identity);
		startInsEnemy5=true;
		count5=count5+1;
	}
	void TopEnemyInvoke6 () {
		enemyIns6 = (GameObject) Instantiate(enemy6,GameObject.Find("Enemy_Origin_pt19").transform.position, Quaternion.identity);
		startInsEnemy6=true;
		count6=count6+1;
	}
	void TopEnemyInvoke7 () {
		enemyIns7 = (GameObject) Instantiate(enemy7,GameObject.Find("Enemy_Origin_pt20").transform.position, Quaternion.identity);
		startInsEnemy7=true;
		count7=count7+1;
	}
	void TopEnemyInvoke8 () {
		enemyIns8 = (GameObject) Instantiate(enemy8,GameObject.Find("Enemy_Origin_pt21").transform.position, Quaternion.identity);
		startInsEnemy8=true;
		count8=count8+1;
	}
}
