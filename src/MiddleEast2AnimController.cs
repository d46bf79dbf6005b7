/*
 * Switches between a third-person and a first-person player object and passes dash requests to
 * MiddleEast2Animatora's static flags. Dash keys and buttons work only while Reload and Fire are
 * 0; each sets a flag and forces third person. O or the first toggle button selects first person,
 * and K or the second toggle returns to third person. FPSSwitch_bool links the two methods: OnGUI
 * sets it, and Update keeps the first-person object on each frame while it stays true. Level clear
 * and the PlayerDead preference force third person last, overriding everything else in the frame.
 */
using UnityEngine;

public class MiddleEast2AnimController : MonoBehaviour
{
		public GameObject ThirdPPlayer;
		public GameObject FPSPlayer;
		private int counter_bool = 1;
		private  bool FPSSwitch_bool;
		public GUISkin myskin;


		// Use this for initialization
		void Start ()
		{



		}
	
		// Update is called once per frame
		void Update ()
		{




				if ((PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0)) {
		
						if (Input.GetKey (KeyCode.A)) {
				
								// The A and D checks run before the first-person check, so a dash
								// press clears FPSSwitch_bool in time for third person to win in
								// that frame.
								MiddleEast2Animatora.KeyApress = true;
								ThirdPPlayer.SetActive (true);
								FPSPlayer.SetActive (false);
								counter_bool = 0;
								FPSSwitch_bool = false;
						} 
				
				
		
		
						if (Input.GetKey (KeyCode.D)) {
				
								MiddleEast2Animatora.KeyDpress = true;
								ThirdPPlayer.SetActive (true);
								FPSPlayer.SetActive (false);
								counter_bool = 0;
								FPSSwitch_bool = false;
						}
				
		
				}
					
		
		
				if (EnemyControllerMiddleEast2.LevelClear == false) {
			
			
						// This check and the next cover counter values 1 and 2, the only values
						// MiddleEast2Animatora writes, so O switches from either side.
						if ((MiddleEast2Animatora.counter == 1 && Input.GetKey (KeyCode.O)) || FPSSwitch_bool == true) {
				
				
								FPSPlayer.SetActive (true);
								ThirdPPlayer.SetActive (false);
								counter_bool = 0;
				
		}
		
						if ((MiddleEast2Animatora.counter == 2 && Input.GetKey (KeyCode.O)) || FPSSwitch_bool == true) {
				
				
								FPSPlayer.SetActive (true);
								ThirdPPlayer.SetActive (false);
								counter_bool = 0;
						}
			
			
						if ((PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0) && Input.GetKey (KeyCode.K)) {
				

				
				
								ThirdPPlayer.SetActive (true);
								FPSPlayer.SetActive (false);
								counter_bool = 0;					
					
								FPSSwitch_bool = false;
						}
			
			


				}
				
				// These two overrides come after the rest of Update, so they win over any switch
				// made earlier in the frame.
				if (EnemyControllerMiddleEast2.LevelClear == true) {
			
			
						ThirdPPlayer.SetActive (true);
						FPSPlayer.SetActive (false);
			

				}
			
				if (PlayerPrefs.GetInt ("PlayerDead") == 1) {
						ThirdPPlayer.SetActive (true);
						FPSPlayer.SetActive (false);

				}

		}
	
		void OnGUI ()
		{
				

		
				if (MiddleEast2Animatora.counter == 1) {
			
						if (PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0) {
				
								if (GUI.Button (new Rect (Screen.width * 0.006f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.16f), "", myskin.customStyles [5])) {
					
										MiddleEast2Animatora.KeyApress = true;
										ThirdPPlayer.SetActive (true);
										FPSPlayer.SetActive (false);
										counter_bool = 0;
										FPSSwitch_bool = false;					
								}
						}
			


				} else {
			
			
						if (PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0) {
				
								if (GUI.Button (new Rect (Screen.width * 0.86f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.16f), "", myskin.customStyles [6])) {
					
										MiddleEast2Animatora.KeyDpress = true;
										ThirdPPlayer.SetActive (true);
										FPSPlayer.SetActive (false);
										counter_bool = 0;
										FPSSwitch_bool = false;					
								}
						}
			
				}

		
				if (EnemyControllerMiddleEast2.LevelClear == false) {
			
						if ((PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0)) {
				
								if (FPSSwitch_bool == false) {
				
										// Pressing only raises FPSSwitch_bool; the object swap
										// waits for the next Update, which then holds first person
										// until the flag clears.
										if (GUI.Button (new Rect (Screen.width * 0.72f, Screen.height * 0.86f, Screen.width * 0.085f, Screen.height * 0.12f), "", myskin.customStyles [1])) {
					
												FPSSwitch_bool = true;
						} 
				} else {
					
											
						
												if ((PlayerPrefs.GetInt ("Reload") == 0 && PlayerPrefs.GetInt ("Fire") == 0)) {
					
														if (GUI.Button (new Rect (Screen.width * 0.72f, Screen.height * 0.86f, Screen.width * 0.085f, Screen.height * 0.12f), "", myskin.customStyles [2])) {
						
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
		
}
