/*
 * Toggles the CityNight level between third-person and first-person players and relays dash
 * requests to CityNightAnimatora. It does this through held keys in Update and on-screen buttons
 * in OnGUI. Dash input only counts while Reload and Fire are both 0. Level clear or PlayerDead
 * forces third person at the end of every Update.
 */
using UnityEngine;

public class CityNightAnimController : MonoBehaviour {
	public GameObject ThirdPPlayer,FPSPlayer;
	bool FPSSwitch_bool;
	public GUISkin myskin;
	int counter_bool = 1;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		if(PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0)
		{

			if (Input.GetKey ("a")) 
			{
				CityNightAnimatora.KeyApress = true;
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false); 
				counter_bool = 0; 
				FPSSwitch_bool = false;
			}
			
			if (Input.GetKey ("d")) 
			{
				CityNightAnimatora.KeyDpress = true;
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false);
				counter_bool = 0;
				FPSSwitch_bool = false;
			}
		}
		
		if (EnemyControllerCityNight.LevelClear == false)
		{
			// Because FPSSwitch_bool is tested on its own, a set toggle keeps the first-person
			// player active on every frame regardless of counter.
			if ((CityNightAnimatora.counter == 1 && Input.GetKey ("o")) || FPSSwitch_bool == true) 
			{
				FPSPlayer.SetActive (true);
				ThirdPPlayer.SetActive (false);
				counter_bool = 0;
			}
			if ((CityNightAnimatora.counter == 2 && Input.GetKey ("o")) || FPSSwitch_bool == true) 
			{
				FPSPlayer.SetActive (true);
				ThirdPPlayer.SetActive (false);
				counter_bool = 0;
			}
			// k drops back to third person and clears the toggle, so Update stops forcing first
			// person.
			if(PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && Input.GetKey("k"))
			{
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false);
				counter_bool = 0;
				FPSSwitch_bool = false;
			}


		}
		if (EnemyControllerCityNight.LevelClear == true) 
		{
			ThirdPPlayer.SetActive (true);
			FPSPlayer.SetActive (false);
		}
		if (PlayerPrefs.GetInt("PlayerDead") == 1) 
		{
			ThirdPPlayer.SetActive (true);
			FPSPlayer.SetActive (false);
		}

	}
	
	/// <summary>
	/// At counter 1 only the left dash button is drawn, and otherwise only the right one. This
	/// mirrors which cover the animator can reach next.
	/// </summary>
	void OnGUI()
	{		if (CityNightAnimatora.counter == 1)
		{
			if(PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0)
			{
				if (GUI.Button (new Rect (Screen.width * 0.006f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.16f), string.Empty, myskin.customStyles [5])) 
				{
					CityNightAnimatora.KeyApress = true;
					ThirdPPlayer.SetActive (true);
					FPSPlayer.SetActive (false); 
					counter_bool = 0; 
					FPSSwitch_bool = false;
				} 
			}
		} else 
		{
			if(PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0)
			{
				if (GUI.Button (new Rect (Screen.width * 0.86f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.16f), string.Empty, myskin.customStyles [6])) 
				{
					CityNightAnimatora.KeyDpress = true;
					ThirdPPlayer.SetActive (true);
					FPSPlayer.SetActive (false);
					counter_bool = 0;
					FPSSwitch_bool = false;
				}
			}
		}
		if (EnemyControllerCityNight.LevelClear == false) 
		{
			if(PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0)
			{
				if(FPSSwitch_bool == false)
				{
					// Style 1 draws the enter-first-person button. When pressed, it only sets the
					// flag, and Update swaps the players on the next frame.
					if (GUI.Button (new Rect (Screen.width * 0.72f, Screen.height * 0.86f, Screen.width * 0.085f, Screen.height * 0.12f), string.Empty, myskin.customStyles [1])) 
					{
						FPSSwitch_bool = true;
					}
				} 
				else if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 &&  GUI.Button (new Rect (Screen.width * 0.72f, Screen.height * 0.86f, Screen.width * 0.085f, Screen.height * 0.12f), string.Empty, myskin.customStyles [2])) 
				{
					// The exit button swaps the players itself and clears the flag, so Update does
					// not turn first person back on.
					FPSSwitch_bool = false;
					ThirdPPlayer.SetActive(true);
				FPSPlayer.SetActive (false); 
				counter_bool = 0;
				}
			}
		} 
	}
}
