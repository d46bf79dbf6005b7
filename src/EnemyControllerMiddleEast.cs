/*
 * Releases enemy waves as earlier ones are wiped out, judged each frame by whether a group has any
 * active colliders left below it. It raises the static LevelClear once Enemiezz has none.
 */
using UnityEngine;

public class EnemyControllerMiddleEast : MonoBehaviour
{
		private bool army;
		public GameObject Sniper1;
		public GameObject Sniper2;
		public GameObject[] Militry;
		public GameObject Enemiezz;
	
	
		public static bool LevelClear;
		public GameObject AgressionMusic;
		private int Counter = 1;
		// Use this for initialization
		void Start ()
		{
				
		

				LevelClear = false;
				
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (Sniper1.GetComponentsInChildren<BoxCollider> ().Length == 0) {
						army = true;

				}
		
				if (Sniper2 != null) {
						if (army == true) {
								Sniper2.SetActive (true);
						
								
						}
				}
		
				if (Militry [0].GetComponentsInChildren<CapsuleCollider> ().Length == 0) {
			
						Militry [1].SetActive (true);
						Counter = 2;
			
				
				}
				// The Counter test matters: GetComponentsInChildren skips inactive objects, so an
				// inactive Militry[1] would count as zero and call the third wave early.
				if (Militry [1].GetComponentsInChildren<CapsuleCollider> ().Length == 0 && Counter == 2) {
			
						Militry [2].SetActive (true);
						AgressionMusic.SetActive (true);
						Counter = 3;
				}
		
				if (Enemiezz.GetComponentsInChildren<BoxCollider> ().Length == 0 && Enemiezz.GetComponentsInChildren<CapsuleCollider> ().Length == 0)
						LevelClear = true;
		}
}
