/*
 * Runs the third player slot the way animation_controller2 runs the second, using PlayerPrefs
 * Button3, PlayerPick.RightPlayer2 and crouch_bool3, and the tag Player3. Placement at the chosen
 * cube lasts about 3.5 s. Counterfalse clears only RightPlayer2, so crouch_bool3 keeps whatever
 * value PlayerPick gave it. Dash input still goes to Animatora2's static flags. Besides death and
 * EnemyActivation22.LevelClear, EnemyActivation22.MoveCounter reaching 3 also forces the
 * third-person rig.
 */
using UnityEngine;

public class animation_controller3 : MonoBehaviour {

	public GameObject Run_Player;
	public GameObject ThirdPPlayer;	
	public GameObject ThirdPPlayerSideRun;	
	public GameObject FPSPlayer;
	public Transform LeftCube;
	public Transform RightCube;
	/// <summary>
	/// Drops to 0 on any dash, view switch or K press, after which the crouch handover below no
	/// longer runs.
	/// </summary>
	private int counter_bool = 1;
	/// <summary>
	/// 1 while the rigs are being placed. Counterfalse sets 2 and ends that phase for good.
	/// </summary>
	private int counter = 1;
	/// <summary>
	/// Public static, so Start clears it on each scene load.
	/// </summary>
	public static bool Enemies2Set_bool;
	private bool FPSSwitch_bool;
	
	private int PlayerCounter;
	public GUISkin myskin;


	// Use this for initialization
	void Start () {
		Enemies2Set_bool = false;
		// Button3 at 0 keeps dash keys, dash buttons and the toggle locked until the handover.
		PlayerPrefs.SetInt("Button3",0);
		PlayerPrefs.SetInt("DeathAnimation",0);
	}
	
	void Awake(){
	}
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("Button3")==1 && PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0){
			if(Input.GetKey(KeyCode.A)){
				Animatora2.KeyApress = true;
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false);
				counter_bool = 0;
				FPSSwitch_bool = false;
			}
			
			if(Input.GetKey(KeyCode.D)){
				Animatora2.KeyDpress = true;
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false);
				counter_bool = 0;
				FPSSwitch_bool = false;
			}
		}
		
		
		// Runs every frame of the placement phase. Bool_true is queued each time and first fires
		// 3.5 s after the first frame.
		if(PlayerPick.RightPlayer2 && counter == 1){			
			ThirdPPlayerSideRun.transform.position = RightCube.transform.position;
			ThirdPPlayerSideRun.transform.rotation = Quaternion.Euler (0, 90, 0);
			FPSPlayer.transform.position = RightCube.transform.position;
			FPSPlayer.gameObject.tag = "Player3";
			Invoke ("Bool_true",3.5f);
		}else if( counter == 1){
			ThirdPPlayerSideRun.transform.position = LeftCube.transform.position;
			ThirdPPlayerSideRun.transform.rotation = Quaternion.Euler (0, 250, 0);
            FPSPlayer.transform.position = LeftCube.transform.position;
			FPSPlayer.gameObject.tag = "Player3";
			Invoke ("Bool_true",3.5f);
		}
		
		// Queued every frame with the same 3.5 s delay as Bool_true, so counter reaches 2 at about
		// 3.5 s. After that, RightPlayer2 keeps being cleared each time a queued call fires.
		Invoke ("Counterfalse",3.5f);
		// crouch_bool3 is not cleared here, so the handover repeats each frame while it is true
		// and counter_bool is still 1.
		if(PlayerPick.crouch_bool3 &&counter_bool == 1){
			Run_Player.SetActive (false);
			ThirdPPlayer.SetActive (true);
			ThirdPPlayerSideRun.SetActive (true);
			PlayerCounter = 1;
			PlayerPrefs.SetInt("Button3",1);
		}
		
		if(PlayerPrefs.GetInt("Button3")==1){
			// With the toggle on, the first branch always matches, so first-person is re-enabled
			// each frame. K is reached only when neither O branch applies.
			if((Animatora2.counter == 1 && Input.GetKey(KeyCode.O))||FPSSwitch_bool){
				FPSPlayer.SetActive (true);
				ThirdPPlayer.SetActive (false);
				counter_bool = 0;
			}else if( Animatora2.counter == 2 && Input.GetKey (KeyCode.O) || FPSSwitch_bool){
				FPSPlayer.SetActive (true);
				ThirdPPlayer.SetActive (false);
				counter_bool = 0;
			}else if(Input.GetKey (KeyCode.K)){
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false);
				counter_bool = 0;
			}
		}
		
		// MoveCounter 3 forces third-person after the switches above, so neither O nor the toggle
		// can keep first-person then.
		if(EnemyActivation22.MoveCounter == 3){
			ThirdPPlayer.SetActive (true);
			FPSPlayer.SetActive (false);
		}
		// Runs last in Update, so death overrides every view choice above.
		if(PlayerPrefs.GetInt("PlayerDead")==1){
			ThirdPPlayer.SetActive (true);
			FPSPlayer.SetActive (false);
			PlayerPrefs.SetInt("DeathAnimation",1);
		}
	}
	void Counterfalse(){
		counter =2;
		PlayerPick.RightPlayer2 = false;
	}
	void Bool_true(){
		Enemies2Set_bool = true;
	}
	void OnGUI(){
		// In OnGUI, which Unity calls after Update, so level clear overrides the view chosen in
		// that frame.
		if(EnemyActivation22.LevelClear){
			ThirdPPlayer.SetActive (true);
			FPSPlayer.SetActive (false);
		}
		
		
		// Animatora2.counter 1 shows the left dash button; any other value shows the right one.
		if(Animatora2.counter == 1){
			if(PlayerPrefs.GetInt("Button3")==1 && PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0){
				if(GUI.Button(new Rect(Screen.width*0.006f, Screen.height*0.3f, Screen.width*0.1f,Screen.height*0.16f),"",myskin.customStyles[5])){
					Animatora2.KeyApress = true;
					ThirdPPlayer.SetActive (true);
					FPSPlayer.SetActive (false);
					counter_bool = 0;
					FPSSwitch_bool = false;
				}
			}
		}else{
			if(PlayerPrefs.GetInt("Button3")==1 && PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0){
				if(GUI.Button(new Rect(Screen.width*0.86f, Screen.height*0.3f, Screen.width*0.1f,Screen.height*0.16f),"",myskin.customStyles[6])){
					Animatora2.KeyDpress = true;
					ThirdPPlayer.SetActive (true);
					FPSPlayer.SetActive (false);
					counter_bool = 0;
					FPSSwitch_bool = false;
				}
			}
		}
		
		// The toggle needs PlayerCounter, which is set only by the crouch handover.
		if(PlayerPrefs.GetInt("Button3")==1 && PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && PlayerCounter == 1){					
		if(!FPSSwitch_bool){
		if(GUI.Button(new Rect(Screen.width*0.72f,Screen.height*0.86f,Screen.width*0.085f,Screen.height*0.12f),"",myskin.customStyles[1])){
			FPSSwitch_bool = true;
		}
		}else{
		// Turning the toggle off also sets counter_bool to 0 and shows the third-person rig in the
		// same click.
		if(GUI.Button(new Rect(Screen.width*0.72f,Screen.height*0.86f,Screen.width*0.085f,Screen.height*0.12f),"",myskin.customStyles[2])){
			FPSSwitch_bool = false;
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false);
				counter_bool = 0;
		}
		}
	}
	}
}
