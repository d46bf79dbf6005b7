/*
 * Slides the character between two cover points, Lefttarget and Righttarget, with
 * Vector3.MoveTowards while setting Animator bools. The static KeyApress and KeyDpress are slide
 * requests set by the A and D keys, this class's buttons and MiddleEastAnimController. The static
 * counter records the last end reached: 1 at start and at Righttarget, 2 at Lefttarget.
 * FixedUpdate overrides the pose once the level is clear or the player is dead.
 */
using UnityEngine;

public class MiddleEastAnimatora : MonoBehaviour
{

    public Transform Lefttarget;
    /// <summary>
    /// World units per second; with speed 2 and a 0.02 s frame, a slide moves 0.04 units.
    /// </summary>
    public float speed;
    /// <summary>
    /// Static so MiddleEastAnimController can request a slide; cleared when the target is reached
    /// or the other slide starts.
    /// </summary>
    public static bool KeyApress;
    public static bool KeyDpress;
    public Transform Righttarget;
    Animator anim;
    public static int counter;
    public GameObject Player;
    public Transform LeftCube;
    public Transform RightCube;
    public GUISkin myskin;
	// Use this for initialization
	void Start ()
	{
		
		    // The statics outlive this component, so Start resets them to a fresh state for the
		    // scene.
		    anim= GetComponent<Animator>();
		    counter=1;
            KeyApress=false;
		    KeyDpress=false;
	 }
	
	// Update is called once per frame
	void Update ()
	{
		// Once the level is clear or the player is dead, no slide starts or finishes.
		if(!EnemyControllerMiddleEast.LevelClear && PlayerPrefs.GetInt("PlayerDead")!=1)
		{
	
		   if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && Input.GetKey(KeyCode.A))
		   {
			KeyApress=true;
		   }
		
		// Each frame of a left slide cancels a pending right slide and keeps Player snapped to
		// LeftCube; the rigidbody is non-kinematic while moving.
		if(KeyApress==true)
		{
			KeyDpress=false;
			anim.SetBool("Celebration",false);
			anim.SetBool("crouch",false);
			anim.SetBool("Slide",true);
			anim.SetBool("Death",false);
			
			float step = speed * Time.deltaTime;
        
			transform.position = Vector3.MoveTowards(transform.position, Lefttarget.position, step);
			
			Player.transform.position=LeftCube.transform.position;
			
			gameObject.rigidbody.isKinematic=false;
		}
		
		// MoveTowards lands exactly on the target once the step covers the remaining distance;
		// this block then runs every frame the character stays there, keeping counter at 2 and the
		// rotation fixed.
		if(transform.position == Lefttarget.position)
			{
				counter=2;
				KeyApress=false;
				anim.SetBool("crouch",true);
				anim.SetBool("Run",false);
				anim.SetBool("Celebration",false);
				anim.SetBool("Slidein",false);
				anim.SetBool("Slide",false);
				anim.SetBool("Slideout",false);
				anim.SetBool("Death",false);
				transform.rotation=Quaternion.Euler(0,203,0);
				gameObject.rigidbody.isKinematic=true;
			}
		
			
		if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && Input.GetKey(KeyCode.D))
		   {
			KeyDpress=true;
		   }
		
		// D is handled after A, so with both keys held, one frame moves toward Lefttarget and then
		// toward Righttarget, and only the D request survives.
		if(KeyDpress==true)
		{
			KeyApress=false;
			
			anim.SetBool("crouch",false);
			anim.SetBool("Slide",true);
			anim.SetBool("Celebration",false);
			anim.SetBool("Death",false);
			
			float step = speed * Time.deltaTime;
        
			transform.position = Vector3.MoveTowards(transform.position, Righttarget.position, step);
			
			Player.transform.position=RightCube.transform.position;
			gameObject.rigidbody.isKinematic=false;
		}
		
		// Mirrors the left arrival: counter returns to 1, so the left button shows again.
		if(transform.position == Righttarget.position)
			{
				counter=1;
				anim.SetBool("crouch",true);
				anim.SetBool("Run",false);
				anim.SetBool("Celebration",false);
				anim.SetBool("Slidein",false);
				anim.SetBool("Slide",false);
				anim.SetBool("Slideout",false);
				anim.SetBool("Death",false);
				KeyDpress=false;
				transform.rotation=Quaternion.Euler(0,24,0);
				gameObject.rigidbody.isKinematic=true;
			}
		}
	}
	
	/// <summary>
	/// Death is set after Celebration, so if both conditions hold, Death ends true and Celebration
	/// false.
	/// </summary>
	void FixedUpdate()
	{
		if(EnemyControllerMiddleEast.LevelClear)
		{
			anim.SetBool("Celebration",true);
			anim.SetBool("crouch",false);
			anim.SetBool("Run",false);
			anim.SetBool("Slidein",false);
			anim.SetBool("Slide",false);
			anim.SetBool("Slideout",false);
			anim.SetBool("Death",false);
			transform.rotation=Quaternion.Euler(0,294,0);
		}
		if(PlayerPrefs.GetInt("PlayerDead")==1)
		{
			anim.SetBool("Death",true);
			anim.SetBool("Celebration",false);
			anim.SetBool("crouch",false);
			anim.SetBool("Run",false);
			anim.SetBool("Slidein",false);
			anim.SetBool("Slide",false);
			anim.SetBool("Slideout",false);
			
		}
		
		
		
		
		
		
	}
	
	/// <summary>
	/// Draws the same side buttons at the same rects as MiddleEastAnimController, but only before
	/// the level is clear, and only sets the slide requests.
	/// </summary>
	void OnGUI()
	{			
		
		if(!EnemyControllerMiddleEast.LevelClear)
		{
     		if(counter==1)
     		{
	 
				if (PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && GUI.Button (new Rect (Screen.width * 0.006f,Screen.height * 0.3f,Screen.width * 0.1f,Screen.height * 0.16f), string.Empty, myskin.customStyles[5]))
				{
					MiddleEastAnimatora.KeyApress=true;
				}	
			
			}
         	else
        	{
				
				if (PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && GUI.Button (new Rect (Screen.width * 0.86f,Screen.height * 0.3f,Screen.width * 0.1f,Screen.height * 0.16f), string.Empty, myskin.customStyles[6]))
				{
					MiddleEastAnimatora.KeyDpress=true;
	    			}			
			}
		}
		
		
	}
	
	/// <summary>
	/// Turn the rigidbody's kinematic flag on or off, the same switch the slide code sets.
	/// </summary>
	void FreezePosTrue()
	{
		gameObject.rigidbody.isKinematic=true;
	}
	
	void FreezePosFalse()
	{
		gameObject.rigidbody.isKinematic=false;
	}
	
	
}
