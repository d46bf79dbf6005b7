using UnityEngine;

/// <summary>
/// Dashes the character between two cover points. The static counter records the cover last
/// reached: 2 at Lefttarget, 1 at Righttarget. Other scripts start a dash through the static key
/// flags.
/// </summary>
public class ArabianAnimatora : MonoBehaviour {
	public Transform Lefttarget;
	public Transform Righttarget;
	public float speed;
	public static bool KeyApress, KeyDpress;
	Animator anim;
	public static   int counter ;
	public GUISkin myskin;
	public GameObject Player;
	public Transform LeftCube,RightCube;
		// Use this for initialization
	void Start () 
	{
		anim = GetComponent<Animator> ();
		// Static fields outlive the scene, so each load resets them here.
		counter = 1;
		KeyApress = false;
		KeyDpress = false;
	}
	
	
	
	// Update is called once per frame
	void Update ()
	{
		
		// Once the level is clear or the player is dead, no dash starts or finishes, so the pose
		// FixedUpdate sets is the one the animator reads.
		if (EnemyControllerArabian.ArabianLevelClear || PlayerPrefs.GetInt ("PlayerDead") == 1)
			return;

		if(PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && Input.GetKey("a"))
		{
			KeyApress = true;
		}

		// KeyApress stays set until Lefttarget is reached or a dash back starts, so a single press
		// carries the whole dash. Player is placed on LeftCube at once, while this transform moves
		// step by step.
		if (KeyApress) 
		{
			KeyDpress = false;
			anim.SetBool("Celebration", false);
			anim.SetBool("crouch", false);
			anim.SetBool("Run", true);
			anim.SetBool("Slidein", true);
			anim.SetBool("Slide", true);
			anim.SetBool("Slideout", true);	
			anim.SetBool("Death", false);
			// At speed 5 and 60 fps, each frame moves 5 / 60, about 0.083 units.
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, Lefttarget.position, step);
			Player.transform.position = LeftCube.transform.position;
		}

		// MoveTowards ends exactly on the target, so this holds on arrival and on every later
		// frame spent there.
		if  (transform.position == Lefttarget.position)
		{	
			counter = 2;
			KeyApress = false;
			anim.SetBool("crouch", true);
			anim.SetBool("Run", false);
			anim.SetBool("Celebration", false);
			anim.SetBool("Slidein", false);
			anim.SetBool("Slide", false);
			anim.SetBool("Slideout", false);
			anim.SetBool("Death", false);
			transform.rotation = Quaternion.Euler(0,174,0);
		}

		if(PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && Input.GetKey("d"))
		{
			KeyDpress = true;
		}
		
		if (KeyDpress) 
		{
			KeyApress = false;
			anim.SetBool("crouch", false);
			anim.SetBool("Run", true);
			anim.SetBool("Slidein", true);
			anim.SetBool("Slide", true);
			anim.SetBool("Slideout", true);	
			anim.SetBool("Celebration", false);
			anim.SetBool("Death", false);
		float step = speed * Time.deltaTime;
		transform.position = Vector3.MoveTowards (transform.position, Righttarget.position, step);
		Player.transform.position = RightCube.transform.position;
		}
		
		if  (transform.position == Righttarget.position)
		{	
			counter = 1;
			anim.SetBool("crouch", true);
			anim.SetBool("Run", false);
			anim.SetBool("Celebration", false);
			anim.SetBool("Slidein", false);
			anim.SetBool("Slide", false);
			anim.SetBool("Slideout", false);
			anim.SetBool("Death", false);
			KeyDpress = false;
			 transform.rotation = Quaternion.Euler(0,4.6f,0);
		}


	
	}

	/// <summary>
	/// Death is set after the level-clear block, so when both hold, Death ends true and Celebration
	/// false.
	/// </summary>
	void FixedUpdate ()
	{
		if (EnemyControllerArabian.ArabianLevelClear) 
		{
			anim.SetBool("Celebration", true);
			anim.SetBool("crouch", false);
			anim.SetBool("Run", false);
			anim.SetBool("Slidein", false);
			anim.SetBool("Slide", false);
			anim.SetBool("Slideout", false);	
			anim.SetBool("Death", false);
			transform.rotation = Quaternion.Euler(0,260,0);
		}

		if (PlayerPrefs.GetInt ("PlayerDead") == 1) 
		{
			anim.SetBool("Death" ,true);
			anim.SetBool("Celebration", false);
			anim.SetBool("crouch", false);
			anim.SetBool("Run", false);
			anim.SetBool("Slidein", false);
			anim.SetBool("Slide", false);
			anim.SetBool("Slideout", false);	
					
		}
		
	}

	/// <summary>
	/// While Reload and Fire are 0, shows the left-dash button at counter 1 and the right-dash
	/// button otherwise, so only the dash toward the other cover is offered.
	/// </summary>
	void OnGUI()
	{
		if (counter == 1)
		{	if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && GUI.Button (new Rect (Screen.width*0.006f, Screen.height*0.3f, Screen.width * 0.1f, Screen.height * 0.16f), string.Empty, myskin.customStyles [5])) 
			{
				KeyApress = true;
			}
		}
		else
		{
			if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && GUI.Button (new Rect (Screen.width*0.86f, Screen.height*0.3f, Screen.width * 0.1f, Screen.height * 0.16f), string.Empty, myskin.customStyles [6])) 
			{
				KeyDpress = true;
			}
		}
	}
}
