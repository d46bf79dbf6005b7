/*
 * Activates enemy waves one after another and reports when the street is clear. A wave counts as
 * beaten when no active capsule colliders remain beneath it, and the private Counter lets each
 * step fire once. The static clear flag is read by the character script to stop movement and play
 * the celebration.
 */
using UnityEngine;

public class EnemyControllerCityStreet2 : MonoBehaviour {

    public GameObject[] Militry;
    private int Counter = 1;
    public GameObject Enemiezz;
    public static bool EnemiesStreet2LevelClear;
    public GameObject AgressionMusic;
    // Use this for initialization
    void Start()
    {
        EnemiesStreet2LevelClear = false;
        Militry[0].SetActive(true);

    }
	
	// Update is called once per frame
	void Update () {

        // GetComponentsInChildren skips inactive objects by default, so a wave that is not yet
        // shown also returns zero. Counter stops that from skipping ahead.
        if (Militry[0].GetComponentsInChildren<CapsuleCollider>().Length == 0 && Counter == 1)
        {
            Militry[1].SetActive(true);
            Counter = 2;
        }
        if (Militry[1].GetComponentsInChildren<CapsuleCollider>().Length == 0 && Counter == 2)
        {
            Militry[2].SetActive(true);
            AgressionMusic.SetActive(true);
            Counter = 3;
        }
        if (Enemiezz.GetComponentsInChildren<BoxCollider>().Length == 0 && Enemiezz.GetComponentsInChildren<CapsuleCollider>().Length == 0)
        {
            EnemiesStreet2LevelClear = true;
        }
      
    }
}
