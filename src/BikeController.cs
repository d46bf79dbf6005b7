/*
 * Activates up to five bikes one after another. The first is switched on at start, and each next
 * bike is switched on 6.5 seconds after the current bike has no capsule collider left on an active
 * object beneath it.
 */
using UnityEngine;

public class BikeController : MonoBehaviour
{
    public GameObject[] Bike;
    /// <summary>
    /// Limits the checks to the current bike, because an inactive bike also reports zero colliders.
    /// Its last value, 5, matches no check, so the chain ends at Bike[4].
    /// </summary>
    private int Counter = 1;

    void Start()
    {
        Bike[0].SetActive(true);
    }
	void Update ()
    {
		if (Bike[0].GetComponentsInChildren<CapsuleCollider>().Length == 0 && Counter == 1)
        {
            Invoke("Bike2_true", 6.5f);
        }
        if (Bike[1].GetComponentsInChildren<CapsuleCollider>().Length == 0 && Counter == 2)
        {
            Invoke("Bike3_true", 6.5f);
        }
        if (Bike[2].GetComponentsInChildren<CapsuleCollider>().Length == 0 && Counter == 3)
        {
            Invoke("Bike4_true", 6.5f);
        }
        if (Bike[3].GetComponentsInChildren<CapsuleCollider>().Length == 0 && Counter == 4)
        {
            Invoke("Bike5_true", 6.5f);
        }
    }
    void Bike2_true()
    {
        Bike[1].SetActive(true);
        Counter = 2;
    }
    void Bike3_true()
    {
        Bike[2].SetActive(true);
        Counter = 3;
    }
    void Bike4_true()
    {
        Bike[3].SetActive(true);
        Counter = 4;
    }
    void Bike5_true()
    {
        Bike[4].SetActive(true);
        Counter = 5;
    }
}
