/*
 * On each GUI pass, casts a ray from the centre of the main camera's view. If it hits a collider
 * tagged EnemyMiddleEast or head, it enables the renderer of the Headcube object found at headPath
 * under the hit's root.
 */
using UnityEngine;

public class FollowEnemy : MonoBehaviour {

	private Vector2 guiPosition;
	public Texture tex;
	string headPath = "Enemiezzzzzzz/Enemiez/Military/genSWAT_LOD2/genSWAT_Reference/genSWAT_Hips/genSWAT_Spine/genSWAT_Spine1/genSWAT_Neck/genSWAT_Head/Headcube";
	// Use this for initialization
	void Start () {
	
	}

	void OnGUI(){
		
		Ray ray = Camera.main.ViewportPointToRay(new Vector3(0.5f,0.5f,0));
		RaycastHit hit;
		
		if(Physics.Raycast(ray, out hit))
		{
			if(hit.collider.tag == "EnemyMiddleEast" || hit.collider.tag == "head" )
			{
				// Find resolves the slash-separated path relative to the root, so every name in
				// the hierarchy must match exactly.
				if(hit.collider.transform.root!=null && hit.collider.transform.root.Find(headPath)!=null)
				{
				   hit.collider.transform.root.Find (headPath).gameObject.renderer.enabled =true;
					print("gggggggggggggg");
				}
			}
			else
			{
				
			}
		}

	}
}
