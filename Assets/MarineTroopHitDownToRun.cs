/*
 * Drives an enemy soldier in Unity that runs toward a destination point and then alternates
 * between a take-cover pose and firing at the player. Each Update either holds the body still
 * while a dying clip plays, or, when the player is within the activation range, moves toward
 * destPoint until it is within attackDist. Inside that range the takeCover flag picks either the
 * cover clip or Attack, and each branch queues a delayed call that flips the flag three seconds
 * later. Attack turns toward the player, plays the firing clip and casts a ray that lowers
 * GamePlay.playerHealth and sometimes schedules an attack sound. The static fields
 * isZombieHitPlayer and isEnemyHitDown are shared by every instance of this class.
 */
using UnityEngine;
using System.Collections;


public class MarineTroopHitDownToRun : MonoBehaviour {
	/// <summary>
	/// Distance from destPoint at which the enemy stops running and starts the cover and attack
	/// cycle.
	/// </summary>
	public float attackDist = 5.0f;
	public float reloadDistance = 5.0f;
	/// <summary>
	/// Measured between playerForDist and zombieForDist, not from this transform.
	/// </summary>
	public int zombieActivationDistance = 30; // range for Zombie to be activated 
	
    
	/// <summary>
	/// Health removed per second while a shot reaches the player, because Attack scales it by
	/// Time.deltaTime.
	/// </summary>
	public float healthreduce;
	
    public Camera stopHealthCamera;
	
	public Transform player;
	
    public static float playerHealth = 1000;
	
    // Animation
	public AnimationClip ReloadAnim;
	public AnimationClip moveAnim;  // run 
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
	private float localSpeed = 7.0f;
	private float runSpeed ;
	private float damage = 0.5f;
	
    
	private bool isZombieHit = false;
	private bool isZombieRun = false;
	public static bool isZombieHitPlayer = false;
	
	/// <summary>
	/// The first branch in range uses true for the cover pose and false for firing; takeCoverTrue
	/// and takeCoverFalse set it through Invoke.
	/// </summary>
	private bool takeCover = true;// for take cover cond :- means zombie can take cover 
	
	
    public bool isDrawBloodTexture = false;
	
	
	/// <summary>
	/// Static, so setting it on one instance stops the running branch for all of them until
	/// ReloadAnimStop clears it.
	/// </summary>
	public static bool isEnemyHitDown= false;
	private bool isEnemyReloadComplete = false;
	public Transform destPoint;
	public Transform destPoint2;
	
	private float time;
	private float alpha;
	
	public GameObject flame;
	public Transform flamePos;
	
	public AnimationClip takeCoverAnim;

	
	
	
	
	void Start () {
		// Requires an active object named "Player"; without one, Find returns null and reading
		// .transform throws.
		player = GameObject.Find ("Player").transform;
		
		// Keeps the starting speed so the running branch can restore it after the attack branch
		// sets localSpeed to 0.
		runSpeed =localSpeed;

		if(!_me)
		{
			_me = transform;
		}

		// The run and firing clips loop, while stand-to-squat and idle play once and stop.
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation.Stop(attackAnim.name);
		model.animation[StandToSquadAnim.name].wrapMode = WrapMode.Once;
		model.animation[attackAnim.name].wrapMode = WrapMode.Loop;
		model.animation[idleAnim.name].wrapMode = WrapMode.Once;

		
		//Annimation Section Ends
		
	}
	
	/// <summary>
	/// Shows a muzzle flash at flamePos and removes it after 0.09 s.
	/// </summary>
	void Spark()
	{
		GameObject gameObj = (GameObject)Instantiate(flame,flamePos.transform.position,flamePos.transform.rotation);
		Destroy(gameObj,0.09f);
		
		
	}
	
	
	
	void Update () {
		
		
		
		
		// These dying clips are checked on this object's own Animation component, while the other
		// clips run on model.
		if ((animation.IsPlaying("Dying_squat")==true) || (animation.IsPlaying("Dying_on_back")==true) || (animation.IsPlaying("Dying_on_belt")==true) || (animation.IsPlaying("MG_Die_on_belt")==true)) {
			
			model.animation.Stop(attackAnim.name);           
			model.animation.Stop(StandToSquadAnim.name); 
			model.animation.Stop(moveAnim.name);
			rigidbody.constraints = RigidbodyConstraints.FreezeAll;         

		} 
		
		else {
			
			
			// Outside this range the enemy is only frozen in place (final else).
			if(Vector3.Distance(playerForDist.position, zombieForDist.position)<=zombieActivationDistance)
			{
				
				// If the enemy is farther than attackDist but isEnemyHitDown is set, neither
				// branch runs, so it does nothing that frame.
				if ((Vector3.Distance(_me.position, destPoint.position)) > attackDist && !isEnemyHitDown) {
					
					// Movement waits while a hit-reaction clip plays.
					if(!model.animation.IsPlaying ("hit1") && !model.animation.IsPlaying ("fallBack") && !model.animation.IsPlaying ("fallToFace"))
					{
						 
							Invoke("PlayRandomWalkAnimation",2f);
						
							model.animation.Stop (attackAnim.name);
					
	
							localSpeed = runSpeed;
							
							rigidbody.constraints =  RigidbodyConstraints.None;
							
							isZombieHitPlayer = false;
							
							// Turns a fraction of the remaining angle each frame, e.g. at 60 fps
							// 9/60 = 0.15 of it, and then keeps only the yaw.
							_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(destPoint.position  - _me.position), Time.deltaTime * 9f);	
							_me.eulerAngles = new Vector3(0,_me.eulerAngles.y,0);					
							// A world vector of length localSpeed; times deltaTime it gives 7/60 ≈
							// 0.117 units per frame at 60 fps.
							Vector3 forward = _me.TransformDirection(0, 0, localSpeed );
							rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
							
							
							model.animation.Play(moveAnim.name);
							
						
							// Queues ZombieRun and DelayIt once per run phase; Attack clears
							// isZombieRun, so the next run queues them again.
							if(!isZombieRun)
							{
								isZombieRun = true;
								Invoke("ZombieRun",2f);
								Invoke("DelayIt",10f);
							}
					}
					
				}
				else if ((Vector3.Distance(_me.position, destPoint.position)) <= attackDist) {
					
					
					// This branch runs every frame in range, so a delayed flag change is queued
					// each frame; the phase flips when the first one fires, three seconds after it
					// was queued.
					if(takeCover)
					{
						takeCoverAnimation();
					
						localSpeed =0;
						
						rigidbody.constraints = RigidbodyConstraints.FreezeAll;   
						
						Invoke("takeCoverFalse",3f);
						
						
					}
					else
					{
						// With speed 0, Attack's MovePosition adds nothing and only the turn
						// toward the player takes effect.
						localSpeed =0;
						
						Attack ();
						
						rigidbody.constraints = RigidbodyConstraints.FreezeAll;   
						
						Invoke("takeCoverTrue",3f);						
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
		model.animation.Play(takeCoverAnim.name, PlayMode.StopAll);
	}
	
	void takeCoverTrue()
	{
		takeCover = true;
	}
	
	void takeCoverFalse()
	{
		takeCover = false;
	}
	
	void Attack () {
		
		
		// Uses the same turn as the running branch, but aimed at the player.
		_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation(player.position  - _me.position), Time.deltaTime * 9f);	
		_me.eulerAngles = new Vector3(0,_me.eulerAngles.y,0);					
		Vector3 forward = _me.TransformDirection(0, 0, localSpeed);
		rigidbody.MovePosition(rigidbody.position + forward * Time.deltaTime);
		
		
		// Direction 1 makes the capsule's height run along the local Y axis.
		model.GetComponent<CapsuleCollider>().direction = 1; // Retrieves or sets the direction of the capsule.
		model.GetComponent<CapsuleCollider>().center = new Vector3(0, 1, 0.14f);// Retrieves or sets the center of the Capsule in the object's local space.
		
		
		// StopAll stops every other clip on the model first, so the IsPlaying check below tests
		// the clip just started.
		model.animation.Play(attackAnim.name, PlayMode.StopAll);
		
		isZombieRun = false;
		
		if(model.animation.IsPlaying(attackAnim.name)) 
		{
			// A spark is queued on every frame the firing clip plays.
			Invoke("Spark",0.09f);
			
			
			Vector3 direction = player.position - flamePos.position; //the distance b/w player and flame position 
			RaycastHit hit;
			
			// The upper bound is exclusive, so i is 0 with chance 1 in 5.
			int i=UnityEngine.Random.Range(0,5); // 0 to 4
			
			// The ray has no length limit and reports only the first collider it meets, so cover
			// between the two blocks the damage.
			if (Physics.Raycast(flamePos.position , direction , out hit))
			{
				// Health drops by healthreduce a second while the firing clip plays and the ray
				// reaches the player or camera, independent of i.
				if(hit.collider.tag == "Player" || hit.collider.tag=="MainCamera")
				{
					if(!CameraStatus.isHealthStop && stopHealthCamera.enabled && !GamePlay.isPause)
					{
						GamePlay.playerHealth -= healthreduce * Time.deltaTime;
						
					}
				}		   
				
				
				if(i==0) 
				{
					isZombieHitPlayer = true;
					
					
					// The direction reflected off the hit surface is only drawn as debug lines and
					// changes nothing in play.
					Vector3 hitPoint=hit.point-transform.position;
					Vector3 hitD=Vector3.Reflect(hitPoint,hit.normal);
					Debug.DrawLine(transform.position,hit.point,Color.red); //hit.point
					Debug.DrawRay(hit.point,hitD,Color.green); 
					
					
					// Allows only one pending attack sound at a time; PlayAudioClip clears the
					// flag when it runs.
					if(!isZombieHit)
					{
						isZombieHit = true;
						Invoke("SoliderHitPlayer",1.3f);	
					}
					
				}
				
				
				
			}		
			
			
		}
		
		
	} //EMD OF ATTACK
	
	
	/// <summary>
	/// Crossfades stand-to-squat on this object's Animation, stops it on model after 0.6 s, then
	/// crossfades to firing and waits for one clip length.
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
	
	/// <summary>
	/// Plays the first attack clip at this enemy's position at volume 0.7, 1.3 s after Attack
	/// queued it.
	/// </summary>
	void SoliderHitPlayer()
	{
		
			PlayAudioClip(zombieAttack1,transform.position,0.7f);
		
	}
	
	
	void DelayIt()
	{
			
		
	}
	
	void go_to_destination()
	{
	}
	
	
	
	/// <summary>
	/// Clears the flag shared by all instances, so the running branch can run again.
	/// </summary>
	void ReloadAnimStop()
	{
		
		
				isEnemyHitDown=false;
		
			
		
		
	}
	
	
	/// <summary>
	/// Creates a separate object positioned at the sound's source, removed once the clip has played;
	/// minDistance 20 keeps it at full volume out to 20 units. The clip also plays on this object's
	/// own AudioSource at a volume scale of 2.
	/// </summary>
	void PlayAudioClip (AudioClip clip, Vector3 position, float volume) {
		GameObject go = new GameObject("One shot audio");
		
		go.transform.position = position;
		
		AudioSource source = (AudioSource) go.AddComponent(typeof(AudioSource));
		
		// Set the clip to play
		source.clip = clip;
		
		source.volume = volume;
		
		source.minDistance = 20;
		
		source.Play();
		// The temporary object lasts exactly as long as the clip.
		Destroy(go, clip.length);
		audio.PlayOneShot(clip,2.0f);
		
		// Clearing this lets Attack queue the next sound.
		isZombieHit = false;
		
		
	}
	
}
