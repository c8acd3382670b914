using UnityEngine;

/// <summary>
/// Walks its troop between the points it is given, in turn, facing the way it goes.
/// </summary>
public class PatrolBehavior : MonoBehaviour {
	public Transform[] points;
	public float speed = 2.0f;
	private int current;

	// Update is called once per frame
	void Update () {
		Vector3 target = points [current].position;
		if (Vector3.Distance (transform.position, target) < 0.1f)
		{
			current = (current + 1) % points.Length;
			return;
		}
		transform.rotation = Quaternion.LookRotation (target - transform.position);
		transform.position = Vector3.MoveTowards (transform.position, target, speed * Time.deltaTime);
	}
}
