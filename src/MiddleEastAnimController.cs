/*
 * Switches the view between a third-person and a first-person player object by activating one and
 * deactivating the other. Keys A, D, O and K and on-screen buttons drive the switch. Reload and
 * Fire in PlayerPrefs block most switching unless both are 0. A and D also set the slide requests
 * on MiddleEastAnimatora, whose counter picks which side button is drawn.
 * EnemyControllerMiddleEast.LevelClear and the PlayerDead pref force third person.
 */
using UnityEngine;

public class MiddleEastAnimController : MonoBehaviour
{
	
	public GameObject ThirdPPlayer;
	public GameObject FPSPlayer;
	/// <summary>
	/// While true, Update activates first person every frame, until A, D, K or the toggle button
	/// clears it.
	/// </summary>
	private bool FPSSwitch_bool;
    public GUISkin myskin;
	private int counter_bool = 1;
	
	// Use this for initialization
	void Start ()
	{	
	 }
	
	// Update is called once per frame
	void Update ()
	{
		
		// A and D only count when both Reload and Fire are 0; each requests a slide and returns to
		// third person.
		if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0)
		{
			if (Input.GetKey (KeyCode.A))
			{
				MiddleEastAnimatora.KeyApress=true;
				ThirdPPlayer.SetActive(true);
				FPSPlayer.SetActive(false);
				counter_bool=0;
				FPSSwitch_bool = false;	
			}
			if (Input.GetKey (KeyCode.D))
			{
				MiddleEastAnimatora.KeyDpress=true;
				ThirdPPlayer.SetActive(true);	
				FPSPlayer.SetActive(false);
				counter_bool=0;
				FPSSwitch_bool = false;
	    	}	
	   }
		if(!EnemyControllerMiddleEast.LevelClear)
		{
			// && binds before ||, so holding O at counter 1, or FPSSwitch_bool being true on its
			// own, activates first person; the next check does the same for counter 2.
			if(MiddleEastAnimatora.counter==1 && Input.GetKey(KeyCode.O)||FPSSwitch_bool==true)
			{
				FPSPlayer.SetActive(true);
				ThirdPPlayer.SetActive(false);
				counter_bool=0;
				
			}
			if(MiddleEastAnimatora.counter==2 && Input.GetKey(KeyCode.O)||FPSSwitch_bool==true)
			{
				FPSPlayer.SetActive(true);
				ThirdPPlayer.SetActive(false);
				counter_bool=0;
				
			}
	
			// K runs after the O checks, so if O and K are both held the third-person object ends
			// active.
			if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0 && Input.GetKey(KeyCode.K))
			{
				ThirdPPlayer.SetActive(true);	
				FPSPlayer.SetActive(false);	
				counter_bool=0;
				FPSSwitch_bool =false;	
			}
			
		}
		// A cleared level forces third person every frame, overriding the earlier branches.
		if(EnemyControllerMiddleEast.LevelClear)
		{
				ThirdPPlayer.SetActive(true);	
				FPSPlayer.SetActive(false);	
			
		}
		// This check runs last, so a dead player always ends in third person for the frame.
		if(PlayerPrefs.GetInt("PlayerDead")==1)
		{
			ThirdPPlayer.SetActive(true);	
			FPSPlayer.SetActive(false);		
		}
		
		
	}
	
	void OnGUI()
	{			
		
     // Only one side button is drawn: counter 1 shows the left slide button (style 5), any other
     // value shows the right one (style 6).
     if(MiddleEastAnimatora.counter==1)
       {
			
         if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0)
				{
			if (GUI.Button (new Rect (Screen.width * 0.006f,Screen.height * 0.3f,Screen.width * 0.1f,Screen.height * 0.16f), string.Empty, myskin.customStyles[5]))
			{
				MiddleEastAnimatora.KeyApress=true;
				ThirdPPlayer.SetActive(true);
				FPSPlayer.SetActive(false);
				counter_bool=0;
				FPSSwitch_bool = false;	
			}	
		   }
			
			
        }
		
     else
        {
				if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0)
				{
			if (GUI.Button (new Rect (Screen.width * 0.86f,Screen.height * 0.3f,Screen.width * 0.1f,Screen.height * 0.16f), string.Empty, myskin.customStyles[6]))
			{
				MiddleEastAnimatora.KeyDpress=true;
				ThirdPPlayer.SetActive(true);	
				FPSPlayer.SetActive(false);
				counter_bool=0;
				FPSSwitch_bool = false;
	    	}
		   }	
			
        }
		
		if(!EnemyControllerMiddleEast.LevelClear)
		{
				if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0)
				{

			// The same screen rect holds a toggle: style 1 when off, style 2 when on; turning it
			// on only sets the flag, and Update switches to first person.
			if(FPSSwitch_bool==false)
			{
					if (GUI.Button (new Rect (Screen.width * 0.72f,Screen.height * 0.86f,Screen.width * 0.085f,Screen.height * 0.12f), string.Empty, myskin.customStyles[1]))
					{
						FPSSwitch_bool = true;
					}
			
			}
			else	if(PlayerPrefs.GetInt("Reload")==0 && PlayerPrefs.GetInt("Fire")==0)
			{
				// Turning the toggle off restores third person at once rather than waiting for
				// Update.
				if (GUI.Button (new Rect (Screen.width * 0.72f,Screen.height * 0.86f, Screen.width * 0.085f,Screen.height * 0.12f), string.Empty, myskin.customStyles[2]) )
				{
						FPSSwitch_bool = false;
						ThirdPPlayer.SetActive(true);	
						FPSPlayer.SetActive(false);
						counter_bool=0;
				}
			}
		   }
		}
		
		
	}
	
	
	
}
