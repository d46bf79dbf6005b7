/*
 * Runs the same two-point dash as Animatora with its own set of static flags, and blocks new
 * dashes while the Reload or Fire preference is nonzero. Update first writes the RunActive
 * preference, 1 for the right side and 2 for the left, from the transform's position or else from
 * PlayerPick's flags. It does this before the early return, so RunActive keeps updating after a
 * level clear or death. Keys and buttons only raise KeyApress or KeyDpress; Update moves the
 * transform and sets the pose, and each arrival writes counter, which picks the single button
 * OnGUI draws.
 */
using UnityEngine;

public class Animatora2 : MonoBehaviour
{


		public Transform Lefttarget;
		public float speed;

		public static bool KeyApress;

		public static bool KeyDpress;
		public Transform Righttarget;
		private Animator anim;
		public static int counter;
		public GameObject Player;
		public Transform LeftCube;
		public Transform RightCube;
		public GUISkin myskin;
		
		// Use this for initialization
		void Start ()
		{
				anim = GetComponent<Animator> ();

				// Starting at 0 instead of 1 sends OnGUI to its else branch, so before the first
				// arrival only the right-hand button is drawn.
				counter = 0;
				KeyApress = false;
				KeyDpress = false;

		}
	
		// Update is called once per frame
		void Update ()
		{
	
				// Position takes priority over PlayerPick: standing exactly on Righttarget gives 1
				// even if PlayerPick.LeftPlayer is set. When no test matches, RunActive keeps its
				// stored value.
				if (transform.position == Righttarget.position) {
						PlayerPrefs.SetInt ("RunActive", 1);

				} else if (transform.position == Lefttarget.position) {

						PlayerPrefs.SetInt ("RunActive", 2);


				} else if (PlayerPick.RightPlayer) {
			
						PlayerPrefs.SetInt ("RunActive", 1);

				} else if (PlayerPick.LeftPlayer) {
			
						PlayerPrefs.SetInt ("RunActive", 2);
			
				}
		
		
		
				// Once the level is clear or the hero is dead, no dash starts or finishes, so the pose
				// OnGUI sets is the one the animator reads.
				if (EnemyActivation22.LevelClear || PlayerPrefs.GetInt ("DeathAnimation") == 1)
						return;

				// The Reload and Fire gate only blocks a new press; a dash already under way keeps
				// going because KeyApress is tested on its own below.
				if (PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0 && Input.GetKey (KeyCode.A)) {
			
						KeyApress = true;
				}
		
				if (KeyApress) {
						KeyDpress = false;
			
						anim.SetBool ("Celebration", false);
						anim.SetBool ("crouch", false);
						anim.SetBool ("Run", true);
						anim.SetBool ("Slidein", true);
						anim.SetBool ("Slide", true);
						anim.SetBool ("Slideout", true);
			
			
			                      	
				
						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, Lefttarget.position, step);

			
			
			
						Player.transform.position = LeftCube.transform.position;
						
			
			
				}
		
		
		
				if (transform.position == Lefttarget.position) {
					
						counter = 2;
						// Also written here because the chain at the top ran before this frame's
						// move; without it RunActive would lag one frame behind the arrival.
						PlayerPrefs.SetInt ("RunActive", 2);
						KeyApress = false;
						anim.SetBool ("crouch", true);
						anim.SetBool("Run", false);
						anim.SetBool ("Celebration", false);
						anim.SetBool ("Slidein", false);
						anim.SetBool ("Slide", false);
						anim.SetBool ("Slideout", false);

				
						transform.rotation = Quaternion.Euler (0, 250, 0);


			

				}
		
		
		
				if (PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0 && Input.GetKey (KeyCode.D)) {
			
						KeyDpress = true;
				}
		
				if (KeyDpress) {
						KeyApress = false;
			
						anim.SetBool ("crouch", false);
						anim.SetBool ("Celebration", false);
						anim.SetBool ("Run", true);
						anim.SetBool ("Slidein", true);
						anim.SetBool ("Slide", true);
						anim.SetBool ("Slideout", true);



			
			
						float step = speed * Time.deltaTime;
						transform.position = Vector3.MoveTowards (transform.position, Righttarget.position, step);

						

						Player.transform.position = RightCube.transform.position;

						
				}
		
		
			
				if (transform.position == Righttarget.position) {
			
						counter = 1;

						PlayerPrefs.SetInt ("RunActive", 1);
						anim.SetBool ("crouch", true);
						anim.SetBool ("Run", false);
						anim.SetBool ("Celebration", false);
						anim.SetBool ("Slidein", false);
						anim.SetBool ("Slide", false);
						anim.SetBool ("Slideout", false);
						KeyDpress = false;

						transform.rotation = Quaternion.Euler (0, 90, 0);
        
				}
		}
		
		void FixedUpdate ()
		{

		
		}
		
		
		
		
		void Awake ()
	
		
	
		{
		
		

		}
	
		
		void OnGUI ()
		{
				if (EnemyActivation22.LevelClear == true) {
			
						anim.SetBool ("Celebration", true);
						anim.SetBool ("crouch", false);
						anim.SetBool ("Run", false);
						anim.SetBool ("Slidein", false);
						anim.SetBool ("Slide", false);
						anim.SetBool ("Slideout", false);
						transform.rotation = Quaternion.Euler (0, 0, 0);
						

			
				}	
		
				if (PlayerPrefs.GetInt ("DeathAnimation") == 1) {
			
						anim.SetBool ("Death", true);
						anim.SetBool ("Celebration", false);
						anim.SetBool ("crouch", false);
						anim.SetBool ("Run", false);
						anim.SetBool ("Slidein", false);
						anim.SetBool ("Slide", false);
						anim.SetBool ("Slideout", false);
			
				}
		
				if (counter == 1) {
			
						// Because && short-circuits, GUI.Button is not called at all while Reload
						// or Fire is nonzero, so the button is not drawn, rather than drawn and
						// ignored.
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
