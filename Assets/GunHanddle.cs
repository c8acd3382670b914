using UnityEngine;

/// <summary>
/// Fires one shot each time attack begins, along the ray through the screen's centre. A hit on an
/// Enemy or head collider kills that enemy and scores.
/// </summary>
public class GunHanddle : MonoBehaviour {
	private bool wasAttack;

	// Update is called once per frame
	void Update () {
		if (FPSInputController.attack && !wasAttack)
		{
			Fire ();
		}
		wasAttack = FPSInputController.attack;
	}

	void Fire () {
		Ray ray = Camera.main.ViewportPointToRay (new Vector3 (.5f, .5f, 0));
		RaycastHit hit;
		if (Physics.Raycast (ray, out hit) && (hit.collider.tag == "Enemy" || hit.collider.tag == "head"))
		{
			GameObject enemy = hit.collider.transform.root.gameObject;
			Animation anim = enemy.animation;
			// An enemy with a dying clip plays it and goes when it ends; one without goes at once.
			if (anim != null && anim ["Dying_on_back"] != null)
			{
				if (anim.IsPlaying ("Dying_on_back"))
					return;
				anim.Play ("Dying_on_back");
				Destroy (enemy, anim ["Dying_on_back"].length);
			}
			else
			{
				Destroy (enemy);
			}
			GamePlay.score++;
		}
	}
}
