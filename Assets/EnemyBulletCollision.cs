/*
 * Destroys this object when it hits something: after 0.2 seconds for an untagged object, and at
 * once for one tagged "Terrain" or "Fench". Start resets the shared static counters.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class EnemyBulletCollision : MonoBehaviour
{
	
	public AudioClip explosionSound;
	public Transform dieEffectsPrefab, smallExplosion;
	public float timeOut = 3;
	/// <summary>
	/// These are static, so every instance shares them and other classes can read them, and each
	/// new instance's Start resets them.
	/// </summary>
	public static int countBulletCollision, playerPower = 100;
	public static bool isPlayerDestroyed;
	
	
	void Start()
	{
			playerPower = 100;
			countBulletCollision = 0;
		    isPlayerDestroyed = false;
	}
	
	void OnCollisionEnter (Collision other)
	{
		if (other.gameObject.tag == "Untagged") 
		{
				countBulletCollision  = countBulletCollision + 1;
				if (countBulletCollision == 1)
					{
						 countBulletCollision = 0;
			             Destroy(gameObject,0.2f);
					
		         	}
				else 
				{
			             Destroy (gameObject, 0.2f);
				}
		  }
		 if (other.gameObject.tag == "Terrain") 
		{
				print("Terrain");
			    Destroy (gameObject);
			   
		 }
		
		  if (other.gameObject.tag == "Fench")
		{
			print("Fench");
			Destroy (gameObject);
		}
		 
		
		
	   }
	
	
	
}
