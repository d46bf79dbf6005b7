using UnityEngine;
/// <summary>
/// Sits on each runner of level 1, the object PlayersSwitch or PlayersSwitch2 moves to the next
/// cover. It tells the cover scripts which side the hero left from and when he reached the cover's
/// crouch trigger.
/// </summary>
public class PlayerPick : MonoBehaviour {
	public static bool RightPlayer;
	public static bool LeftPlayer;
	public static bool RightPlayer2;
	public static bool crouch_bool2;
	public static bool crouch_bool3;
	// Use this for initialization
	void Start () 
	{
		// The runner comes to life when its group is switched on, so the side is read as it leaves:
		// Animatora.counter 1 means cover 1's right spot, "RunActive" 1 cover 2's right spot.
		RightPlayer = Animatora.counter == 1;
		LeftPlayer = !RightPlayer;
		RightPlayer2 = PlayerPrefs.GetInt ("RunActive") == 1;
		// Static fields outlive the scene, so the crouch flags start cleared.
		crouch_bool2 = false;
		crouch_bool3 = false;
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Crouch2") 
		{
			crouch_bool2 = true;
		}
		if (other.tag == "Crouch3") 
		{
			crouch_bool3 = true;
		}
	}
}
