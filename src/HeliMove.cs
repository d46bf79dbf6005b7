/*
 * Flies the object to target, then drops a ladder and releases three enemies on timers before
 * flying off to target2, where it destroys itself. counter steps from 1 to 2 on arrival and from 2
 * to 3 as the timers are queued. HeliGo flips HeliGoBool to start the exit.
 */
using UnityEngine;

public class HeliMove : MonoBehaviour
{
		public Transform target;
		public Transform target2;
		public GameObject Ladder;
		public GameObject Enemy1;
		public GameObject Enemy2;
		public GameObject Enemy3;
		private bool HeliGoBool;
		private int counter = 1;
		public float speed;
		
		private bool inTrigger = false;
		private Transform object1;
		// Use this for initialization
		void Start ()
		{
			
			
		}
		
		// Update is called once per frame
		void Update ()
		{

				if (counter == 1) {
						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target.position, step);
				}
				if (counter == 1 && transform.position == target.transform.position) {
						counter = 2;
				}
				if (transform.position == target2.transform.position) {
						Destroy (gameObject);
				}

				
				if (counter == 2) {
						Ladder.SetActive (true);
						Invoke ("Enemy1_true", 0.5f);
						// Delays count from this frame: the enemies appear at 0.5, 6 and 11
						// seconds, and departure comes at 16.
						Invoke ("Enemy2_true", 6);
						
						Invoke ("Enemy3_true", 11);
						
						Invoke ("HeliGo", 16);
						// Moving to 3 in the same frame queues the timers only once; left at 2,
						// every frame would queue another set.
						counter = 3;
						
						
						
				}
				if (HeliGoBool) {
						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target2.position, step);
						Ladder.SetActive (false);	
				}
		}
		
		void OnTriggerEnter (Collider other)
		{
				inTrigger = true;
				object1 = other.transform;
		}
		
		void OnTriggerExit (Collider other)
		{
				inTrigger = false;
		}
		
		void Enemy1_true ()
		{
				Enemy1.SetActive (true);	
		}
		
		void Enemy2_true ()
		{
				Enemy2.SetActive (true);
		}
		void Enemy3_true ()
		{
				Enemy3.SetActive (true);
		}
		void HeliGo ()
		{
				HeliGoBool = true;
		}
		
}
