/*
 * Swaps the active player objects once the PlayerPrefs keys Reload and Fire are both 0 and
 * EnemyActivation22.MoveCounter is 1. After the swap sets playerbool, and until player_ins clears
 * 0.2 s later, Animatora.counter picks the side. A value of 1 moves Player2 to RightCube and
 * enables the right patrol; 2 moves it to LeftCube and enables the left one.
 */
using UnityEngine;
public class PlayersSwitch : MonoBehaviour {
	public GameObject MainPlayer1;
	public GameObject MainPlayer2;
	public GameObject Player1;
	public GameObject Player2;
	public GameObject FPSPlayer;
	public Transform LeftCube;
	public Transform RightCube;
	public static bool player_ins;
	public PatrolRunjump LeftPatrol;
	public PatrolRunjump RightPatrol;
	private bool playerbool;
	// Use this for initialization
    void Start()
	{
		player_ins = true;
	}
	void Update ()
	{
		if(player_ins)
		{
			if(Animatora.counter == 1 && playerbool)
			{
				Player2.transform.position = RightCube.transform.position;
				RightPatrol.enabled = true;
				LeftPatrol.enabled = false;
			}
			else if(Animatora.counter == 2 && playerbool)
			{
				Player2.transform.position = LeftCube.transform.position;
				LeftPatrol.enabled = true;
				RightPatrol.enabled = false;
			}
		}
		// PlayerPrefs.GetInt returns 0 for a missing key, so unset Reload and Fire keys pass this
		// check.
		if(PlayerPrefs.GetInt("Reload") == 0
		   && PlayerPrefs.GetInt("Fire") == 0 
		   && EnemyActivation22.MoveCounter == 1)
        {
            MainPlayer1.SetActive(false);
            MainPlayer2.SetActive(true);
            FPSPlayer.SetActive(false);
			playerbool = true;
			Invoke("playerInsBool",0.2f);
		}
	}
	void playerInsBool()
	{
		player_ins = false;
	}
}
