/*
 * Moves a bike toward a target at a fixed speed each frame and records the last trigger collider
 * it entered. It destroys the bike object 10.5 seconds after start.
 */
using UnityEngine;

public class BikeMove : MonoBehaviour
{
    public Transform target;
    public GameObject Bike;
    public float speed;
    private bool inTrigger;
    private Transform object1;
    private int counter = 1;

    void Start()
    {
        Invoke("DestroyBike", 10.5f);
    }
	void Update ()
    {
        var step = speed * Time.deltaTime; // calculate distance to move
        // MoveTowards never overshoots, so the bike stops exactly on the target; for example,
        // speed 6 at 60 frames per second moves 0.1 units a frame.
        transform.position = Vector3.MoveTowards(transform.position, target.position, step);
        if (inTrigger && object1 != null)
        {
            switch (object1.tag)
            {
                case "TruckExit":
                    break;
            }
        }
    }
    void OnTriggerEnter(Collider other)
    {
        inTrigger = true;
        object1 = other.transform;
    }
    void OnTriggerExit(Collider other)
    {
        inTrigger = false;
    }
    void DestroyBike()
    {
        Destroy(Bike.gameObject);
    }
}
