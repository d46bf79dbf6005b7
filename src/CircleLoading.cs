/*
 * Each frame, raises the material's _Cutoff by deltaTime/timeToComplete until it reaches 1,
 * filling over 3 seconds by default.
 */
using UnityEngine;

public class CircleLoading : MonoBehaviour 
{
	public int timeToComplete = 3;
	
	void Start()
	{
		StartCoroutine(RadialProgress(timeToComplete));
	}

	System.Collections.IEnumerator RadialProgress(float time) {
		var rate = 1/time;
		var i = 0.0f;
		while (i < 1.0)
		{
			i += Time.deltaTime * rate;
			this.gameObject.renderer.material.SetFloat("_Cutoff",i);
			yield return 0 ;
		}
	}
}
