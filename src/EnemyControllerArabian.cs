/*
 * Activates the Militry waves in order and sets the static ArabianLevelClear, which the animation
 * and view controllers read, once Enemiezz has no box or capsule colliders left.
 */
using UnityEngine;

public class EnemyControllerArabian : MonoBehaviour {

	public GameObject[] Militry;
	public GameObject Enemiezz;
	public static bool ArabianLevelClear ;
	int Counter = 1;
	public GameObject AgressionMusic;
		// Use this for initialization
	void Start () 
	{
		ArabianLevelClear = false;
		Militry [0].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () 
	{

		if (Militry [0].GetComponentsInChildren<CapsuleCollider> ().Length == 0) 
		 {
			Militry [1].SetActive (true);
			AgressionMusic.SetActive (true);
			Counter = 2;
		} 

		// The Counter check stops wave three from starting early while Militry[1] is inactive.
		// GetComponentsInChildren skips inactive objects and would also return zero.
		if (Militry [1].GetComponentsInChildren<CapsuleCollider> ().Length == 0 && Counter == 2) 
		{
			Militry [2].SetActive (true);
			AgressionMusic.SetActive (true);
			Counter = 3;
		}

		if (Enemiezz.GetComponentsInChildren<BoxCollider>().Length == 0 && Enemiezz.GetComponentsInChildren<CapsuleCollider>().Length == 0)
		{
			ArabianLevelClear = true;
		}
	}
}
