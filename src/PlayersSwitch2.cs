/*
 * Works like PlayersSwitch, but the side comes from the RunActive PlayerPref (1 is right, 2 is
 * left) and is applied every frame from the start, not only after the swap. The swap fires when
 * Reload and Fire are 0 and EnemyActivation22.MoveCounter is 2. 0.2 s later player_ins clears,
 * which stops both the placement and further swaps.
 */
using UnityEngine;

public class PlayersSwitch2 : MonoBehaviour {
	public GameObject MainPlayer1;
	public GameObject MainPlayer2;
	public GameObject Player1;
	public GameObject Player2;
	public GameObject FPSPlayer;
	public Transform LeftCube;
	public Transform RightCube;
	private bool player_ins = true;
	public PatrolRunjump2 LeftPatrol;
	public PatrolRunjump2 RightPatrol;
	private bool playerbool;
	void Start () 
	{
	}
	void Update()
	{
		if(player_ins)
		{
			if(PlayerPrefs.GetInt("RunActive") == 1) 
			{
				Player2.transform.position = RightCube.transform.position;
				RightPatrol.enabled = true;
				LeftPatrol.enabled = false;
			}
			else if(PlayerPrefs.GetInt("RunActive") == 2)
			{
				Player2.transform.position = LeftCube.transform.position;
				LeftPatrol.enabled = true;
				RightPatrol.enabled = false;
			}
		}
		if(PlayerPrefs.GetInt("Reload") == 0 
		   && PlayerPrefs.GetInt("Fire") == 0 
		   && EnemyActivation22.MoveCounter == 2 
		   && player_ins)
		{
			MainPlayer1.SetActive(false);
			MainPlayer2.SetActive(true);
			playerbool = true;
			FPSPlayer.SetActive(false);
			Invoke("playerInsBool",0.2f);
		}
	}
	void playerInsBool()
	{
		player_ins = false;
	}
}
