/*
 * Moves a vehicle to target, turns on Enmey1 after 5.5 seconds and then Enmey2 half a second
 * later, drives on to target2, and destroys itself inside a trigger tagged TruckExit.
 */
using UnityEngine;
public class CarMove : MonoBehaviour {

	int counter = 1;
	public Transform target,target2;
	public GameObject Enmey1,Enmey2;
	public float speed;
	
	// Use this for initialization
	void Start () {
		Invoke ("Counter_false", 5.5f);
	}
	
	// Update is called once per frame
	void Update () {
		
		if (counter == 1) {
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target.position, step);
		} 
		if (Enmey1 != null) 
		{
			if (counter == 2) 
			{
				Enmey1.SetActive(true);
				// While counter is 2, this schedules EnemyTrue on every frame. counter only
				// reaches 3 once Enmey2 is set, so without it the vehicle stays put.
				Invoke("EnemyTrue", 0.5f);
			}

		}

		if (counter == 3) {
			float step = speed * Time.deltaTime;
			transform.position = Vector3.MoveTowards (transform.position, target2.position, step);
			
		}


	
		if (inTrigger && object1 != null) 
		{		
			
			switch(object1.tag)
			{
			case "TruckExit":
				
				Destroy(gameObject);
				break;
			}
			
		}

	}

	void Counter_false()
	{
		counter = 2;
	}

	void EnemyTrue()
	{
		if (Enmey2 != null) 
		{
			Enmey2.SetActive(true);
			counter = 3;
		}
	}

	bool inTrigger;
	Transform object1;
	void OnTriggerEnter(Collider other)
	{
		
		inTrigger = true;
		object1 = other.transform;
	}
	void OnTriggerExit(Collider other)
	{
		
		inTrigger = false;
	}


}
