/*
 * Drives an enemy soldier in Unity that moves between two destination points picked by a game
 * timer, alternates between a take-cover pose and firing, and launches a bullet at the player's
 * camera. Update returns early while the game is paused or the player is dead, and otherwise
 * follows the same run, cover and attack cycle as a four-second toggle of the takeCover flag. Two
 * indicator objects show which phase is active. Attack lowers GamePlay.playerHealth while a ray
 * from raypos reaches the player, queues a random attack sound through ZombieHitPlayer, and sets
 * isBulletPending so that delay fires one bullet through BulletFire 0.8 s later. The static fields
 * isZombieHitPlayer and isEnemyHitDown are shared by all instances.
 */
using UnityEngine;
using System.Collections;


public class MarineTroopHitDownToRunc : MonoBehaviour {
	public float attackDist = 5.0f;
	public float reloadDistance = 5.0f;
	public int zombieActivationDistance = 30; // range for Zombie to be activated 
	
	
	public Transform player;
	
	public static float  playerHealth = 1000;
	
	// Animation
	public AnimationClip ReloadAnim;
	public AnimationClip moveAnim;  // run 
	public GameObject bullet;

	public GameObject bulletPosition;
	/// <summary>
	/// Multiplies the unnormalized vector to the camera in BulletFire, so the push grows with
	/// distance.
	/// </summary>
	public int bulletSpeed;
	public float bulletLifeTime;
	public AnimationClip attackAnim;
	public AnimationClip idleAnim;
	
	public AnimationClip StandToSquadAnim;

	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	public AudioClip playerHit1;
	public AudioClip playerHit2;
	public bool attack = false;
	public Transform model;
	private Transform _me;
	public Transform zombieForDist;
	public Transform playerForDist;
	public float localSpeed = 4.0f;
	private float runSpeed ;
	private float damage = 0.5f;
	public Camera stopHealthCamera;
	public float healthreduce;
	public float y;
	private bool isZombieHit = false;
	private bool isZombieRun = false;
	public static bool isZombieHitPlayer = false;

	/// <summary>
	/// The first branch in range uses true for the cover phase and false for firing; the delayed
	/// calls flip it every four seconds.
	/// </summary>
	private bool takeCover = true;// for take cover cond :- means zombie can take cover 
	
	/// <summary>
	/// Shown during the cover phase; indicator1 is shown during the firing phase.
	/// </summary>
	public GameObject indicator;
	public GameObject indicator1;
	
	public bool isDrawBloodTexture = false;
	
	
	public static bool isEnemyHitDown= false;
	private bool isEnemyReloadComplete = false;
	public Transform destPoint;
	public Transform destPoint2;
	public Transform other;
	public Transform other1;
	
	private float time;
	private float alpha;
	
	public Transform flamePos;
	public Transform raypos;
	
	public AnimationClip takeCoverAnim;

	/// <summary>
	/// Set by Attack and cleared by delay, so only one bullet goes out per delay call that fires.
	/// </summary>
	private bool isBulletPending;
	
	
	
	void Start () {
		isBulletPending = false;
		// Both fields come from the "Player" tag, replacing any Inspector value; a missing tagged
		// object makes .transform throw.
		player = GameObject.FindWithTag("Player").transform;
		playerForDist = GameObject.FindWithTag("Player").transform;
		
		runSpeed =localSpeed;

		if(!_me)
		{
			_me = transform;
		}
		
		
		// Animation Section Begins
		
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation.Stop(attackAnim.name);
		model.animation[StandToSquadAnim.name].wrapMode = WrapMode.Once;
		model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
		model.animation[idleAnim.name].wrapMode = WrapMode.Once;

		
		//Annimation Section Ends
		
	}
	
	void Spark()
	{




	}
	
	
	
	void Update () {

		// While paused, every clip on the model stops, the body freezes and the rest of Update is
		// skipped.
		if(GamePlay.isPause)
		{
			model.animation.Stop();

			rigidbody.constraints = RigidbodyConstraints.FreezeAll;  
			return;

		}

		// Once the player's health reaches 0, the enemy stops firing and idles.
		if(GamePlay.playerHealth <=0)
		{
			model.animation.Stop(attackAnim.name);         
			
			model.animation.Play(idleAnim.name);
			return;
		}

		// Runs every frame before the distance checks, e.g. a myTimer of 30 targets other1, and 45
		// or more targets other.
		if(TimerClass.myTimer>=45f)
		{
			destPoint=other;
		}
		else
		{
			destPoint = other1;
		}
		// These dying clips are checked on this object's own Animation component.
		if ((animation.IsPlaying("Dying_squat")==true) || (animation.IsPlaying("Dying_on_back")==true) || (animation.IsPlaying("Dying_on_belt")==true) || (animation.IsPlaying("MG_Die_on_belt")==true)) {

			model.animation.Stop(attackAnim.name);          

			model.animation.Stop(StandToSquadAnim.name); 

			model.animation.Stop(moveAnim.name);

			rigidbody.constraints = RigidbodyConstraints.FreezeAll;         

		} 
		
		else {
			
			
			if(Vector3.Distance(playerForDist.position, zombieForDist.position)<=zombieActivationDistance)
			{
				
				// Farther than attackDist with isEnemyHitDown set matches neither branch, so the
				// enemy stays still that frame.
				if ((Vector3.Distance(_me.position, destPoint.position)) > attackDist && !isEnemyHitDown) {
					
					if(!model.animation.IsPlaying ("hit1") && !model.animation.IsPlaying ("fallBack") && !model.animation.IsPlaying ("fallToFace"))
					{

						Invoke("PlayRandomWalkAnimation",2f);
						
						model.animation.Stop (attackAnim.name);
						
						
						localSpeed = runSpeed;
						
						rigidbody.constraints =  RigidbodyConstraints.None;
						
						isZombieHitPlayer = false;

						// Turns a share of the remaining angle each frame (9/60 = 0.15 at 60 fps)
						// and then keeps only the yaw.
						_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(destPoint.position  - _me.position), Time.deltaTime * 9f);	

						_me.eulerAngles = new Vector3(0,_me.eulerAngles.y,0);					
						// Moves localSpeed units per second, e.g. 4/60 ≈ 0.067 units per frame at
						// 60 fps.
						Vector3 forward = _me.TransformDirection(0, 0, localSpeed );
						rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
						
						
						model.animation.Play(moveAnim.name);
						
						
						if(!isZombieRun)
						{
							isZombieRun = true;
							Invoke("ZombieRun",2f);
							Invoke("DelayIt",10f);
						}
					}
					
				}
				else if ((Vector3.Distance(_me.position, destPoint.position)) <= attackDist) {
					
					
					// Queued every frame in this branch, so the phase flips when the first delayed
					// call fires four seconds later.
					if(takeCover)
					{
						takeCoverAnimation();
						
						localSpeed =0;
						
						rigidbody.constraints = RigidbodyConstraints.FreezeAll;   
						
						Invoke("takeCoverFalse",4f);
						
						
					}
					else
					{
						// Zero speed leaves Attack able to turn but not to move.
						localSpeed =0;

						if(!GamePlay.isPause && GamePlay.playerHealth > 0f)
						Attack ();
						
						rigidbody.constraints = RigidbodyConstraints.FreezeAll;   
						
						Invoke("takeCoverTrue",4f);						
					}
					
					
				}
				
			}
			else {
				
				// Physics movement and rotation are frozen while the player is out of range.
				rigidbody.constraints = RigidbodyConstraints.FreezeAll;   
			}
			
		}		
		
	}


	void takeCoverAnimation()
		{
		indicator1.SetActive (false);
		indicator.SetActive (true);
			model.animation.Play(takeCoverAnim.name, PlayMode.StopAll);
		}

		void takeCoverTrue()
		{
			takeCover = true;
		}
		
		void takeCoverFalse()
		{
		indicator.SetActive (false);
		indicator1.SetActive (true); 
			takeCover = false;
		}


		void Attack () {
		

				_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(player.position  - _me.position), Time.deltaTime * 9f);	
				_me.eulerAngles = new Vector3(0,_me.eulerAngles.y,0);					
				Vector3 forward = _me.TransformDirection(0, 0, localSpeed);
				rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);


				// Direction 1 aligns the capsule's height with local Y.
				model.GetComponent<CapsuleCollider>().direction = 1; // Retrieves or sets the direction of the capsule.
				model.GetComponent<CapsuleCollider>().center = new Vector3(0, 1, 0.14f);// Retrieves or sets the center of the Capsule in the object's local space.


				model.animation.Play(attackAnim.name, PlayMode.StopAll);
				
				isZombieRun = false;
				
				// Checked right after Play with StopAll, so this holds on each firing frame.
				if(model.animation.IsPlaying(attackAnim.name)) 
				{
					Invoke("Spark",0.09f);
				// Each firing frame queues another delay; the first one to fire shoots and cancels
				// the rest, giving about one bullet per 0.8 s.
				isBulletPending = true;
				Invoke("delay",0.8f);
					
					
					Vector3 direction = player.position - raypos.position; //the distance b/w raypos and which is in player  
					RaycastHit hit;
					
					
					// The ray has no length limit and stops at the first collider, so anything
					// between blocks the damage.
					if (Physics.Raycast(raypos.position , direction , out hit))
					{
						if(hit.collider.tag == "Player" || hit.collider.tag=="MainCamera")
						{
							// Health drops by healthreduce a second while the ray reaches the player;
							// the attack sound is limited by isZombieHit, so only one is pending at
							// a time.
							if(!CameraStatus.isHealthStop && stopHealthCamera.enabled && !GamePlay.isPause && GamePlay.playerHealth > 0f)
							{
								if(!isZombieHit)
								{
									isZombieHit = true;

									Invoke("ZombieHitPlayer",0.5f);

								}
								// Scales by frame time, e.g. a healthreduce of 10 removes 10 per
								// second, about 0.167 per frame at 60 fps.
								GamePlay.playerHealth -= healthreduce * Time.deltaTime;
								
							}
						}		   
						
						
					}		
					
					
				}
				
				
		} //EMD OF ATTACK
	/// <summary>
	/// CancelInvoke drops every other queued delay, so the calls Attack piled up yield one shot.
	/// </summary>
	public void delay()
	{
		if(isBulletPending)
		{
		BulletFire();
		isBulletPending = false;
		}
		CancelInvoke("delay");
	}

	public void BulletFire()
	{
		print("Yessssssssssss");
		// The bullet prefab needs a Rigidbody for the AddForce below.
		var newbullet = Instantiate(bullet, bulletPosition.transform.position, bulletPosition.transform.rotation) as GameObject;


		// Aims at the object named "FPSCamera"; the force magnitude is distance × bulletSpeed,
		// e.g. 10 × 50 = 500.
		Vector3 direction = GameObject.Find("FPSCamera").transform.position - newbullet.transform.position; 
		newbullet.rigidbody.AddForce(direction * bulletSpeed);

		// Each bullet is removed two seconds after it spawns.
		Destroy (newbullet, 2f);
		
	}
		
		
		/// <summary>
		/// Crossfades stand-to-squat, waits 0.6 s, stops it on model, then crossfades to firing and
		/// waits one clip length.
		/// </summary>
		IEnumerator AttackAnimation()
		{
			
			animation.CrossFade(StandToSquadAnim.name);
			
			yield return new WaitForSeconds(0.6f);
			
			model.animation.Stop(StandToSquadAnim.name);
			
			animation.CrossFade(attackAnim.name);
			
			Invoke("Spark",0.09f);
			yield return new WaitForSeconds(animation[attackAnim.name].length);
			
		}

		void ZombieHitPlayer()
		{
						
				// Gives 0 or 1 with equal chance, which picks one of the two attack clips.
				int i=UnityEngine.Random.Range(0,2);
				if(i==0)
				{			
					audio.PlayOneShot(zombieAttack1,2.0f);
				}
				else
				{
					audio.PlayOneShot(zombieAttack2,2.0f);
				}
				// Clearing this lets Attack queue the next sound.
				isZombieHit = false;
		}

	
	void DelayIt()
	{
		
	}
	
	void go_to_destination()
	{
	}
	
	
	
	void ReloadAnimStop()
	{
		
		
		// Clears the flag shared by every instance, so the running branch can run again.
		isEnemyHitDown=false;
		
		
		
		
	}

}
