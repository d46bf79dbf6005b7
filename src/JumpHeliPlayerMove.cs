/*
 * Holds a jump pose for about a second, then switches to the Move pose and walks the object to
 * target.
 */
using UnityEngine;

public class JumpHeliPlayerMove : MonoBehaviour
{
		public float speed;
		public Transform target;
		private Animator anim;
	
		public int counter = 1;

		// Use this for initialization
		void Start ()
		{

				anim = GetComponent<Animator> ();
		
		}
	
		// Update is called once per frame
		void Update ()
		{

				// Queued on every Update, so calls pile up; the first lands about one second after
				// the first frame and sets counter to 2, and later ones set the same value again.
				Invoke ("Counter_Incre", 1);	
		
				if (counter == 1) {

						anim.SetBool ("Jump", true);
						anim.SetBool ("Death", false);
						anim.SetBool ("Attack", false);
						anim.SetBool ("Idle", false);
						anim.SetBool ("Move", false);
						anim.SetBool ("Crouch", false);
				
				}
		
				if (counter == 2) {
			
			
						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, target.position, step);
			
			

						anim.SetBool ("Jump", false);
						anim.SetBool ("Death", false);
						anim.SetBool ("Attack", false);
						anim.SetBool ("Idle", false);
						anim.SetBool ("Crouch", false);
						anim.SetBool ("Move", true);
			
				


				}
		}
		
		void Counter_Incre ()
		{
				counter = 2;
		}
}
