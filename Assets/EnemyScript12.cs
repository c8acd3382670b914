using UnityEngine;

// add NavMeshAgent 
[System.Serializable]
public class EnemyScript12 : MonoBehaviour
{
	public NavMeshAgent navObj;
	public GameObject navTarget,game;
	public Rigidbody bullet;
	public Transform enemyTurretPosition;
	public AudioClip bulletSound;
	public shake sakcam;
	float fireRate =2, nextFire;
	bool isStopTank;
	void Start ()
	{
		// use player by 
		navTarget = GameObject.Find("Player");
			game.SetActive(false);
		sakcam.enabled=false;
	}

	void Update ()
	{
		if(EnemyBulletCollision.isPlayerDestroyed)
		return;
		
		//if distance from player is between 5 and 70 stop the tank and fire the bullet after 2 sec
		navTarget = GameObject.Find("Player");
		if(!EnemyBulletCollision.isPlayerDestroyed)
		{
			
			navObj.destination = navTarget.transform.position;	
			// Truncated to int, so 5.9 counts as 5 and fails the check; firing needs an actual
			// distance from 6 up to just under 70.
			int dist = (int) Vector3.Distance(navTarget.transform.position,transform.position);
			if(dist>5 && dist <70)
				{

				// Scheduled every frame while in range; the nextFire check below limits real shots
				// to one per fireRate (2 s).
				Invoke("FireBullet",2);
				navObj.Stop(true);
			 }
			else
			{
					navObj.Resume();
				 	isStopTank=false;
			}
		
		}
		else
		{
			CancelInvoke("FireBullet");
			navObj.Stop(true);
			
		}
		
	}
	
	//Enemy tank fire bullet 
	void FireBullet()
	{
		isStopTank=true;
		 print("c");
		 game.SetActive(true);
		if(Time.time> nextFire&& !EnemyBulletCollision.isPlayerDestroyed)
		{
		    print("c1");
		    audio.clip=bulletSound;
		   audio.Play();
		   sakcam.Shake();
		 sakcam.enabled=true;
			// clone bullet to fire 
			Rigidbody bulletFire = (Rigidbody) Instantiate (bullet, enemyTurretPosition.position, enemyTurretPosition.rotation);
			//enemy bullet take the target position
			bulletFire.transform.LookAt(navTarget.transform);
			bulletFire.rigidbody.AddForce(bulletFire.transform.forward * 25000);
			// Removed 0.5 s after firing even without a hit.
			Destroy(bulletFire.gameObject,0.5f);
			nextFire = Time.time+ fireRate;
			
		}
		
	}
	
}
