/*
 * Each frame, once Enemies has no active capsule colliders below it, switches on Heli and the
 * aggression music. It sets the static LevelClear once Enemiezz holds neither box nor capsule
 * colliders.
 */
using UnityEngine;

public class EnemyControllerMiddleEast2 : MonoBehaviour
{
		public GameObject Enemies;
		private bool army;
		public GameObject Heli;
		public GameObject Enemiezz;
		public static bool LevelClear;
		public GameObject AgressionMusic;
		// Use this for initialization
		void Start ()
		{


				LevelClear = false;
				
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (Enemies.GetComponentsInChildren<CapsuleCollider> ().Length == 0) {
						army = true;

				}

				if (Heli != null) {
						if (army == true) {
								Heli.SetActive (true);
								AgressionMusic.SetActive (true);
						}
				}



				if (Enemiezz.GetComponentsInChildren<BoxCollider> ().Length == 0 && Enemiezz.GetComponentsInChildren<CapsuleCollider> ().Length == 0)
						LevelClear = true;
		}
}
