/*
 * Turns PlayerPrefs pack flags into store purchases: each frame, any of the five dollarpack flags
 * set to 1 starts a purchase of the matching coinspack product through GameBillingManagerExample.
 */
using UnityEngine;




public class GamePlayExampleme : MonoBehaviour 
{
	/*
	 * you should call .init() function and call .purchase(sku) function.
	 */
	void Awake() 
	{
		GameBillingManagerExample.init();
	}
		
	void Update () 
	{

       if(PlayerPrefs.GetInt("dollarpack_a")==1)
		{
			GameBillingManagerExample.purchase("coinspack_a");//product id  
			// Clearing the flag after the call keeps the same purchase from starting again next
			// frame.
			PlayerPrefs.SetInt("dollarpack_a",0);
		}
		if(PlayerPrefs.GetInt("dollarpack_b")==1)
		{
			GameBillingManagerExample.purchase("coinspack_b");
			PlayerPrefs.SetInt("dollarpack_b",0);
		}
		if(PlayerPrefs.GetInt("dollarpack_c")==1)
		{
			GameBillingManagerExample.purchase("coinspack_c");
			PlayerPrefs.SetInt("dollarpack_c",0);
		}
		if(PlayerPrefs.GetInt("dollarpack_d")==1)
		{
			GameBillingManagerExample.purchase("coinspack_d");
			PlayerPrefs.SetInt("dollarpack_d",0);
		}
		if(PlayerPrefs.GetInt("dollarpack_e")==1)
		{
			GameBillingManagerExample.purchase("coinspack_e");
			PlayerPrefs.SetInt("dollarpack_e",0);
		}
		
	}
}
