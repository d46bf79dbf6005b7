using UnityEngine;
/// <summary>
/// Enemy controller of level 1. Each wave is released as the hero reaches the next cover: wave 1 at
/// start, wave 2 once animation_controller2 reports the hero placed at cover 2, wave 3 (with the
/// aggression music) once animation_controller3 reports him at cover 3. MoveCounter counts the
/// cleared waves and moves the hero on.
/// </summary>
public class EnemyActivation22 : MonoBehaviour {
	public GameObject[] Militry;
	public GameObject Enemiezz;
	public static bool LevelClear;
	public static int MoveCounter;
	public GameObject AgressionMusic;
	// Use this for initialization
	void Start () 
	{
		// Static fields outlive the scene, so each load resets them here.
		LevelClear = false;
		MoveCounter = 0;
		animation_controller2.Enemies2Set_bool = false;
		animation_controller3.Enemies2Set_bool = false;
		Militry [0].SetActive (true);
	}
	// Update is called once per frame
	void Update () 
	{
		if (MoveCounter == 0 && Militry [0].GetComponentsInChildren<CapsuleCollider> ().Length == 0) 
		{
			MoveCounter = 1;
		}
		if (MoveCounter == 1 && animation_controller2.Enemies2Set_bool) 
		{
			Militry [1].SetActive (true);
		}
		// An inactive wave finds no colliders, so a wave counts as cleared only once released.
		if (MoveCounter == 1 && Militry [1].activeSelf && Militry [1].GetComponentsInChildren<CapsuleCollider> ().Length == 0) 
		{
			MoveCounter = 2;
		}
		if (MoveCounter == 2 && animation_controller3.Enemies2Set_bool) 
		{
			Militry [2].SetActive (true);
			AgressionMusic.SetActive (true);
		}
		if (MoveCounter == 2 && Militry [2].activeSelf && Militry [2].GetComponentsInChildren<CapsuleCollider> ().Length == 0) 
		{
			MoveCounter = 3;
		}
		if (MoveCounter == 3 && Enemiezz.GetComponentsInChildren<BoxCollider>().Length == 0 && Enemiezz.GetComponentsInChildren<CapsuleCollider>().Length == 0)
		{
			LevelClear = true;
		}
	}
}
