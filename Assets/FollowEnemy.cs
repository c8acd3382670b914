using UnityEngine;

public class FollowEnemy : MonoBehaviour {

	private Vector2 guiPosition;

	/// <summary>
	/// Hierarchy path from the hit root to the head cube; a different rig makes Find return null
	/// and nothing is shown.
	/// </summary>
	string headPath = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Spine2/Bip01 Neck/Bip01 Head/headCube";
	public Texture tex;
	// Use this for initialization
	void Start () {
	}
	void OnGUI(){
		// Aims from the screen centre, (0.5, 0.5) in viewport space.
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(.5f,.5f,0));
		RaycastHit hit;
		if(Physics.Raycast(ray,out hit)){
			if(hit.collider.tag == "Enemy" || hit.collider.tag == "head")
			{
				// if collider has a root object AND that root holds the head object
				if(hit.collider.transform.root != null && hit.collider.transform.root.Find(headPath) != null)
				{
					// This only ever enables the renderer, so the head stays visible after the aim
					// moves off.
					hit.collider.transform.root.Find(headPath).gameObject.renderer.enabled = true;
				}
			}
			}
		}
	}
