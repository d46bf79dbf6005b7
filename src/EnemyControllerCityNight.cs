/*
 * Releases enemy waves in order: wave 0 at start, wave 1 once wave 0 has no capsule colliders on
 * active objects, and wave 2 plus the aggression music once wave 1 has neither capsule nor box
 * colliders. It sets the static LevelClear, which CityNightAnimatora reads, once the whole
 * Enemiezz tree has neither kind.
 */
using UnityEngine;

public class EnemyControllerCityNight : MonoBehaviour {
    public GameObject[] Militry;
    public GameObject Enemiezz;
    public static bool LevelClear;
    public GameObject AgressionMusic;
    private int Counter = 1;

    void Start()
    {
        LevelClear = false;
        Militry[0].SetActive(true);
    }

    void Update()
    {
        if (Militry [0].GetComponentsInChildren<CapsuleCollider>().Length == 0)
        {
			Militry[1].SetActive(true);
			Counter = 2;
		}
        if (Militry[1].GetComponentsInChildren<CapsuleCollider>().Length == 0 && Militry[1].GetComponentsInChildren<BoxCollider>().Length == 0 && Counter == 2)
        {
			Militry[2].SetActive(true);
            AgressionMusic.SetActive(true);
			Counter = 3;
		}
		if (Enemiezz.GetComponentsInChildren<BoxCollider>().Length == 0 && Enemiezz.GetComponentsInChildren<CapsuleCollider>().Length == 0 && Counter == 3)
		{
			LevelClear = true;
		}
	}
}
