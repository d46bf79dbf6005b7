/*
 * Chooses which of two player rigs is active, third-person or first-person, from keys, on-screen
 * buttons and shared state. A and D, or the side buttons, set ShantyAnimatora's dash flags and
 * force third-person. O or the view toggle brings first-person while the level is not clear.
 * Reload and Fire stored in PlayerPrefs must both read 0 for dash and toggle input to work. Level
 * clear, or a PlayerDead value of 1, forces third-person.
 */
using UnityEngine;

public class ShantyAnimController : MonoBehaviour {

	public GameObject ThirdPPlayer;	
	public GameObject FPSPlayer;
	private int counter_bool = 1;
	/// <summary>
	/// True while the view toggle is on. Update then re-enables first-person every frame until a
	/// dash, K or the toggle clears it.
	/// </summary>
	private bool FPSSwitch_bool;
	public GUISkin myskin;
	
	void Start(){
	}
	
	void Update () {
		
		// A dash always shows the third-person rig and turns the toggle off, so a dash started
		// from first-person switches the view back.
		if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0){
			if(Input.GetKey(KeyCode.A)){
				ShantyAnimatora.KeyApress = true;
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false);
				counter_bool = 0;
				FPSSwitch_bool = false;
			}
			
			if(Input.GetKey(KeyCode.D)){
				ShantyAnimatora.KeyDpress = true;
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false);
				counter_bool = 0;
				FPSSwitch_bool = false;
			}
		}
		if(!EnemyControllerShanty.ShantyLevelClear){
			// && binds before ||, so FPSSwitch_bool alone enables first-person whatever the value
			// of ShantyAnimatora.counter.
			if(ShantyAnimatora.counter == 1 && Input.GetKey(KeyCode.O)||FPSSwitch_bool){
				FPSPlayer.SetActive (true);
				ThirdPPlayer.SetActive (false);
				counter_bool = 0;
			}
			if(ShantyAnimatora.counter == 2 && Input.GetKey (KeyCode.O) || FPSSwitch_bool){
				FPSPlayer.SetActive (true);
				ThirdPPlayer.SetActive (false);
				counter_bool = 0;
			}
			if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && Input.GetKey(KeyCode.K)){
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false);
				counter_bool = 0;
				FPSSwitch_bool = false;
			}			
		}
		// These checks run last, so level clear and death override any view chosen above in the
		// same frame.
		if(EnemyControllerShanty.ShantyLevelClear){
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false);
		}
		if(PlayerPrefs.GetInt("PlayerDead")==1){
			ThirdPPlayer.SetActive (true);
			FPSPlayer.SetActive (false);
		}
	}
	
	void OnGUI(){
		
		// ShantyAnimatora.counter is 1 at start and after reaching the right target, so only the
		// left dash button is offered then. Any other value offers the right button.
		if(ShantyAnimatora.counter == 1){
			if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0){
				if(GUI.Button(new Rect(Screen.width*0.006f, Screen.height*0.3f, Screen.width*0.1f,Screen.height*0.16f),"",myskin.customStyles[5])){
					ShantyAnimatora.KeyApress = true;
					ThirdPPlayer.SetActive (true);
					FPSPlayer.SetActive (false);
					counter_bool = 0;
					FPSSwitch_bool = false;
				}
			}
		}else{
			if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0){
				if(GUI.Button(new Rect(Screen.width*0.86f, Screen.height*0.3f, Screen.width*0.1f,Screen.height*0.16f),"",myskin.customStyles[6])){
					ShantyAnimatora.KeyDpress = true;
					ThirdPPlayer.SetActive (true);
					FPSPlayer.SetActive (false);
					counter_bool = 0;
					FPSSwitch_bool = false;
				}
			}
		}
		
		// Style 1 turns the toggle on and leaves the switch to Update. Style 2 turns it off and
		// returns to third-person in the same click.
		if(!EnemyControllerShanty.ShantyLevelClear && PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0){					
		if(!FPSSwitch_bool){
			if(GUI.Button(new Rect(Screen.width*0.72f,Screen.height*0.86f,Screen.width*0.085f,Screen.height*0.12f),"",myskin.customStyles[1])){
				FPSSwitch_bool = true;
			}
		}else{
			if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0){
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
}
