/*
 * Slides a character between Lefttarget and Righttarget on request, as in Animatora;
 * MiddleEast2AnimController also sets its static KeyApress and KeyDpress. Update does the moving
 * and the arrival poses only while EnemyControllerMiddleEast2.LevelClear is false and the
 * PlayerDead preference is not 1. FixedUpdate writes the celebration or death pose only in those
 * cases, so the two methods never set the pose under the same conditions. OnGUI draws the button
 * toward the other side, chosen by counter, until the level is clear.
 */
using UnityEngine;

public class MiddleEast2Animatora : MonoBehaviour
{
		public Transform Lefttarget;
		public float speed;
	
		public static bool KeyApress;
	
		public static bool KeyDpress;
		public Transform Righttarget;
		private Animator anim;
	
		/// <summary>
		/// 1 at start and after reaching Righttarget, 2 after reaching Lefttarget; OnGUI here and
		/// MiddleEast2AnimController both read it.
		/// </summary>
		public static int counter;
	
		public GameObject Player;
		public Transform LeftCube;
		public Transform RightCube;
		public GUISkin myskin;
		
		void Start ()
		{
				anim = GetComponent<Animator> ();
		
				counter = 1;
				KeyApress = false;
				KeyDpress = false;
		}
	
		// Update is called once per frame
		void Update ()
		{
		
				// Once the level is clear or the player is dead, no slide starts or finishes.
				if (EnemyControllerMiddleEast2.LevelClear == false && PlayerPrefs.GetInt ("PlayerDead") != 1) {
			
			
						if (PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0 && Input.GetKey (KeyCode.A)) {
				
								KeyApress = true;
						} 
		
						if (KeyApress) {
								KeyDpress = false;
				
				
								anim.SetBool ("Celebration", false); 
								anim.SetBool ("crouch", false);
								// A dash sets only Slide among the motion bools; the arrival
								// blocks also clear Run, Slidein and Slideout.
								anim.SetBool ("Slide", true);
								anim.SetBool ("Death", false);
				
			
				
				
				
								float step = speed * Time.deltaTime;
								transform.position = Vector3.MoveTowards (transform.position, Lefttarget.position, step);
				
								Player.transform.position = LeftCube.transform.position;



						}
				
				
				
						// Tested every frame, so while the character rests here the crouch pose,
						// counter 2 and the 94-degree turn are reapplied.
						if (transform.position == Lefttarget.position) {
				
								counter = 2;
								KeyApress = false;
								anim.SetBool ("crouch", true);
								anim.SetBool ("Run", false);
								anim.SetBool ("Celebration", false);
								anim.SetBool ("Slidein", false);
								anim.SetBool ("Slide", false);
								anim.SetBool ("Slideout", false);
								anim.SetBool ("Death", false);
								
								
				
								transform.rotation = Quaternion.Euler (0, 94, 0);
				
				
				
						}
		
		
				
						if (PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0 && Input.GetKey (KeyCode.D)) {
				
								KeyDpress = true;
						}
				
						if (KeyDpress) {
								KeyApress = false;
				
								anim.SetBool ("crouch", false);
								anim.SetBool ("Slide", true);
								anim.SetBool ("Celebration", false);
								anim.SetBool ("Death", false);
				
				
								float step = speed * Time.deltaTime;
								transform.position = Vector3.MoveTowards (transform.position, Righttarget.position, step);
				
								Player.transform.position = RightCube.transform.position;
				
						}
				
				
				
						if (transform.position == Righttarget.position) {
				
								counter = 1;
				
			
				

								anim.SetBool ("crouch", true);
								anim.SetBool ("Run", false);
								anim.SetBool ("Celebration", false);
								anim.SetBool ("Slidein", false);
								anim.SetBool ("Slide", false);
								anim.SetBool ("Slideout", false);
								anim.SetBool ("Death", false);
								KeyDpress = false;
								transform.rotation = Quaternion.Euler (0, 265, 0);

						}
				}
		
				
		
		}
		
		void FixedUpdate ()
		{
		
				if (EnemyControllerMiddleEast2.LevelClear == true) {
			
						anim.SetBool ("Celebration", true);
						anim.SetBool ("crouch", false);
						anim.SetBool ("Run", false); 
						anim.SetBool ("Slidein", false);
						anim.SetBool ("Slide", false);
						anim.SetBool ("Slideout", false);
						anim.SetBool ("Death", false);
			
						transform.rotation = Quaternion.Euler (0, 180, 0);
			
			

				}
		
				// The death check runs after the clear check, so if both hold, the death bools are
				// the ones left set, while the 180-degree turn stays.
				if (PlayerPrefs.GetInt ("PlayerDead") == 1) {
			
						anim.SetBool ("Death", true);
						anim.SetBool ("Celebration", false);
						anim.SetBool ("crouch", false);
						anim.SetBool ("Run", false);
						anim.SetBool ("Slidein", false);
						anim.SetBool ("Slide", false);
						anim.SetBool ("Slideout", false);
		
				}
		
		}

		
		
		void OnGUI ()
		{
				if (EnemyControllerMiddleEast2.LevelClear == false) {
			
				
						// Buttons stay drawn after death because only LevelClear is tested here; a
						// press then sets a flag that Update ignores while PlayerDead is 1.
						if (counter == 1) {
				
								if (PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0 && GUI.Button (new Rect (Screen.width * 0.006f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.16f), "", myskin.customStyles [5])) {
					
										KeyApress = true;
					

								}
				
				
						} else {
				
				
								if (PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0 && GUI.Button (new Rect (Screen.width * 0.86f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.16f), "", myskin.customStyles [6])) {
					
										KeyDpress = true;
					


								}
				
						}
			
				}
		}
		
		
		
		
		/// <summary>
		/// Makes the attached Rigidbody kinematic, so physics stops moving it; FreezePosFalse below
		/// hands it back to physics.
		/// </summary>
		void FreezePosTrue ()
	
		{
				gameObject.rigidbody.isKinematic = true;
		
	
	
	
		}
	
	
	
		void FreezePosFalse ()
	
		{
				gameObject.rigidbody.isKinematic = false;
	
		}
}
