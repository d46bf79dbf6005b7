/*
 * Moves every child up to this object's parent (or the scene root if it has none), then destroys
 * this object.
 */
using UnityEngine;
using System.Collections.Generic;

public class DetachChildrenAndDestroy : MonoBehaviour
{
	void Start ()
	{
		if (transform.parent == null)
		{
			transform.DetachChildren();
		}
		else
		{
			// Children are copied to a list first because reparenting during the loop would change
			// the child list being iterated.
			List<Transform> children = new List<Transform>();
			foreach (Transform child in transform)
			{
				children.Add(child);
			}
			
			foreach (Transform child in children)
			{
				child.parent = transform.parent;
			}
		}
		
		Destroy(gameObject);
	}
}
