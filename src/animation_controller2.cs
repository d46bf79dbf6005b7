/*
 * Hands the second player slot from a running rig to a crouching third-person rig, then switches
 * that slot between third-person and first-person views. For about 2.5 s after start, Update
 * places the side-run and first-person rigs at the cube PlayerPick chose and tags the first-person
 * rig Player2. The crouch handover sets PlayerPrefs Button2 to 1, which unlocks the dash keys,
 * dash buttons and view toggle that drive Animatora2. Death and EnemyActivation22.LevelClear force
 * the third-person rig.
 */
using UnityEngine;

public class animation_controller2 : MonoBehaviour {

	public GameObject Run_Player;
	public GameObject ThirdPPlayer;	
	public GameObject ThirdPPlayerSideRun;	
	public GameObject FPSPlayer;
	public Transform LeftCube;
	public Transform RightCube;
	/// <summary>
	/// Starts at 1 and drops to 0 on any dash, view switch or K press. The crouch handover can
	/// therefore only take effect before the player has acted.
	/// </summary>
	private int counter_bool = 1;
	/// <summary>
	/// 1 during the opening placement phase. Counterfalse moves it to 2, which ends the placement
	/// block.
	/// </summary>
	private int counter = 1;
	/// <summary>
	/// Public static, so Start resets it; statics survive scene loads.
	/// </summary>
	public static bool Enemies2Set_bool;
	private bool FPSSwitch_bool;
	private int PlayerCounter;
	public GUISkin myskin;

	// Use this for initialization
	void Start () {
		Enemies2Set_bool = false;
		// Button2 at 0 locks all dash and toggle input until the crouch handover sets it to 1.
		PlayerPrefs.SetInt("Button2",0);
		PlayerPrefs.SetInt("DeathAnimation",0);
	}
	
	void Awake(){
	}
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("Button2")==1 && PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0){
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
				
		// Both rigs are snapped to the chosen cube on every frame of this phase. Invoke runs on
		// each of these frames, so Bool_true is queued many times and first fires 3.5 s after the
		// first frame.
		if(PlayerPick.RightPlayer && counter == 1){			
			ThirdPPlayerSideRun.transform.position = RightCube.transform.position;
			ThirdPPlayerSideRun.transform.rotation = Quaternion.Euler (0, 90, 0);
			FPSPlayer.transform.position = RightCube.transform.position;
			Invoke ("Bool_true",3.5f);
			FPSPlayer.gameObject.tag = "Player2";
		}else if( counter == 1){
			ThirdPPlayerSideRun.transform.position = LeftCube.transform.position;
			ThirdPPlayerSideRun.transform.rotation = Quaternion.Euler (0, 250, 0);
            FPSPlayer.transform.position = LeftCube.transform.position;
			Invoke ("Bool_true",3.5f);
			FPSPlayer.gameObject.tag = "Player2";
		}
		
		// Called every frame, so Counterfalse is queued each frame and keeps firing. From about
		// 2.5 s on, counter stays 2 and PlayerPick.RightPlayer and crouch_bool2 are cleared each
		// time it runs.
		Invoke ("Counterfalse",2.5f);
		// Only takes effect if PlayerPick raises crouch_bool2 between Counterfalse runs while
		// counter_bool is still 1.
		if(PlayerPick.crouch_bool2  && counter_bool ==1){
			Run_Player.SetActive (false);
			ThirdPPlayer.SetActive (true);
			ThirdPPlayerSideRun.SetActive (true);
			PlayerCounter =1;
			PlayerPrefs.SetInt("Button2",1);
		}
		
		if(PlayerPrefs.GetInt("Button2")==1){
			// && binds before ||, so with the toggle on the first branch always wins and
			// first-person is re-enabled every frame. K is checked only when neither O branch
			// applies, and unlike the dash keys it ignores Reload and Fire.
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
		// This runs after the view switches above, so death overrides them in the same frame.
		if(PlayerPrefs.GetInt("PlayerDead")==1){
			ThirdPPlayer.SetActive (true);
			FPSPlayer.SetActive (false);
			PlayerPrefs.SetInt("DeathAnimation",1);
		}
	}
	void Counterfalse(){
		counter =2;
		PlayerPick.RightPlayer = false;
		PlayerPick.crouch_bool2 = false;
	}
	void Bool_true(){
		Enemies2Set_bool = true;
	}
	
	void OnGUI(){
		// Checked in OnGUI, which Unity calls after Update, so level clear overrides a view Update
		// chose in the same frame.
		if(EnemyActivation22.LevelClear){
			ThirdPPlayer.SetActive (true);
			FPSPlayer.SetActive (false);
		}
		
		
		// Animatora2.counter picks the side: the left dash button at 1, the right one otherwise.
		if(Animatora2.counter == 1){
			if(PlayerPrefs.GetInt("Button2")==1 && PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0){
				if(GUI.Button(new Rect(Screen.width*0.006f, Screen.height*0.3f, Screen.width*0.1f,Screen.height*0.16f),"",myskin.customStyles[5])){
					Animatora2.KeyApress = true;
					ThirdPPlayer.SetActive (true);
					FPSPlayer.SetActive (false);
					counter_bool = 0;
					FPSSwitch_bool = false;
				}
			}
		}else{
			if(PlayerPrefs.GetInt("Button2")==1 && PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0){
				if(GUI.Button(new Rect(Screen.width*0.86f, Screen.height*0.3f, Screen.width*0.1f,Screen.height*0.16f),"",myskin.customStyles[6])){
					Animatora2.KeyDpress = true;
					ThirdPPlayer.SetActive (true);
					FPSPlayer.SetActive (false);
					counter_bool = 0;
					FPSSwitch_bool = false;
				}
			}
		}
		
	// The view toggle appears only after the crouch handover set PlayerCounter. Style 1 is drawn
	// in third-person and style 2 in first-person.
	if(PlayerPrefs.GetInt("Button2")==1 && PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && PlayerCounter == 1){					
		if(!FPSSwitch_bool){
		if(GUI.Button(new Rect(Screen.width*0.72f,Screen.height*0.86f,Screen.width*0.085f,Screen.height*0.12f),"",myskin.customStyles[1])){
			FPSSwitch_bool = true;
		}
		}else{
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
