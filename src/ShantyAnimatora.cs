/*
 * Slides the character between a left and a right cover point and drives its Animator from shared
 * static flags. A dash starts when KeyApress or KeyDpress turns true, from keys, from the buttons
 * drawn here or from ShantyAnimController. Update moves toward the matching target each frame. On
 * arrival it crouches, turns to a fixed yaw and sets counter to 2 at the left or 1 at the right.
 * OnGUI overrides the pose with celebration on level clear, or with death when PlayerDead is 1.
 */
using UnityEngine;

public class ShantyAnimatora : MonoBehaviour {

	public Transform Lefttarget;
	public float speed;
	/// <summary>
	/// Dash requests shared with ShantyAnimController. Start clears them and resets counter,
	/// because statics keep their values across scene loads.
	/// </summary>
	public static bool KeyApress;
	public static bool KeyDpress;
	private Animator anim;
	public Transform Righttarget;
	/// <summary>
	/// 1 at start and at the right target, 2 at the left. Both controllers use it to decide which
	/// dash button to show.
	/// </summary>
	public static int counter;
	public GameObject Player;
	public Transform LeftCube;
	public Transform RightCube;
	public GUISkin myskin;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		counter = 1;
		KeyApress = false;
		KeyDpress = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Once the level is clear or the player is dead, no dash starts or finishes, so the pose
		// OnGUI sets is the one the animator reads.
		if(EnemyControllerShanty.ShantyLevelClear || PlayerPrefs.GetInt("PlayerDead")==1)
			return;
		
		if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && Input.GetKey(KeyCode.A)){
			KeyApress = true;		
		}
		
		// KeyApress stays true until arrival or a dash back. With speed 5 and deltaTime 0.02, the
		// step is 0.1, so 3 units take 30 frames.
		if(KeyApress){
			// Each dash block clears the other flag, so a new request replaces a dash that has not
			// arrived yet.
			KeyDpress = false;
			anim.SetBool("Celebration",false);
			anim.SetBool("crouch",false);	
			anim.SetBool("Run", true);
			anim.SetBool("Slidein", true);
			anim.SetBool("Slide", true);
			anim.SetBool("Slideout", true);
			anim.SetBool("Death", false);
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, Lefttarget.position, step);
			// The Player object is snapped to LeftCube on every frame of the dash, not moved along
			// with the character.
			this.Player.transform.position = LeftCube.transform.position;
		}
		// This runs every frame, moving or not, so a character parked at the left target keeps
		// setting the crouch pose and counter 2. MoveTowards lands exactly on the target once the
		// remaining distance is at most one step, so the equality test fires.
		if(transform.position == Lefttarget.position){
			counter = 2;
			KeyApress = false;
			anim.SetBool("crouch",true);
			anim.SetBool("Run", false);
			anim.SetBool("Celebration",false);
			anim.SetBool("Slidein", false);
			anim.SetBool("Slide", false);
			anim.SetBool("Slideout", false);
			anim.SetBool("Death", false);
			// Yaw 250 at the left and 90 at the right match the facings animation_controller2 and
			// animation_controller3 give the side-run rig at the same sides.
			transform.rotation = Quaternion.Euler(0, 250, 0);
		}
		
		if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && Input.GetKey(KeyCode.D)){
			KeyDpress = true;
		}
		if(KeyDpress){
			KeyApress = false;
			anim.SetBool("crouch",false);
			anim.SetBool("Run", true);
			anim.SetBool("Slidein", true);
			anim.SetBool("Slide", true);
			anim.SetBool("Slideout", true);
			anim.SetBool("Celebration",false);
			anim.SetBool("Death", false);
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards(transform.position, Righttarget.position, step);
			this.Player.transform.position = RightCube.transform.position;
		}
		if(transform.position == Righttarget.position){
			counter =1;
			anim.SetBool("crouch",true);
			anim.SetBool("Run", false);
			anim.SetBool("Celebration",false);
			anim.SetBool("Slidein", false);
			anim.SetBool("Slide", false);
			anim.SetBool("Slideout", false);
			anim.SetBool("Death", false);
			KeyDpress = false;
			transform.rotation = Quaternion.Euler(0, 90, 0);
		}
	}
	void FixedUpdate(){
	}
	
	/// <summary>
	/// OnGUI can run more than once per frame, so these Animator writes repeat. Writing the same
	/// values again leaves the pose unchanged.
	/// </summary>
	void OnGUI(){
		if(EnemyControllerShanty.ShantyLevelClear){
			anim.SetBool("Celebration",true);
			anim.SetBool("crouch",false);
			anim.SetBool("Run", false);
			anim.SetBool("Slidein", false);
			anim.SetBool("Slide", false);
			anim.SetBool("Slideout", false);
			anim.SetBool("Death", false);
			transform.rotation = Quaternion.Euler(0, 355, 0);
		}
		if(PlayerPrefs.GetInt("PlayerDead")==1){
			anim.SetBool("Death", true);			
			anim.SetBool("Celebration", false);
			anim.SetBool("crouch",false);
			anim.SetBool("Run", false);
			anim.SetBool("Slidein", false);
			anim.SetBool("Slide", false);
			anim.SetBool("Slideout", false);
		}
		
		// These rectangles and styles are the same ones ShantyAnimController draws. A click on
		// either sets the flag that starts the dash in the next Update.
		if(counter == 1 ){				
			if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && GUI.Button(new Rect(Screen.width*0.006f, Screen.height*0.3f, Screen.width*0.1f,Screen.height*0.16f),"",myskin.customStyles[5])){
				KeyApress = true;
			}
		}else{			
			if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && GUI.Button(new Rect(Screen.width*0.86f, Screen.height*0.3f, Screen.width*0.1f,Screen.height*0.16f),"",myskin.customStyles[6])){
				KeyDpress = true;
			}						
		}
	}

}
