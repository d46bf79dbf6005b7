/*
 * Walks a character through five waypoints in order and lights blast effects where it crosses
 * tagged triggers. Movecounter is the stage: each stage turns the body toward its waypoint and
 * steps toward it, and reaching the waypoint moves on to the next stage, ending at target5.
 * OnTriggerEnter and OnTriggerExit record the last collider entered and whether the body is still
 * inside it. Update reads these to switch on the matching flame.
 */
using UnityEngine;

public class PlayerBlastRun : MonoBehaviour
{
		public Transform target1;
		public Transform target2;
		public Transform target3;
		public Transform target4;
		public Transform target5;
		private int counter;
		private Animator anim;
		public float speed;
		public GameObject Flame;
		public Transform FlamePos1;
		public Transform FlamePos2;
		public Transform FlamePos3;
		public Transform FlamePos4;
		public GameObject BlastFlame1;
		public GameObject BlastFlame2;
		public GameObject BlastFlame3;
		public GameObject BlastFlame4;

		private Transform _me;


		private int Movecounter = 1;
	
		private bool inTrigger = false;
		private Transform object1;


		// Use this for initialization
		void Start ()
		{
		
				anim = GetComponent<Animator> ();

				Movecounter = 1;
				// use me instead of transform for better performance
				if (!_me)
						_me = transform;
		
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Set every frame with no stop condition, so the walk pose stays on after target5
				// is reached.
				anim.SetBool ("Idle", false);
				anim.SetBool ("Walk", true);
		
		
				if (Movecounter == 1) {
			
						// Slerp with t of deltaTime times 9 covers a fixed share of the remaining
						// turn each frame, about 15 percent at 60 frames a second, so the turn
						// eases out instead of finishing at once.
						_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (target1.position - _me.position), Time.deltaTime*9);
						// Keeping only the yaw stops the body tilting when a waypoint is higher or
						// lower than it.
						_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);
				
				
						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target1.position, step);
				
				
				}
		
				// The arrival check follows the move, so reaching target1 starts the next stage's
				// move in the same frame.
				if (transform.position == target1.position) {
			
			
						Movecounter = 2;
				
				}
		
		
				if (Movecounter == 2) {

				
						_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (target2.position - _me.position), Time.deltaTime*9);
						_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);
						
				

						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target2.position, step);

				
				}
		
				if (transform.position == target2.position) {
			
			
						Movecounter = 3;
				
				}
		
		
				if (Movecounter == 3) {
			

						_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (target3.position - _me.position), Time.deltaTime*9);
						_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);

				
				
						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target3.position, step);
				
				
				
				}
		
				if (transform.position == target3.position) {
			
			
						Movecounter = 4;
				
				}
		
		
				if (Movecounter == 4) {
			

						_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (target4.position - _me.position), Time.deltaTime*9);
						_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);
			

						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target4.position, step);
			
			
			
				}
		
				if (transform.position == target4.position) {
			
			
						Movecounter = 5;
				
				}
		
		
				// No arrival test follows the last stage, so the body stays at target5.
				if (Movecounter == 5) {
			

						_me.rotation = Quaternion.Slerp (_me.rotation, Quaternion.LookRotation (target5.position - _me.position), Time.deltaTime*9);
						_me.eulerAngles = new Vector3 (0, _me.eulerAngles.y, 0);

				

						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target5.position, step);
			
				
				
				}
		
				if (inTrigger && object1 != null) {
			
				
						// Tags other than Blast1 to Blast4 do nothing, and leaving a trigger does
						// not switch a flame off again.
						switch (object1.tag) {
						case "Blast1":
								
								BlastFlame1.SetActive (true);
				
				
								break;
						case "Blast2":
								
								BlastFlame2.SetActive (true);

								break;
						case "Blast3":
				
								BlastFlame3.SetActive (true);

								break;
						case "Blast4":
				
								BlastFlame4.SetActive (true);
				
				
								break;
				

						}
			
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
		
		
}	
