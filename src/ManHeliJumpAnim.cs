/*
 * Moves the object to target and switches PlayerRun on there. 3.5 seconds later it carries the
 * object on toward target2 with a fixed 270, 215, 0 rotation.
 */
using UnityEngine;

public class ManHeliJumpAnim : MonoBehaviour
{
		public Transform target;
		public Transform target2;
		public float speed;
		private int counter =1;
		public GameObject PlayerRun;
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
				if (transform.position == target.position) {
			
						// Runs every frame the object sits on target, so timers pile up; each one
						// sets counter to 2.
						Invoke ("Counter_Incre", 3.5f);
						PlayerRun.SetActive (true);
				}
		
		
				if (counter == 2) {
						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target2.position, step);
			
						transform.rotation = Quaternion.Euler (270, 215, 0);
				}
				
		
		}
		
		void Counter_Incre ()
		{
				counter = 2;
		}
}
