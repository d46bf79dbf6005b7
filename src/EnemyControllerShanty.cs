/*
 * Polls enemy groups every frame and activates the next wave once the current group has no
 * CapsuleCollider left among its children. Start shows the first military group and the first
 * grenade enemy. Scene index 11 chains groups 1 to 3 through Counter. The static ShantyLevelClear
 * turns true once Enemiezz holds neither box nor capsule colliders, and both player scripts read
 * that flag.
 */
using UnityEngine;

public class EnemyControllerShanty : MonoBehaviour {

	public GameObject[] Militry;
	public GameObject Enemiezz;
	
	/// <summary>
	/// Static, so it keeps its value across scene loads; Start sets it back to false.
	/// </summary>
	public static bool ShantyLevelClear;
	
	//gernade Enemy
	public GameObject GernadeEnemy1;	
	public GameObject GernadeEnemy2;
	
	
	private bool GerEnemyBool;
	
	//Aggression
	public GameObject AgressionMusic;
	
	private int Counter = 1;
	
	// Use this for initialization
	void Start () {
		ShantyLevelClear = false;
		Militry[0].SetActive (true);
		GernadeEnemy1.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		if(GernadeEnemy1.GetComponentsInChildren<CapsuleCollider>().Length == 0){
		GerEnemyBool = true;
		}
		if(GernadeEnemy2!= null && GerEnemyBool){
			GernadeEnemy2.SetActive (true);
		}
		// Once group 0 is empty this runs every frame, so Counter is set back to 2 each frame
		// before the scene 11 checks below.
		if(Militry[0].GetComponentsInChildren<CapsuleCollider>().Length == 0){
			Militry[1].SetActive (true);
			Counter = 2;
		if(Application.loadedLevel== 6){
			AgressionMusic.SetActive (true);
		}
		}
		
		if(Application.loadedLevel == 11){
			if(Militry[1].GetComponentsInChildren<CapsuleCollider>().Length == 0 && Counter == 2){
				Militry[2].SetActive (true);
				AgressionMusic.SetActive (true);
				Counter = 3;
			}
			
			if(Militry[2].GetComponentsInChildren<CapsuleCollider>().Length == 0 && Counter == 3){
				Militry[3].SetActive (true);
				Counter = 4;
			}
		}
		
		if(Enemiezz.GetComponentsInChildren<BoxCollider>().Length == 0 && Enemiezz.GetComponentsInChildren<CapsuleCollider>().Length == 0){
			ShantyLevelClear = true;
		}
	}
}
