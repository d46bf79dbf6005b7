/*
 * Chooses each frame between the third-person and first-person player objects and passes dash
 * input on to ArabianAnimatora. Update handles the keys, and OnGUI draws touch buttons that do the
 * same work. Both read the PlayerPrefs flags Reload, Fire and PlayerDead, and both share
 * FPSSwitch_bool. Starting a dash always restores the third-person view.
 */
using UnityEngine;

public class ArabianAnimController : MonoBehaviour {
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

		// Dash keys are ignored while Reload or Fire is nonzero. GetKey is true on every held
		// frame, so holding a key keeps setting the flag.
		if(PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0)
				{
		 
						if (Input.GetKey ("a")) 
						{
					ArabianAnimatora.KeyApress = true;
							ThirdPPlayer.SetActive (true);
							FPSPlayer.SetActive (false); 
							counter_bool = 0; 
							FPSSwitch_bool = false;
						}

					if (Input.GetKey ("d")) 
						{
					ArabianAnimatora.KeyDpress = true;
							ThirdPPlayer.SetActive (true);
							FPSPlayer.SetActive (false);
							counter_bool = 0;
					FPSSwitch_bool = false;
						}
				}

				if (EnemyControllerArabian.ArabianLevelClear == false)
				{
						// Pressing o switches to first person whether counter is 1 or 2. While
						// FPSSwitch_bool is true, first person is re-applied every frame until
						// something clears the flag.
						if ((ArabianAnimatora.counter == 1 && Input.GetKey ("o")) || FPSSwitch_bool == true) 
						{
							FPSPlayer.SetActive (true);
							ThirdPPlayer.SetActive (false);
							counter_bool = 0;
						}
						if ((ArabianAnimatora.counter == 2 && Input.GetKey ("o")) || FPSSwitch_bool == true) 
						{
							FPSPlayer.SetActive (true);
							ThirdPPlayer.SetActive (false);
							counter_bool = 0;
						}
			if(PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && Input.GetKey("k"))
			{
				ThirdPPlayer.SetActive (true);
				FPSPlayer.SetActive (false);
				counter_bool = 0;
				FPSSwitch_bool = false;
			}
				}

		// These checks come after the input handling, so a clear level or a dead player overrides
		// any view chosen above in the same frame.
		if(EnemyControllerArabian.ArabianLevelClear == true)
		{
			ThirdPPlayer.SetActive (true);
			FPSPlayer.SetActive (false);
		}
		if(PlayerPrefs.GetInt("PlayerDead") == 1)
		{
			ThirdPPlayer.SetActive (true);
			FPSPlayer.SetActive (false);
		}


	}

	void OnGUI()
	{		if (ArabianAnimatora.counter == 1)
		{
			if(PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0)
			{
				// Rect and style match the left dash button in ArabianAnimatora.OnGUI. At
				// 1920x1080 it sits near (11.5, 324) and is 192x172.8 pixels.
				if (GUI.Button (new Rect (Screen.width * 0.006f, Screen.height * 0.3f, Screen.width * 0.1f, Screen.height * 0.16f), string.Empty, myskin.customStyles [5])) 
				{
					ArabianAnimatora.KeyApress = true;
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
					ArabianAnimatora.KeyDpress = true;
					ThirdPPlayer.SetActive (true);
					FPSPlayer.SetActive (false);
					counter_bool = 0;
					FPSSwitch_bool = false;
				}
			}
		}
		if (EnemyControllerArabian.ArabianLevelClear == false) 
		{
			if(PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0)
			{
				if(FPSSwitch_bool == false)
				{
					if (GUI.Button (new Rect (Screen.width * 0.72f, Screen.height * 0.86f, Screen.width * 0.085f, Screen.height * 0.12f), string.Empty, myskin.customStyles [1])) 
					{
						FPSSwitch_bool = true;
					}
				} 
				else if (PlayerPrefs.GetInt("Reload") == 0 && PlayerPrefs.GetInt("Fire") == 0 && GUI.Button (new Rect (Screen.width * 0.72f, Screen.height * 0.86f, Screen.width * 0.085f, Screen.height * 0.12f), string.Empty, myskin.customStyles [2])) 
				{
					// Clearing the flag here matters, since otherwise Update would switch back to
					// first person on the next frame.
					FPSSwitch_bool = false;
					ThirdPPlayer.SetActive(true);
				FPSPlayer.SetActive (false); 
				counter_bool = 0;
				}
			}
		} 
	}
}
