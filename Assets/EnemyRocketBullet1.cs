/*
 * Damages the player and spawns a short-lived explosion when this projectile hits, hiding the
 * bullet object instead of destroying it.
 */
using UnityEngine;

public class EnemyRocketBullet1 : MonoBehaviour
{
public Transform bullet;
public float healthreduce;
public GameObject prefebExplosion;
public AudioClip HeliRocketFireSound ;

// Use this for initialization
void Start ()
{
}

// Update is called once per frame
void Update ()
{
	
}

void OnCollisionEnter(Collision collision)
{
	if(collision.gameObject.tag == "Player")
	{
		// Damage totals healthreduce plus one because of the decrement below: with healthreduce
		// 10, health 100 becomes 89.
		GamePlay.playerHealth-=healthreduce;
		bullet.gameObject.SetActive(false);
		var PropExplosion = Instantiate (prefebExplosion, this.transform.position, this.transform.rotation) as GameObject;
		GamePlay.playerHealth--;
		Destroy (PropExplosion, 1.5f);
		if(PlayerPrefs.GetString("SoundOn") == "True" && !GamePlay.isPause)
		{
			AudioSource.PlayClipAtPoint(HeliRocketFireSound, this.transform.position);
		}

	}
	 else if(collision.gameObject.tag == "Terrain" || collision.gameObject.tag=="Untagged")
	{
		bullet.gameObject.SetActive(false);
		var PropExplosion = Instantiate (prefebExplosion, this.transform.position, this.transform.rotation) as GameObject;
		Destroy (PropExplosion, 1.5f);
	}
}
}
