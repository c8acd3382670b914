/*
 * Moves this object toward the object named Player on a NavMesh. While it is farther than 5 and
 * nearer than 5000 units, it halts the agent and fires shells at the player.
 */
using UnityEngine;

public class EnemyTankScript : MonoBehaviour
{

    private NavMeshAgent navObj;

    private GameObject navTarget;
    public Rigidbody bullet;

    public Transform enemyTurretPosition;

    private AudioClip bulletSound;

    private float nextFire;

    private float fireRate = 2f;

    private bool isStopTank = false;

    // Use this for initialization
    void Start()
    {
        navObj = GetComponent<NavMeshAgent>();
        navTarget = GameObject.Find("Player");
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up again each frame; if no object is named Player, Find returns null and this
        // line throws.
        navTarget = GameObject.Find("Player");
        navObj.destination = navTarget.transform.position;
        float distance = Vector3.Distance(navTarget.transform.position, this.transform.position);

        if (distance > 5 && distance < 5000)
        {
            // Queued every frame while in range, but nextFire lets only one shot through per
            // fireRate: a shot at t=2 blocks the next until t=4.
            Invoke("FireBullet", 2f);
            navObj.Stop(true);
            if (isStopTank == false)
            {
            }
        }
        else
        {
            navObj.Resume();
            isStopTank = false;
        }
    }

    void FireBullet()
    {
        isStopTank = true;
        if(Time.time > nextFire){
            Rigidbody firedBullet = (Rigidbody)Instantiate(bullet, enemyTurretPosition.position,enemyTurretPosition.rotation);
            firedBullet.transform.LookAt(navTarget.transform);
            // The force follows the shell's LookAt facing, not the hull's.
            firedBullet.rigidbody.AddForce(firedBullet.transform.forward * 25000);
            Destroy(firedBullet.gameObject, 0.5f);
            nextFire = Time.time + fireRate;
        }
    }

}
