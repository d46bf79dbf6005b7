/*
 * Destroys this object destroyAfter seconds after it starts (default 15).
 */
using UnityEngine;

public class DestroyAfter : MonoBehaviour
{
	public float destroyAfter = 15.0F;        
	void Start ()
	{
		Destroy (gameObject, destroyAfter);
	}
}
